using BobsBuddy.Simulation;

namespace BobsBuddy.Quests
{
    /// <summary>
    /// A side's quest reward; one without a class of its own does nothing in combat.
    /// </summary>
    public class QuestReward : Entity
    {
        public QuestReward(string cardId, Simulator simulator, bool controlledByPlayer) : base(cardId, simulator, controlledByPlayer)
        {
        }
    }
}
