using System;
using System.Collections.Generic;
using System.Linq;

namespace BobsBuddy.Utils
{
    /// <summary>
    /// Random picks that are safe to make from several threads at once.
    /// </summary>
    public static class SafeRandom
    {
        public static T GetRandom<T>(this IEnumerable<T> items)
        {
            var list = items.ToList();
            return list[Random.Shared.Next(list.Count)];
        }

        /// <summary>
        /// False, with the default value, when there is nothing to pick.
        /// </summary>
        public static bool TryGetRandom<T>(this IEnumerable<T> items, out T item)
        {
            var list = items.ToList();
            item = list.Count > 0 ? list[Random.Shared.Next(list.Count)] : default;
            return list.Count > 0;
        }
    }
}
