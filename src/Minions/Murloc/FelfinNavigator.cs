/*
 * The Battlecry gives every other living friendly Murloc DoubleIfGolden(1) to both stats.
 */
using BobsBuddy.Simulation;
using System;
using System.Linq;
using BobsBuddy.BoardStates;

namespace BobsBuddy.Minions.Murloc
{
    public class FelfinNavigator : Minion, IBattlecry
    {
        public const string CardId = "BG_BT_010";

        public FelfinNavigator(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnBattlecry()
        {
            return () =>
            {
                // The list is built before buffing and leaves out this minion and dead Murlocs. A
                // board with no other Murlocs does nothing.
                var murlocs = friendlySide.Where(x => x != this && x.IsMurloc() && x.IsAlive()).ToList();
                int amount = DoubleIfGolden(1);
                foreach (var m in murlocs)
                {
                    m.IncreaseStats(amount, amount);
                }
            };
        }
    }
}
