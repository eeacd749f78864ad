/*
 * Adds DoubleIfGolden(2) passive attack and health to minions where IsDemon() is true, passing
 * isUndo through to apply or withdraw it.
 */
namespace BobsBuddy
{
	public class MalGanis : Minion
	{
		public const string CardId = "GVG_021";

		public override void PassiveAttackTo(Minion applyTo, bool isUndo)
		{
			base.PassiveAttackTo(applyTo, isUndo);

			if (applyTo.IsDemon())
			{
				applyTo.ReceivePassiveAttackChange(this.DoubleIfGolden(2), isUndo);
			}
		}

		public override void PassiveHealthTo(Minion applyTo, bool isUndo)
		{
			base.PassiveHealthTo(applyTo, isUndo);

			if (applyTo.IsDemon())
			{
				// Unlike the attack change, the health change also passes this minion as its
				// source.
				applyTo.ReceivePassiveHealthChange(this.DoubleIfGolden(2), this, isUndo);
			}
		}
	}
}
