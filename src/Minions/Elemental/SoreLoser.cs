/*
 * Gives undead minions other than itself a passive attack bonus that grows with its controller's
 * tavern tier.
 */
using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Elemental
{
    public class SoreLoser : Minion, IPassiveAttackBonus
    {
        public const string CardId = "BG27_030";

        public SoreLoser(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public int PassiveAttackBonusFor(Minion minion)
        {
            // Minions that are not undead get no bonus, and neither does this minion.
            if(minion.IsUndead() && minion != this)
            {
                // The tier comes from the side that owns this minion, so tier 4 passes 4 into
                // DoubleIfGolden.
                var tier = this.controlledByPlayer ? this.simulator.playerTier : this.simulator.opponentTier;
                return DoubleIfGolden(tier);
            }
            return 0;
        }
    }
}
