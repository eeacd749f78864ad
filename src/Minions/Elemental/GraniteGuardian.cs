/*
 * Reacts only when this minion itself is attacked. It resets the attacker's stats through
 * SetStats(default, 1).
 */
using BobsBuddy.Simulation;
using System;
using BobsBuddy.BoardStates;

namespace BobsBuddy.Minions.Elemental
{
    public class GraniteGuardian : Minion, IOnFriendlyMinionIsAttacked
    {
        public const string CardId = "BG24_001";

        public GraniteGuardian(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnFriendlyMinionIsAttacked(Minion friendlyMinion, Minion attacker)
        {
            return () =>
            {
                // The trigger reaches every listener for any friendly minion that is attacked, so
                // other targets are filtered out here.
                if(friendlyMinion != this)
                {
                    return;
                }
                attacker.SetStats(default, 1);
            };
        }
    }
}
