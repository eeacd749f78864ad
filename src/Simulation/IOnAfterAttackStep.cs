using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Run after each attack step of the combat.
    /// </summary>
    public interface IOnAfterAttackStep : IEntity
    {
        void OnAfterAttackStep();
    }
}
