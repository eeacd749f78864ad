using BobsBuddy.Simulation;

namespace BobsBuddy.Trinkets
{
    /// <summary>
    /// A side's trinket; one without a class of its own does nothing in combat.
    /// </summary>
    public class Trinket : Entity
    {
        public Trinket(string cardId, Simulator simulator, bool controlledByPlayer) : base(cardId, simulator, controlledByPlayer)
        {
        }
    }
}
