namespace BobsBuddy.Simulation
{
    /// <summary>
    /// The Quilboar spell: cast on a minion, it gives +1/+1.
    /// </summary>
    public class BloodGem : SpellCardEntity
    {
        public const string CardId = "BG20_GEM";

        public BloodGem(Minion source, Simulator simulator) : base(source, simulator)
        {
            cardID = CardId;
        }
    }
}
