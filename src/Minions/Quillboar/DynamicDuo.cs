/*
 * Gains stats whenever a blood gem is cast on another Quillboar. DoubleIfGolden(1) is passed as
 * both arguments of IncreaseStats.
 */
using BobsBuddy.Simulation;
using System;

namespace BobsBuddy.Minions.Quillboar
{
    public class DynamicDuo : Minion, IOnAfterSpellCast
    {
        public const string CardId = "BG20_207";
        public DynamicDuo(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId,
            controlledByPlayer, simulator) { }

        public Action OnAfterSpellCast(Minion target, bool isBloodGem)
        {
            // No action is returned when the spell is not a blood gem, has no target, targets this
            // minion or targets a non-Quillboar.
            if (target == this || !isBloodGem || target == null || !target.IsQuillboar())
                return null;
            return delegate
            {
                var increase = DoubleIfGolden(1);
                IncreaseStats(increase, increase);
            };
        }
    }
}
