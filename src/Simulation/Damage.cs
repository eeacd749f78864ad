namespace BobsBuddy.Simulation
{
    /// <summary>
    /// One hit of a batch that Simulator.ProcessDamage deals at once.
    /// </summary>
    public class Damage
    {
        public int amount;
        public Minion target;
        public Minion source;

        public Damage(int amount, Minion target, Minion source)
        {
            this.amount = amount;
            this.target = target;
            this.source = source;
        }
    }
}
