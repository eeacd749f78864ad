/*
 * Each time the Aranasi takes damage it deals 5 damage to a random living enemy minion, once, or
 * twice when golden, with itself as the damage source.
 */
using System;
using BobsBuddy.Minions;
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using System.Linq;

namespace BobsBuddy.Minions.Demon
{
    public class CraftyAranasi : Minion, IOnTakeDamage
    {
        public const string CardId = "BG29_821";
        public CraftyAranasi(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }

        public Action OnTakeDamage(int value)
        {
            return () =>
            {
                for (int i = 0; i < DoubleIfGolden(1); i++)
                {
                    // The living enemies are gathered again on each pass; when none are left the
                    // hit is skipped.
                    if (opposingSide.Where(x => x.IsAlive()).ToList().TryGetRandom(out Minion target))
                    {
                        simulator.ProcessDamage(5, target, this);
                    }
                }
            };
        }
    }
}
