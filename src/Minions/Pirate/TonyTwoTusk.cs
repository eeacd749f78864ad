/*
 * Avenge effect with a requirement of 4 whose delegate loops DoubleIfGolden(1) times. Each pass
 * picks a random living, non-golden friendly pirate other than itself and makes it golden.
 */
using BobsBuddy.Simulation;
using System;
using System.Linq;
using BobsBuddy.Utils;

namespace BobsBuddy.Minions.Pirate
{
    public class TonyTwoTusk : Minion, IAvenge
    {
        public const string CardId = "BG21_031";
        public TonyTwoTusk(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }
        public int AvengeRequirement { get { return 4; } }
        public Action OnAvenge()
        {
            return delegate
            {
                // The candidate list is rebuilt on every pass, so a minion made golden drops out
                // and is never picked twice. When no candidate is left, TryGetRandom fails and
                // that pass does nothing.
                for (int i = 0; i < DoubleIfGolden(1); i++)
                    if (SafeRandom.TryGetRandom(friendlySide.Where(x => x.IsAlive() && x.IsPirate() && !x.golden && x != this).ToList(), out var target))
                    {
                        target.golden = true;
                        // Vanilla stats are added on top of the current base stats. For example,
                        // base 3/4 on a card with vanilla 2/3 becomes 5/7.
                        target.baseHealth += target.vanillaHealth;
                        target.baseAttack += target.vanillaAttack;
                    }
            };
        }
    }
}
