using BobsBuddy.BoardStates;

namespace BobsBuddy.Tests
{
    /// <summary>
    /// Builds the caller's input for the tests.
    /// </summary>
    public static class Boards
    {
        /// <summary>
        /// Wrath Weaver: a Tier 1 pool minion with no class of its own, so a plain Minion.
        /// </summary>
        public const string Plain = "BGS_004";

        public static MinionData Stats(string cardId, int attack, int health)
        {
            return new MinionData(cardId) { attack = attack, health = health };
        }

        public static BoardState Side(params MinionData[] minions)
        {
            var side = new BoardState();
            side.minions.AddRange(minions);
            return side;
        }
    }
}
