/*
 * Makes an attacking minion deal 3 damage to its target and to each neighbour the target has. A
 * golden copy repeats the strike.
 */
using BobsBuddy.Simulation;
using System;
using System.Collections.Generic;
using BobsBuddy.BoardStates;

namespace BobsBuddy.Minions.Dragon
{
    public class Atramedes : Minion
    {
        public const string CardId = "BG23_362";

        public Atramedes(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public override Action OnAttack(Minion target)
        {
            return new Action(() =>
            {
                // A golden copy runs two rounds. Each round looks up the neighbours again, so the
                // second round hits whoever stands beside the target after the first round has
                // resolved.
                var rounds = golden ? 2 : 1;
                for (int i = 0; i < rounds; i++)
                {
                    // One round's hits go into a single ProcessDamage call, so they resolve as a
                    // batch. A target with two neighbours gives 3 entries, 9 damage in total.
                    List<Damage> damages = new List<Damage>()
                    {
                        new Damage(3, target, this)
                    };

                    var left = target.GetLeftNeighbor();
                    if (left != null)
                    {
                        damages.Add(new Damage(3, left, this));
                    }

                    var right = target.GetRightNeighbor();
                    if (right != null)
                    {
                        damages.Add(new Damage(3, right, this));
                    }

                    simulator.ProcessDamage(damages);
                }
            });
        }
    }
}
