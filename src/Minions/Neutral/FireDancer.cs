/*
 * The deathrattle deals 1 damage to every minion on both boards, in one pass, or two if golden.
 */
using BobsBuddy.Simulation;
using System;
using System.Linq;
using BobsBuddy.BoardStates;

namespace BobsBuddy.Minions.Neutral
{
    public class FireDancer : Minion
    {
        public const string CardId = "BG29_843";

        public FireDancer(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public override Action<Minion> GetDeathrattle()
        {
            return Deathrattle(golden);
        }

        public static Action<Minion> Deathrattle(bool golden)
        {
            return new Action<Minion>((Minion minion) =>
            {
                // The number of damage passes: 1, or 2 when golden.
                var passes = golden ? 2 : 1;
                for (int i = 0; i < passes; i++)
                {
                    // Each pass gathers both sides at that moment and hands the hits to
                    // ProcessDamage as one batch, with the dying minion as source. A second pass
                    // runs only after the first has been processed.
                    minion.simulator.ProcessDamage(minion.friendlySide.Concat(minion.opposingSide).Select(x => new Damage(1, x, minion)));
                }
            });
        }
    }
}
