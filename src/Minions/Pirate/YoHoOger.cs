/*
 * When attacked and still alive, this minion first resolves all pending deaths and triggers, then
 * makes its own attack right away, passing null as the target.
 */
using System;
using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Pirate
{
    public class YoHoOger : Minion
    {
        public const string CardId = "BGS_060";
        public YoHoOger(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }

        public override Action OnWasAttacked()
        {
            return delegate
            {
                if (IsAlive())
                {
                    // Deaths from the incoming hit are settled before the counterattack, so it
                    // runs against the updated board.
                    simulator.ResolveAllDeathsAndTriggers(true);
                    simulator.AttackWithMinion(this, null);
                }
            };
        }
    }
}
