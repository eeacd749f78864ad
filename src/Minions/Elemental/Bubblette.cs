/*
 * Destroys this minion when a single damage event equals exactly its limit: 1, or 2 if golden.
 */
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Minions.Elemental
{
    public class Bubblette : Minion, IOnTakeDamage
    {
        public const string CardId = "BG_TID_713";

        public Bubblette(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnTakeDamage(int amount)
        {
            return new Action(() =>
            {
                // The check runs as a deferred action, so a minion already dead by then does not
                // get destroyed a second time.
                if (this.IsDead())
                {
                    return;
                }
                int takenLimits = golden ? 2 : 1;
                // The match must be exact. Example: a golden copy taking 1 or 3 damage survives
                // this trigger, and only 2 destroys it.
                if (amount == takenLimits)
                {
                    simulator.Destroy(this, this);
                }
            });
        }
    }
}
