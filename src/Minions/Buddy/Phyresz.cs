/*
 * Battlecry that adds to hand copies of friendly minions whose card appears exactly once on the
 * board, leaving out Phyresz cards: one copy, or two when golden.
 */
using System;
using BobsBuddy.Simulation;
using System.Linq;
using System.Collections.Generic;
using BobsBuddy.Utils;

namespace BobsBuddy.Minions.Buddy
{
    public class Phyresz : Minion, IBattlecry
    {
        public const string CardId = "TB_BaconShop_HERO_91_Buddy";
        public Phyresz(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnBattlecry()
        {
            return () =>
            {
                // With A, A, B and Phyresz on board only B qualifies; an empty list adds nothing.
                List<Minion> possibles = friendlySide.Where(x => x.cardID != CardId && friendlySide.Count(y => y.cardID == x.cardID) == 1).ToList();
                int draws = golden ? 2 : 1;
                for (int i = 0; i < draws; i++)
                {
                    // Each draw picks from the same possibles list, and this code removes nothing
                    // between draws.
                    if (possibles.TryGetRandom(out Minion gain))
                    {
                        AddCardToFriendlyHand(new CardEntity(gain.cardID, this, simulator));
                    }
                }
            };
        }
    }
}
