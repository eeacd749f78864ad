/*
 * Gives a passive attack bonus of 20 only to the minion at index 0 of its own side. Every other
 * position gets 0, as does a minion not found on its side, where IndexOf returns -1.
 */
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Trinkets
{
    public class GreaterWindrunnerNecklace : Trinket, IPassiveAttackBonus
    {
        public const string CardId = "BG30_MagicItem_997t";
        public GreaterWindrunnerNecklace(string cardId, Simulator simulator, bool controlledByPlayer) : base(cardId, simulator, controlledByPlayer) { }
        public int PassiveAttackBonusFor(Minion target) { return target.friendlySide.IndexOf(target) != 0 ? 0 : 20; }
    }
}
