/*
 * Gives a passive attack bonus of 8 only to the leftmost minion of its own side. For example,
 * index 0 gets 8, while index 1 or a missing minion (IndexOf returns -1) gets 0.
 */
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Trinkets
{
    public class LesserWindrunnerNecklace : Trinket, IPassiveAttackBonus
    {
        public const string CardId = "BG30_MagicItem_997";
        public LesserWindrunnerNecklace(string cardId, Simulator simulator, bool controlledByPlayer) : base(cardId, simulator, controlledByPlayer) { }
        public int PassiveAttackBonusFor(Minion target)  { return target.friendlySide.IndexOf(target) != 0 ? 0 : 8; }
    }
}
