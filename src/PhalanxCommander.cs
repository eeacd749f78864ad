/*
 * Passive aura giving any affected minion with taunt DoubleIfGolden(2) attack, with isUndoing
 * passed through unchanged.
 */
using HearthDb.Enums;

namespace BobsBuddy
{
    public class PhalanxCommander : Minion
    {
        public const string CardId = "ULD_179";

        public override void MyPassive(Minion affecting, bool isUndoing)
        {
            if (affecting.taunt)
            {
                affecting.ReceivePassiveAttackChange(DoubleIfGolden(2), isUndoing);
            }
        }
    }

}
