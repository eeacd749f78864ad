/*
 * On death, the minion adds one BloodGem to its side's hand, or two if golden.
 */
using BobsBuddy.Quests.Rewards;
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Minions.Dual
{
    public class WitheredSpearhide : Minion
    {
        public const string CardId = "BG27_006";

        public WitheredSpearhide(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public override Action<Minion> GetDeathrattle()
        {
            return Deathrattle(golden);
        }

        /// <summary>
        /// The static form takes golden as an argument. Everything else comes from the minion
        /// passed to the deathrattle: the hand it fills and the simulator given to each BloodGem.
        /// </summary>
        public static Action<Minion> Deathrattle(bool golden)
        {
            return new Action<Minion>((Minion minion) => {
                minion.AddCardToFriendlyHand(new BloodGem(minion, minion.simulator));
                if (golden)
                {
                    minion.AddCardToFriendlyHand(new BloodGem(minion, minion.simulator));
                }
            });
        }
    }
}
