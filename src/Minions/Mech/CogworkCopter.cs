/*
 * When any friendly minion loses divine shield, a random minion card in that minion's side's hand
 * gets +1/+1, or +2/+2 if golden.
 */
using BobsBuddy.BoardStates;
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using System;

namespace BobsBuddy.Minions.Mech
{
    public class CogworkCopter : Minion
    {
        public const string CardId = "BG24_008";

        public CogworkCopter(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public override Action OnFriendlyMinionLostDiv(Minion minion)
        {
            return new Action(() =>
            {
                // The hand is read from the minion that lost the shield. TryGetRandom failing, as
                // with no minion cards in hand, skips the buff.
                if(SafeRandom.TryGetRandom(minion.FriendlyHandMinions(false), out MinionCardEntity target))
                {
                    int increase = golden ? 2 : 1;
                    // The buff goes to the card's Data, not to any minion on the board.
                    target.Data.IncreaseStats(increase, increase);
                }
            });
        }
    }
}
