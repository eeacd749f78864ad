using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Run when a friendly minion attacks, before the hits.
    /// </summary>
    public interface IOnFriendlyMinionIsAttacking : IEntity
    {
        Action OnFriendlyMinionIsAttacking(Minion attacker, Minion target);
    }
}
