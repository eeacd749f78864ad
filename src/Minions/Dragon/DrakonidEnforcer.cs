/*
 * Grows the minion by DoubleIfGolden(2) whenever a friendly minion loses its divine shield.
 */
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using System;
using BobsBuddy.BoardStates;

namespace BobsBuddy.Minions.Dragon
{
    public class DrakonidEnforcer : Minion
    {
        public const string CardId = "BGS_067";

        public DrakonidEnforcer(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        /// <summary>
        /// The lost argument is not read, so any friendly minion losing its shield counts.
        /// </summary>
        public override Action OnFriendlyMinionLostDiv(Minion lost)
        {
            return () =>
            {
                IncreaseStats(DoubleIfGolden(2));
            };
        }
    }
}
