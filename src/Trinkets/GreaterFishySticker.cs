/*
 * At start of combat, summons a FishOfNzoth at the right end of the friendly board, built from a
 * Summon object whose second argument is true. OnCombatStartSetup does nothing.
 */
using System;
using BobsBuddy.Minions.Beast;
using BobsBuddy.Simulation;

namespace BobsBuddy.Trinkets
{
    public class GreaterFishySticker : Trinket, IOnStartOfCombat
    {
        public const string CardId = "BG30_MagicItem_821t2";

        public GreaterFishySticker(string cardId, Simulator simulator, bool controlledByPlayer) : base(cardId, simulator, controlledByPlayer) { }

        public void OnCombatStartSetup() { }

        public Action OnStartOfCombat()
        {
            return delegate
            {
                var summon = new Summon(FishOfNzoth.CardId, true);
                // friendlySide.Count is read when the delegate runs, so the fish goes after the
                // minions present then, for example at index 4 on a four-minion board.
                simulator.TrySummonMinion(summon, friendlySide, friendlySide.Count, this);
            };
        }
    }
}
