/*
 * Whenever a friendly Dragon attacks, that attacker gains +3/+1, or +6/+2 when golden.
 */
using System;
using BobsBuddy.Minions;
using BobsBuddy.Simulation;
using BobsBuddy.Utils;

namespace BobsBuddy.Minions.Dragon
{
    public class RoaringRallier : Minion, IOnFriendlyMinionIsAttacking
    {
        public const string CardId = "BG29_816";
        public RoaringRallier(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }

        public Action OnFriendlyMinionIsAttacking(Minion attacker, Minion target)
        {
            return () =>
            {
                // There is no check against this, so the Rallier buffs itself when it is a Dragon
                // and attacks.
                if (attacker.IsDragon())
                {
                    attacker.IncreaseStats(DoubleIfGolden(3), DoubleIfGolden(1));
                }
            };
        }
    }
}
