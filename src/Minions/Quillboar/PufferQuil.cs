/*
 * Gains venomous when any spell targets this minion, whether or not it is a blood gem. Spells on
 * other minions return null. The flag is set only when the returned delegate runs.
 */
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Minions.Quillboar
{
    public class PufferQuil : Minion, IOnAfterSpellCast
    {
        public const string CardId = "BG25_039";
        public PufferQuil(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }
        public Action OnAfterSpellCast(Minion target, bool isBloodGem)
        {
            if (target != this)
                return null;
            return delegate
            {
                venomous = true;
            };
        }
    }
}
