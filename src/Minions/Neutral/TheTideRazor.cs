/*
 * The deathrattle summons random Pirates drawn from the Battlegrounds pool: 3, or 6 if golden.
 */
using BobsBuddy.Simulation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BobsBuddy.Minions.Neutral
{
    public class TheTideRazor : Minion
    {
        public const string CardId = "BGS_079";
        /// <summary>
        /// Built once when the type initialises, from the HearthDb pool minions whose Race is
        /// PIRATE. All instances share it.
        /// </summary>
        private static readonly List<Summon> _summonOptions
            =
                HearthDb.Cards.BaconPoolMinions.Values
                .Where(x => x.Race == HearthDb.Enums.Race.PIRATE)
                .Select(Summon.FromCard).ToList();

        public TheTideRazor(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public override Action<Minion> GetDeathrattle()
        {
            return Deathrattle(golden);
        }

        public static Action<Minion> Deathrattle(bool golden)
        {
            return new Action<Minion>((Minion minion) =>
            {
                // How many summons actually fit is left to TrySummonRandomMinions.
                minion.TrySummonRandomMinions(_summonOptions, golden ? 6 : 3);
            });
        }
    }
}
