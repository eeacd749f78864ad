using BobsBuddy.BoardStates;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// A minion card in hand; buffs to it change its Data.
    /// </summary>
    public class MinionCardEntity : CardEntity
    {
        public MinionData Data;

        public MinionCardEntity(MinionData data, Entity source, Simulator simulator) : base(data.cardId, source, simulator)
        {
            Data = data;
        }
    }
}
