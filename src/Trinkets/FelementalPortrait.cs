/*
 * A trinket with no behaviour of its own here. Its constructor only forwards the card id,
 * simulator and controlling side to Trinket.
 */
using BobsBuddy.Simulation;

namespace BobsBuddy.Trinkets
{
    public class FelementalPortrait : Trinket
    {
        public const string CardId = "BG32_MagicItem_830";

        public FelementalPortrait(string cardId, Simulator simulator, bool controlledByPlayer)
            : base(cardId, simulator, controlledByPlayer)
        {
        }
    }
}
