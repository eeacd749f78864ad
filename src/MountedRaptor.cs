/*
 * On Deathrattle, calls TrySummonMinions with a static list of one-cost pool cards and
 * DoubleIfGolden(1).
 */
using System.Collections.Generic;
using System.Linq;
using HearthDb.Enums;

namespace BobsBuddy
{
    public class MountedRaptor : Minion
    {
        public const string CardId = "BGS_025";
        public override void Deathrattle()
        {
            base.Deathrattle();
            TrySummonMinions(_deathRattleOptions, DoubleIfGolden(1), false, true, false);
        }
        /// <summary>
        /// Built once per class from HearthDb cards costing 1 whose IS_BACON_POOL_MINION tag is
        /// positive.
        /// </summary>
        private static List<HearthDb.Card> _deathRattleOptions = HearthDb.Cards.All.Values.Where(x => x.Cost == 1 && x.Entity.GetTag(GameTag.IS_BACON_POOL_MINION) > 0).ToList();
    }
}
