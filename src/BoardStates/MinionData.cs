using HearthDb.Enums;

namespace BobsBuddy.BoardStates
{
    /// <summary>
    /// A minion as the caller hands it in, or as a card in hand. Made from a card id, it takes the
    /// card's stats (doubled when golden) and keywords; the caller may change any of them.
    /// </summary>
    public class MinionData
    {
        public string cardId;
        public int attack;
        public int health;
        public bool golden;
        public bool taunt;
        public bool div;
        public bool poisonous;
        public bool venomous;
        public bool windfury;

        public MinionData(string cardId, bool golden = false)
        {
            var card = HearthDb.Cards.All[cardId];
            this.cardId = cardId;
            this.golden = golden;
            attack = golden ? card.Attack * 2 : card.Attack;
            health = golden ? card.Health * 2 : card.Health;
            taunt = card.Entity.GetTag(GameTag.TAUNT) > 0;
            div = card.Entity.GetTag(GameTag.DIVINE_SHIELD) > 0;
            poisonous = card.Entity.GetTag(GameTag.POISONOUS) > 0;
            venomous = card.Entity.GetTag(GameTag.VENOMOUS) > 0;
            windfury = card.Entity.GetTag(GameTag.WINDFURY) > 0;
        }

        public void IncreaseStats(int attackChange, int healthChange)
        {
            attack += attackChange;
            health += healthChange;
        }
    }
}
