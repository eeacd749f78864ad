/*
 * At start of combat, steals up to 10 Attack and 10 Health (20 each when golden) from one living
 * enemy, picked at random among those tied for the highest Health, and adds what it took to
 * itself.
 */
using System;
using BobsBuddy.Minions;
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using System.Collections.Generic;
using System.Linq;

namespace BobsBuddy.Minions.Dragon
{
    public class HoardingHatespawn : Minion, IOnStartOfCombat
    {
        public const string CardId = "BG29_872";
        public HoardingHatespawn(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator) { }

        public void OnCombatStartSetup()
        {
        }

        public Action OnStartOfCombat()
        {
            return () =>
            {
                int debuff = DoubleIfGolden(10);

                // Grouping by health and taking the top group yields the ties; with no living
                // enemies it is null and nothing happens.
                var healthiestGroup = opposingSide
                    .Where(x => x.IsAlive())
                    .Select(x => new { Health = x.health(), Minion = x })
                    .GroupBy(x => x.Health)
                    .OrderByDescending(x => x.Key)
                    .FirstOrDefault();

                IEnumerable<Minion> healthiestMinions = healthiestGroup?.Select(_ => _.Minion).ToList();
                if (healthiestMinions != null && healthiestMinions.TryGetRandom(out Minion target))
                {
                    // Each removal is capped by the target's current value and floored at 0: a
                    // 7/15 target with debuff 10 loses 7/10 and ends 0/5, and the Hatespawn gains
                    // +7/+10.
                    int attackRemoved = Math.Max(Math.Min(target.attack(), debuff), 0);
                    int healthRemoved = Math.Max(Math.Min(target.health(), debuff), 0);
                    target.SetStats(target.attack() - attackRemoved, target.health() - healthRemoved);
                    IncreaseStats(attackRemoved, healthRemoved);
                }
            };
        }
    }
}
