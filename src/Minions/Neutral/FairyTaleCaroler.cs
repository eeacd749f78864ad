/*
 * The Battlecry buffs every other friendly minion by DoubleIfGolden(2) to both stats, but only if
 * this side did not win its last combat.
 */
using BobsBuddy.Simulation;
using System;
using System.Linq;

namespace BobsBuddy.Minions.Neutral
{
    public class FairyTaleCaroler : Minion, IBattlecry
    {
        public const string CardId = "BG26_001";

        public FairyTaleCaroler(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnBattlecry()
        {
            return () =>
            {
                // The result is read from the input of the side that controls this minion, so
                // player and opponent copies each check their own record.
                var didWin = controlledByPlayer ? simulator.PlayerInput.WonLastCombat : simulator.OpponentInput.WonLastCombat;
                if (didWin)
                {
                    return;
                }
                int amount = DoubleIfGolden(2);
                foreach (var minion in friendlySide.Where(x => x != this))
                {
                    minion.IncreaseStats(amount, amount);
                }
            };
        }
    }
}
