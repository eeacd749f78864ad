using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Run when a friendly minion is attacked, before the hits.
    /// </summary>
    public interface IOnFriendlyMinionIsAttacked : IEntity
    {
        Action OnFriendlyMinionIsAttacked(Minion friendlyMinion, Minion attacker);
    }
}
