using BobsBuddy.Simulation;

namespace BobsBuddy.HeroPowers
{
    /// <summary>
    /// A side's hero power; one without a class of its own does nothing in combat.
    /// </summary>
    public class HeroPower : Entity
    {
        public HeroPowerData data;

        public HeroPower(string cardId, Simulator simulator, bool controlledByPlayer, HeroPowerData data) : base(cardId, simulator, controlledByPlayer)
        {
            this.data = data;
        }
    }
}
