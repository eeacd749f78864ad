/*
 * On Deathrattle, calls TrySummonMinions with a static list of four-cost pool cards and
 * DoubleIfGolden(1).
 */
using System.Collections.Generic;
using System.Linq;
using HearthDb.Enums;

namespace BobsBuddy
{
    public class PilotedSkyGolem : Minion
    {
        public const string CardId = "BGS_024";
        public override void Deathrattle()
        {
            base.Deathrattle();
            TrySummonMinions(_deathRattleOptions, DoubleIfGolden(1), false, true, false);
        }
        /// <summary>
        /// Built once per class from HearthDb cards costing 4 whose IS_BACON_POOL_MINION tag is
        /// positive.
        /// </summary>
        private static List<HearthDb.Card> _deathRattleOptions = HearthDb.Cards.All.Values.Where(x => x.Cost == 4 && x.Entity.GetTag(GameTag.IS_BACON_POOL_MINION) > 0).ToList();
    }
}
