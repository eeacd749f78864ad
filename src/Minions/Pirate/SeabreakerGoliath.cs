/*
 * Returns, on overkill, a delegate that raises the stats of each friendly pirate except this
 * minion by DoubleIfGolden(2). The friendly board is read when the delegate runs, not when it is
 * built.
 */
using System;
using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Pirate
{
    public class SeabreakerGoliath : Minion
    {
        public const string CardId = "BGS_080";
        public SeabreakerGoliath(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }

        public override Action OnOverkill(Minion killed, int overkillDamage)
        {
            return delegate
            {
                foreach (var minion in friendlySide)
                    if (minion != this && minion.IsPirate())
                        minion.IncreaseStats(DoubleIfGolden(2));
            };
        }
    }
}
