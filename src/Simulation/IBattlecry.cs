using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Run when the minion is played, or in combat when a rally triggers it; the action may be null.
    /// </summary>
    public interface IBattlecry : IEntity
    {
        Action OnBattlecry();
    }
}
