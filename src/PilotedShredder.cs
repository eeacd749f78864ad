/*
 * Minion whose deathrattle runs the base deathrattle, then calls TrySummonMinions on a list of
 * cost-2 pool minions.
 */
using System.Collections.Generic;
using HearthDb;
using System.Linq;
using HearthDb.Enums;

namespace BobsBuddy
{
    public class PilotedShredder : Minion
    {
        public const string CardId = "BGS_023";

        /// <summary>
        /// Built once per type from HearthDb's card table, keeping only cost-2 cards whose
        /// IS_BACON_POOL_MINION tag is positive.
        /// </summary>
        private static List<Card> _deathRattleOptions = HearthDb.Cards.All.Values.Where(x => x.Cost == 2 && x.Entity.GetTag(GameTag.IS_BACON_POOL_MINION) > 0).ToList();

        public override void Deathrattle()
        {
            base.Deathrattle();

            TrySummonMinions(_deathRattleOptions, DoubleIfGolden(1), false, true, false);
        }
    }
}
