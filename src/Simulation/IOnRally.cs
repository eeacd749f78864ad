using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Rally: fires each time its minion attacks. The action is invoked with the attacking minion.
    /// </summary>
    public interface IOnRally : IEntity
    {
        Action<Minion> OnRally(bool golden, Minion source);
    }
}
