using System;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// Deathrattles that are granted to a minion rather than printed on its card.
    /// </summary>
    public static class GenericDeathrattles
    {
        public const string PlantCardId = "UNG_999t2t1";

        /// <summary>
        /// Amalgadon's Living Spores: summon two 1/1 Plants.
        /// </summary>
        public static readonly Action<Minion> Plants = minion => minion.TrySummonMinions(new Summon(PlantCardId), new Summon(PlantCardId));
    }
}
