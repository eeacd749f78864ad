/*
 * A quest reward with an avenge count of 1. Each time it fires, a random minion card in its side's
 * hand gets IncreaseStats(3, 0) on its data.
 */
using BobsBuddy.Simulation;
using System;
using System.Linq;
using BobsBuddy.Minions;
using BobsBuddy.Utils;

namespace BobsBuddy.Quests.Rewards
{
    public class IceSickle : QuestReward, IAvenge
    {
        public const string CardId = "BG27_Reward_800";

        public IceSickle(string cardId, Simulator simulator, bool controlledByPlayer) : base(cardId, simulator, controlledByPlayer)
        {
        }

        /// <summary>
        /// Holds this reward's progress toward AvengeRequirement.
        /// </summary>
        public int AvengeCounter { get; set; } = 0;
        public int AvengeRequirement => 1;

        public Action OnAvenge()
        {
            return new Action(() =>
            {
                // Only cards that are MinionCardEntity qualify. A hand with none makes
                // TryGetRandom fail, and no buff is given.
                var minions = friendlyHand.Where(x => x is MinionCardEntity).Cast<MinionCardEntity>().ToList();
                if (SafeRandom.TryGetRandom(minions, out MinionCardEntity target))
                {
                    target.Data.IncreaseStats(3, 0);
                }
            });
        }
    }
}
