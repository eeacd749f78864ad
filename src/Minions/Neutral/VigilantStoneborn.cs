/*
 * The Battlecry gives a random living friendly minion taunt and DoubleIfGolden(6) as the second
 * IncreaseStats argument. It prefers minions that lack taunt.
 */
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using System;
using System.Linq;

namespace BobsBuddy.Minions.Neutral
{
    public class VigilantStoneborn : Minion, IBattlecry
    {
        public const string CardId = "BG24_023";

        public VigilantStoneborn(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnBattlecry()
        {
            // The candidates are gathered when OnBattlecry is called, not when the returned action
            // runs. The random pick among them happens later, inside the action.
            var targets = friendlySide.Where(x=>!x.taunt && x.IsAlive()).ToList();
            // When every living friendly minion already has taunt, the pool falls back to all
            // living ones.
            if(targets.Count == 0)
            {
                targets = friendlySide.Where(x => x.IsAlive()).ToList();
            }
            if(targets.Count == 0)
            {
                // Null stands for no action when no friendly minion is alive.
                return null;
            }
            return new Action(() =>
            {
                var target = SafeRandom.GetRandom(targets);
                target.taunt = true;
                target.IncreaseStats(0, DoubleIfGolden(6));
            });
        }
    }
}
