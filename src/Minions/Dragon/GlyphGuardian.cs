/*
 * Simulates a minion that raises its own attack each time it attacks.
 */
using System;
using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Dragon
{
    public class GlyphGuardian : Minion
    {
        public const string CardId = "BGS_045";

        public GlyphGuardian(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public override Action OnAttack(Minion target)
        {
            return () =>
            {
                // Attack is read when the action runs: a 3-attack copy gains 3 to reach 6, or
                // gains 6 to reach 9 when golden.
                IncreaseStats(golden ? attack() * 2 : attack(), 0);
            };
        }
    }
}
