/*
 * The deathrattle gives a random living friendly Undead an extra deathrattle. That extra
 * deathrattle summons this card again, keeping the golden flag of the copy that granted it.
 */
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using System;
using System.Linq;

namespace BobsBuddy.Minions.Undead
{
    public class RecurringNightmare : Minion
    {
        public const string CardId = "BG26_055";

        public RecurringNightmare(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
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
                // Minions with this card's own id are left out, so the extra deathrattle never
                // lands on another copy of this card. If no other living Undead exists, nothing is
                // added.
                var undead = minion.friendlySide.Where(x => x.cardID != CardId && x.IsUndead() && x.IsAlive()).ToList();
                if (SafeRandom.TryGetRandom(undead, out Minion target))
                {
                    target.AdditionalDeathrattles.Add(SummonDeathrattle(golden));
                }
            });
        }

        /// <summary>
        /// The golden flag is captured when the deathrattle is granted. The summon made later is
        /// golden only if the granting copy was.
        /// </summary>
        public static Action<Minion> SummonDeathrattle(bool golden)
        {
            return new Action<Minion>((Minion minion) => minion.TrySummonMinion(new Summon(CardId, golden), false));
        }
    }
}
