/*
 * Deathrattle that summons three copies of BGS_021, each golden only if Papa Bear is golden.
 */
using System;
using BobsBuddy.Minions;
using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Beast
{
    public class PapaBear : Minion
    {
        public const string CardId = "BG27_509";
        public PapaBear(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }

        public override Action<Minion> GetDeathrattle()
        {
            return Deathrattle(golden);
        }

        /// <summary>
        /// Static, so the effect can be built for any golden flag without an instance; the summons
        /// go through the minion handed to the returned action.
        /// </summary>
        public static Action<Minion> Deathrattle(bool golden)
        {
            return (minion) =>
            {
                minion.TrySummonMinions(
                    new Summon("BGS_021", golden),
                    new Summon("BGS_021", golden),
                    new Summon("BGS_021", golden)
                );
            };
        }
    }
}
