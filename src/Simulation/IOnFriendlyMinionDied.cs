using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Run when a friendly minion dies, with its living neighbours at that moment (null at an
    /// edge).
    /// </summary>
    public interface IOnFriendlyMinionDied : IEntity
    {
        Action OnFriendlyMinionDied(Minion died, Minion leftNeighbor, Minion rightNeighbor);
    }
}
