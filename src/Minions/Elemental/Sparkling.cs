/*
 * The Battlecry grows every other minion on both boards by 1, or by 2 if golden.
 */
using System;
using System.Linq;
using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Elemental
{
    public class Sparkling : Minion, IBattlecry
    {
        public const string CardId = "BG27_019";

        public Sparkling(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnBattlecry()
        {
            return () =>
            {
                // Enemy minions are included too, so both sides get the same buff. Only this
                // minion is skipped.
                foreach (var minion in friendlySide.Concat(opposingSide))
                {
                    if(minion == this)
                    {
                        continue;
                    }
                    int val = golden ? 2 : 1;
                    minion.IncreaseStats(val);
                }
            };
        }
    }
}
