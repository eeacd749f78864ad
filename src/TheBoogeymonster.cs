/*
 * After killing a minion, gains DoubleIfGolden(2) attack and health permanently, but only if
 * health() is above zero and isAttacker is set.
 */
namespace BobsBuddy
{
    public class TheBoogeymonster : Minion
    {
        public const string CardId = "OG_300";

        public override void KilledMinion(Minion killed)
        {
            base.KilledMinion(killed);
            var buff = DoubleIfGolden(2);
            if (health() > 0 && isAttacker)
            {
                PermanentAttackHealthBuff(buff, buff);
            }
        }
    }
}
