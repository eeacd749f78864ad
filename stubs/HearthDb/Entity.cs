// Stand-in for HearthDb (not served by any registry): a card's tags.
using System.Collections.Generic;
using HearthDb.Enums;

namespace HearthDb
{
    public class Entity
    {
        public Dictionary<GameTag, int> Tags = new Dictionary<GameTag, int>();

        /// <summary>
        /// The tag's value, 0 where the card does not have it.
        /// </summary>
        public int GetTag(GameTag tag)
        {
            return Tags.TryGetValue(tag, out var value) ? value : 0;
        }
    }
}
