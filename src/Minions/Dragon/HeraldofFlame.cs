/*
 * When the minion deals overkill damage, it deals another DoubleIfGolden(3) damage to the first
 * living minion in the opposing side's order.
 */
using BobsBuddy.BoardStates;
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using System;
using System.Linq;

namespace BobsBuddy.Minions.Dragon
{
    public class HeraldofFlame : Minion
    {
        public const string CardId = "BGS_032";

        public HeraldofFlame(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public override Action OnOverkill(Minion killed, int overkillDamage)
        {
            return new Action(() =>
            {
                // Dead minions are skipped. If none on the opposing side is alive, nothing
                // happens.
                var minion = opposingSide.FirstOrDefault(x => x.IsAlive());
                if (minion != null)
                {
                    simulator.ProcessDamage(DoubleIfGolden(3), minion, this);
                }
            });
        }
    }
}
