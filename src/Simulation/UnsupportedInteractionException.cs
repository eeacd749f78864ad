using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Thrown where a card's effect can't be simulated; it reaches the caller, whose board then
    /// can't be simulated.
    /// </summary>
    public class UnsupportedInteractionException : Exception
    {
        public UnsupportedInteractionException(string message, Minion minion) : base($"{message}: {minion.cardID}")
        {
        }
    }
}
