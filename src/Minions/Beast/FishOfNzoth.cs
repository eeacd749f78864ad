/*
 * Gives this minion the deathrattles of friendly minions that die. Each death adds the dead
 * minion's own deathrattle and any extras it had gathered to this minion's AdditionalDeathrattles
 * list.
 */
using BobsBuddy.Simulation;
using System;
using System.Collections.Generic;

namespace BobsBuddy.Minions.Beast
{
    public class FishOfNzoth : Minion, IOnFriendlyMinionDied
    {
        public const string CardId = "TB_BaconShop_HP_105t";

        public FishOfNzoth(string cardId, bool controlledByPlayer, Simulator simulator)
            : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnFriendlyMinionDied(Minion died, Minion leftNeighbor, Minion rightNeighbor)
        {
            return delegate
            {
                // This check runs when the returned action is executed, not when it is created, so
                // a minion that has died in the meantime gains nothing.
                if (this.IsDead())
                    {return;}
                var multiplier = this.golden ? 2 : 1;
                for (var multiple = 0; multiple < multiplier; multiple++)
                {
                    Action<Minion> deathrattle = died.GetDeathrattle();
                    if (deathrattle != null)
                    {
                        this.AdditionalDeathrattles.Add(deathrattle);
                    }

                    if (died.AdditionalDeathrattles.Count > 0)
                        this.AdditionalDeathrattles.AddRange(died.AdditionalDeathrattles);
                }
            };
        }
    }
}
