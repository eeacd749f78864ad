/*
 * At start of combat, summons a FishOfNzoth by card ID at the right end of the friendly board.
 * OnCombatStartSetup does nothing.
 */
using System;
using BobsBuddy.Minions.Beast;
using BobsBuddy.Simulation;

namespace BobsBuddy.Trinkets
{
    public class LesserFishySticker : Trinket, IOnStartOfCombat
    {
        public const string CardId = "BG30_MagicItem_821";

        public LesserFishySticker(string cardId, Simulator simulator, bool controlledByPlayer) : base(cardId, simulator, controlledByPlayer) { }

        public void OnCombatStartSetup() { }

        public Action OnStartOfCombat()
        {
            return delegate
            {
                // friendlySide.Count is read when the delegate runs, so on a three-minion board
                // the fish goes in at index 3, after the last minion.
                simulator.TrySummonMinion(FishOfNzoth.CardId, friendlySide, friendlySide.Count, this);
            };
        }
    }
}
