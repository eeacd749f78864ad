using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Run when a friendly minion's stats are increased.
    /// </summary>
    public interface IOnFriendlyMinionBuffed : IEntity
    {
        Action OnFriendlyMinionBuffed(Minion buffed, int attackChange, int healthChange);
    }
}
