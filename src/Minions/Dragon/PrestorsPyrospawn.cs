/*
 * Whenever another friendly Dragon attacks, deals 3 damage (6 when golden) to the minion it
 * attacks, with the Pyrospawn as the source.
 */
using System;
using BobsBuddy.Minions;
using BobsBuddy.Simulation;
using BobsBuddy.Utils;

namespace BobsBuddy.Minions.Dragon
{
    public class PrestorsPyrospawn : Minion, IOnFriendlyMinionIsAttacking
    {
        public const string CardId = "BG21_012";
        public PrestorsPyrospawn(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }

        public Action OnFriendlyMinionIsAttacking(Minion attacker, Minion target)
        {
            return () =>
            {
                // The Pyrospawn's own attacks do not trigger it.
                if (attacker != this && attacker.IsDragon())
                {
                    simulator.ProcessDamage(DoubleIfGolden(3), target, this);
                }
            };
        }
    }
}
