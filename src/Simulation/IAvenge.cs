using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Avenge (N): OnAvenge fires when AvengeCounter reaches AvengeRequirement friendly deaths,
    /// then the count starts again.
    /// </summary>
    public interface IAvenge : IEntity
    {
        int AvengeCounter { get; set; }

        int AvengeRequirement { get; }

        Action OnAvenge();
    }
}
