/*
 * When a friendly minion is summoned with more attack than this one, every friendly minion gains
 * DoubleIfGolden(1) as the first IncreaseStats argument.
 */
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Minions.Neutral
{
    public class ObserverOfMyths : Minion, IOnFriendlyMinionSummoned
    {
        public const string CardId = "BG_TTN_078";

        public ObserverOfMyths(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnFriendlyMinionSummoned(Minion summoned, Entity source) => () =>
        {
            // The comparison is strict, so equal attack gives no buff. The loop then covers the
            // whole friendly side, this minion and the summoned one included.
            if(summoned.attack() > this.attack())
            {
                var amount = DoubleIfGolden(1);
                foreach (var minion in friendlySide)
                {
                    minion.IncreaseStats(amount, 0);
                }
            }
        };
    }
}
