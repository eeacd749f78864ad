/*
 * When attacked, this minion grows each of its current neighbours by DoubleIfGolden(1).
 */
using BobsBuddy.Quests;
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Minions.Neutral
{
    public class TormentedRitualist : Minion
    {
        public const string CardId = "BGS_201";

        public TormentedRitualist(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public override Action OnIsAttacked(Minion attacker)
        {
            return new Action(() =>
            {
                // Neighbours are looked up when the action runs. The null-conditional calls skip a
                // missing side at a board edge.
                GetLeftNeighbor()?.IncreaseStats(DoubleIfGolden(1));
                GetRightNeighbor()?.IncreaseStats(DoubleIfGolden(1));
            });
        }
    }
}
