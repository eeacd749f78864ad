/*
 * Summons one extra minion for its owner during combat on turns that are positive multiples of
 * four, with stats that grow with the turn. Invoke runs both at start of combat and after every
 * attack step, and _hasSummoned limits each instance to one summon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BobsBuddy.Minions;
using BobsBuddy.Simulation;

namespace BobsBuddy.HeroPowers
{
    public class DiabloHeroPower : HeroPower, IOnStartOfCombat, IOnAfterAttackStep
    {
        /// <summary>
        /// Set only after a successful summon, so a failed attempt is tried again after the next
        /// attack step.
        /// </summary>
        bool _hasSummoned = false;
        List<int> _summonStats = new List<int>() { 3, 10, 20, 40 };

        public DiabloHeroPower(string cardId, Simulator simulator, bool controlledByPlayer, HeroPowerData data) : base(cardId, simulator, controlledByPlayer, data)
        {
        }

        public void OnCombatStartSetup()
        {
        }

        public Action OnStartOfCombat()
        {
            return () =>
            {
                Invoke();
            };
        }

        public void OnAfterAttackStep()
        {
            Invoke();
        }

        private void Invoke()
        {
            if (_hasSummoned)
            {
                return;
            }

            if (simulator.Turn <= 0 || simulator.Turn % 4 != 0)
            {
                return;
            }

            var summoned = simulator.TrySummonMinion("BG20_HERO_666p_t0", friendlySide, friendlySide.Count);
            if (!summoned.Any())
            {
                return;
            }

            var turn = simulator.Turn / 4;

            // Turn 8 gives index 1, a 10/10 minion; turn 16 or later uses the last entry, 40.
            var size = turn < _summonStats.Count ? _summonStats[turn - 1] : _summonStats.Last();
            summoned[0].baseHealth = size;
            summoned[0].baseAttack = size;
            _hasSummoned = true;
        }
    }
}
