using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Run when a friendly minion kills an enemy minion.
    /// </summary>
    public interface IOnFriendlyMinionKilledEnemy : IEntity
    {
        Action OnFriendlyMinionKilledEnemy(Minion friendly, Minion killed);
    }
}
