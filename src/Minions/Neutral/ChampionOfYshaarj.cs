/*
 * Grows this minion by DoubleIfGolden(1) and DoubleIfGolden(2) whenever a friendly minion with
 * taunt is attacked.
 */
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Minions.Neutral
{
    public class ChampionOfYshaarj : Minion, IOnFriendlyMinionIsAttacked
    {
        public const string CardId = "BGS_111";

        public ChampionOfYshaarj(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnFriendlyMinionIsAttacked(Minion friendlyMinion, Minion attacker)
        {
            return () =>
            {
                // Taunt is read when the action runs. The attacked minion can be any friendly one,
                // this one included.
                if (friendlyMinion.taunt)
                {
                    IncreaseStats(DoubleIfGolden(1), DoubleIfGolden(2));
                }
            };
        }
    }
}
