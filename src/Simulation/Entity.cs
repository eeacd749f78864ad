using System.Collections.Generic;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Anything of one side in a combat: a minion, a hero power, a trinket, a quest reward or a
    /// card in hand.
    /// </summary>
    public abstract class Entity : IEntity
    {
        public string cardID;
        public Simulator simulator;
        public bool controlledByPlayer;

        protected Entity()
        {
        }

        protected Entity(string cardId, Simulator simulator, bool controlledByPlayer)
        {
            cardID = cardId;
            this.simulator = simulator;
            this.controlledByPlayer = controlledByPlayer;
        }

        public string CardID => cardID;

        public List<Minion> friendlySide => controlledByPlayer ? simulator.playerSide : simulator.opponentSide;

        public List<Minion> FriendlySide => friendlySide;

        public List<Minion> opposingSide => controlledByPlayer ? simulator.opponentSide : simulator.playerSide;

        public List<CardEntity> friendlyHand => controlledByPlayer ? simulator.playerHand : simulator.opponentHand;
    }
}
