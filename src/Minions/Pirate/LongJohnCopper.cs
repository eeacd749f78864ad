/*
 * Each time this minion takes damage while alive, it adds a SpellCardEntity to its side's hand, or
 * two if golden. It does this at most three times per instance.
 */
using BobsBuddy.BoardStates;
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using System;

namespace BobsBuddy.Minions.Pirate
{
    public class LongJohnCopper : Minion, IOnTakeDamage
    {
        public const string CardId = "BG29_831";

        public LongJohnCopper(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        /// <summary>
        /// Counts this instance's accepted damage triggers. Its value is not reset anywhere in this
        /// class.
        /// </summary>
        private int _triggers = 0;

        public Action OnTakeDamage(int value)
        {
            return new Action(() =>
            {
                if (!IsAlive())
                {
                    return;
                }
                // Post-increment lets counter values 0, 1 and 2 through, so only the first three
                // live triggers give cards. It comes after the alive check, so triggers on a dead
                // minion use up no count.
                if (_triggers++ >= 3)
                {
                    return;
                }
                AddCardToFriendlyHand(new SpellCardEntity(this, simulator));
                if (golden)
                {
                    AddCardToFriendlyHand(new SpellCardEntity(this, simulator));
                }
            });
        }
    }
}
