namespace BobsBuddy.Simulation
{
    /// <summary>
    /// A minion to summon: its card id, golden or not.
    /// </summary>
    public class Summon
    {
        public string cardId;
        public bool golden;

        public Summon(string cardId, bool golden = false)
        {
            this.cardId = cardId;
            this.golden = golden;
        }

        public static Summon FromCard(HearthDb.Card card)
        {
            return new Summon(card.Id);
        }
    }
}
