/*
 * Passive aura that gives DoubleIfGolden(1) attack to minions whose FindMyID is exactly one above
 * or below its own.
 */
using System;

namespace BobsBuddy
{
    public class DireWolfAlpha : Minion
    {
        public const string CardId = "EX1_162";

        public override void MyPassive(Minion affecting, bool isUndoing)
        {
            // For ID 3, only IDs 2 and 4 pass.
            if (Math.Abs(FindMyID() - affecting.FindMyID()) == 1)
            {
                affecting.ReceivePassiveAttackChange(DoubleIfGolden(1), isUndoing);
            }
        }
    }
}
