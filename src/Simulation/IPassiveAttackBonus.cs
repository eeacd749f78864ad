namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Attack that a living friendly minion or a trinket of the side adds to each friendly minion.
    /// </summary>
    public interface IPassiveAttackBonus : IEntity
    {
        int PassiveAttackBonusFor(Minion minion);
    }
}
