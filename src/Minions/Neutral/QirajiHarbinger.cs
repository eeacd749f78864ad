/*
 * When a friendly minion with taunt dies, its two neighbours each grow by DoubleIfGolden(2).
 */
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Minions.Neutral
{
    public class QirajiHarbinger : Minion, IOnFriendlyMinionDied
    {
        public const string CardId = "BGS_112";

        public QirajiHarbinger(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        /// <summary>
        /// The neighbours come from the caller rather than from a lookup, so they are the ones
        /// beside the minion when it died. Either can be null at a board edge.
        /// </summary>
        public Action OnFriendlyMinionDied(Minion minion, Minion leftNeighbor, Minion rightNeighbor)
        {
            return () =>
            {
                if (minion.taunt)
                {
                    var val = DoubleIfGolden(2);
                    leftNeighbor?.IncreaseStats(val);
                    rightNeighbor?.IncreaseStats(val);
                }
            };
        }
    }
}
