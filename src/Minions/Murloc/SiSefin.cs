/*
 * After four friendly deaths (the avenge count), gives poisonous to a random living friendly
 * Murloc that lacks it. A golden copy does this twice.
 */
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using System;
using System.Linq;
using BobsBuddy.BoardStates;

namespace BobsBuddy.Minions.Murloc
{
    public class SiSefin : Minion, IAvenge
    {
        public const string CardId = "BG21_009";

        public SiSefin(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public int AvengeRequirement => 4;

        public Action OnAvenge()
        {
            return new Action(() =>
            {
                int iterations = DoubleIfGolden(1);
                for (int i = 0; i < iterations; i++)
                {
                    // The query is re-run on each pass, so the Murloc poisoned in the first golden
                    // pass is left out of the second. The second pass picks another Murloc or
                    // none.
                    var murlocs = friendlySide.Where(x => x.IsAlive() && !x.poisonous && x.IsMurloc()).ToList();
                    // If no living non-poisonous Murloc remains, TryGetRandom fails and that pass
                    // does nothing.
                    if (SafeRandom.TryGetRandom(murlocs, out Minion murloc))
                    {
                        murloc.poisonous = true;
                    }
                }
            });
        }
    }
}
