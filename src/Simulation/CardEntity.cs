namespace BobsBuddy.Simulation
{
    /// <summary>
    /// A card in a side's hand. One that comes with the caller's input has no source; it is given
    /// its side afterwards.
    /// </summary>
    public class CardEntity : Entity
    {
        public CardEntity(string cardId, Entity source, Simulator simulator)
            : base(cardId, simulator, source != null && source.controlledByPlayer)
        {
        }
    }
}
