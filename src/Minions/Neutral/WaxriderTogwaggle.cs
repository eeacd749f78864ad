/*
 * Grows this minion by DoubleIfGolden(2) whenever a friendly Dragon kills an enemy.
 */
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Minions.Neutral
{
    public class WaxriderTogwaggle : Minion, IOnFriendlyMinionKilledEnemy
    {
        public const string CardId = "BGS_035";

        public WaxriderTogwaggle(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnFriendlyMinionKilledEnemy(Minion friendly, Minion killed)
        {
            // A dead instance returns null instead of an action.
            if(this.IsDead())
            {
                return null;
            }
            return new Action(() =>
            {
                // Alive is checked again because this minion may die between building the action
                // and running it.
                if (friendly.IsDragon() && IsAlive())
                {
                    this.IncreaseStats(DoubleIfGolden(2));
                }
            });
        }
    }
}
