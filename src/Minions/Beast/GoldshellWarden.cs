/*
 * Battlecry that buffs each other living friendly Beast by +2/+4, or +4/+8 when golden.
 */
using System;
using BobsBuddy.Minions;
using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Beast
{
    class GoldshellWarden : Minion, IBattlecry
    {
        public const string CardId = "BG29_803";
        public GoldshellWarden(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }

        public Action OnBattlecry()
        {
            return () =>
            {
                // "Another Beasts"
                foreach (var minion in friendlySide)
                {
                    // The check against this leaves out the Warden itself, and dead minions still
                    // on the side are skipped.
                    if (minion != this && minion.IsBeast() && !minion.IsDead())
                    {
                        minion.IncreaseStats(DoubleIfGolden(2), DoubleIfGolden(4));
                    }
                }
            };
        }
    }
}
