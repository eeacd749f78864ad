/*
 * Declares a battlecry the simulator cannot model. Calling OnBattlecry throws
 * UnsupportedInteractionException with this minion attached instead of returning an action.
 */
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Minions.Quillboar
{
    public class Necrolyte : Minion, IBattlecry
    {
        public const string CardId = "BG20_202";
        public Necrolyte(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }
        public Action OnBattlecry() { throw new UnsupportedInteractionException("Unsupported Battlecry", this); }
    }
}
