using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Run after this minion takes damage.
    /// </summary>
    public interface IOnTakeDamage : IEntity
    {
        Action OnTakeDamage(int value);
    }
}
