using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Start of combat: OnCombatStartSetup of every such entity runs first, then their actions.
    /// </summary>
    public interface IOnStartOfCombat : IEntity
    {
        void OnCombatStartSetup();

        Action OnStartOfCombat();
    }
}
