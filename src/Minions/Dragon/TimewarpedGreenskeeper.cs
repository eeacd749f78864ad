/*
 * Built by the Simulator through CardId; AttackWithMinion invokes the OnRally action after
 * friendly attacking hooks, before the target's hooks and the hits.
 */
using System;
using System.Linq;
using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Dragon
{
    public class TimewarpedGreenskeeper : Minion, IOnRally
    {
        public const string CardId = "BG34_Giant_041";

        public TimewarpedGreenskeeper(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        /// <summary>
        /// Rally: trigger your right-most Battlecry and Deathrattle; golden does it twice.
        /// </summary>
        public Action<Minion> OnRally(bool golden, Minion source)
        {
            return minion =>
            {
                for (int i = 0; i < (golden ? 2 : 1); i++)
                {
                    // Dead minions awaiting removal are skipped.
                    var battlecry = source.friendlySide.LastOrDefault(x => x is IBattlecry && x.IsAlive()) as IBattlecry;
                    battlecry?.OnBattlecry()?.Invoke();
                    // Picked again on each pass: a summoned deathrattle minion lands to this one's
                    // right and so can become the next pick.
                    source.friendlySide.LastOrDefault(x => x.HasDeathrattle() && x.IsAlive())?.RunDeathrattles();
                }
            };
        }
    }
}
