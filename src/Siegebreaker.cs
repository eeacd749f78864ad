/*
 * Minion whose passive effect gives demons an extra attack change on top of the base passive
 * effect.
 */
namespace BobsBuddy
{
    public class Siegebreaker : Minion
    {
        public const string CardId = "EX1_185";

        public override void PassiveAttackTo(Minion applyTo, bool isUndo)
        {
            base.PassiveAttackTo(applyTo, isUndo);

            // Non-demon targets get only the base effect.
            if (applyTo.IsDemon())
            {
                applyTo.ReceivePassiveAttackChange(DoubleIfGolden(1), isUndo);
            }
        }
    }
}
