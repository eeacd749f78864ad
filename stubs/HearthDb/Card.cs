// Stand-in for HearthDb (not served by any registry): one card of the table in Cards.
using HearthDb.Enums;

namespace HearthDb
{
    public class Card
    {
        public string Id;
        public int Cost;
        public int Attack;
        public int Health;
        public Race Race;
        public Race SecondaryRace;
        public Entity Entity = new Entity();
    }
}
