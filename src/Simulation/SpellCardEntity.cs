using System.Linq;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// A spell card in hand.
    /// </summary>
    public class SpellCardEntity : CardEntity
    {
        public SpellCardEntity(Entity source, Simulator simulator) : base(null, source, simulator)
        {
        }

        /// <summary>
        /// Casts this card from its side's hand on the target: it leaves the hand, a Blood Gem gives
        /// the target +1/+1, then each IOnAfterSpellCast entity of the side reacts.
        /// </summary>
        public void Cast(Minion target)
        {
            friendlyHand.Remove(this);
            var isBloodGem = this is BloodGem;
            if (isBloodGem)
            {
                target.IncreaseStats(1, 1);
            }
            foreach (var reaction in simulator.EntitiesOf(controlledByPlayer).OfType<IOnAfterSpellCast>().ToList())
            {
                reaction.OnAfterSpellCast(target, isBloodGem)?.Invoke();
            }
        }
    }
}
