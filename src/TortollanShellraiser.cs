/*
 * Gives a minion a deathrattle that permanently buffs one random other living friendly minion,
 * tracing the chosen index so a displayed replay reuses it.
 */
namespace BobsBuddy
{
    public class TortollanShellraiser : Minion
    {
        public const string CardId = "UNG_037";

        public override void Deathrattle()
        {
            base.Deathrattle();

            int buffAmount = DoubleIfGolden(1);

            int myID = FindMyID();
            int newID = myID;
            int failsafe = 0;

            if (simulator.displayingTrace)
            {
                // Replays the traced index; -1 marks that no target was found.
                newID = getIntFromTrace();
                if (newID == -1)
                {
                    return;
                }
                else
                {
                    friendlySide[newID].PermanentAttackHealthBuff(buffAmount, buffAmount);
                    return;
                }
            }
            //find a new target
            while ((newID == myID || friendlySide[newID].health() <= 0) && failsafe < 50)
            {
                newID = simulator.getRandomNumber(0, friendlySide.Count);
                failsafe++;
            }

            // The loop may stop on itself or a dead minion, so -1 is traced then.
            if (myID == newID || friendlySide[newID].health() <= 0)
            {
                addIntToTrace(-1);
            }
            else
            {
                addIntToTrace(newID);
                friendlySide[newID].PermanentAttackHealthBuff(buffAmount, buffAmount);
            }
        }
    }
}
