using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Run for each minion summoned on this side, the summoned one included.
    /// </summary>
    public interface IOnFriendlyMinionSummoned : IEntity
    {
        Action OnFriendlyMinionSummoned(Minion summoned, Entity source);
    }
}
