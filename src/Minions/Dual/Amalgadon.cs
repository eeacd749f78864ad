/*
 * Uses the Battlecry to apply a number of random adaptations. The number is counted from the
 * tribes on the friendly board. Each pick comes from a list built fresh at that moment, so keyword
 * adaptations drop out once they are granted.
 */
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using HearthDb.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BobsBuddy.Minions.Dual
{
    public class Amalgadon : Minion, IBattlecry
    {
        public const string CardId = "BGS_069";

        public Amalgadon(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnBattlecry()
        {
            return new Action(() =>
            {
                // Counts distinct real races across both race slots of every friendly minion,
                // leaving out INVALID, BLANK and ALL. The next line then adds one for each minion
                // that has ALL in either slot.
                var tribes = new HashSet<Race>(
                        friendlySide.SelectMany(x => new Race[] { x.PrimaryRace, x.SecondaryRace }).Where(x =>
                    x != Race.INVALID &&
                    x != Race.BLANK &&
                    x != Race.ALL)).Count;
                // Example: a Dragon, a Beast/Mech and an ALL minion give the set {DRAGON, BEAST,
                // MECH}, so 3, plus 1 for the ALL minion, so 4. A minion with ALL in both slots
                // still adds only 1.
                tribes += friendlySide.Count(x => x.PrimaryRace == Race.ALL || x.SecondaryRace == Race.ALL);

                int iterations = DoubleIfGolden(tribes);
                for (int i = 0; i < iterations; i++)
                {
                    // The list is rebuilt on every pass, so a keyword gained earlier (shield,
                    // taunt, windfury, poisonous) cannot be picked again. The four stat and
                    // deathrattle adaptations stay available and can repeat.
                    SafeRandom.GetRandom(GetAdaptations())();
                }
            });
        }

        /// <summary>
        /// The four unconditional entries keep the list from ever being empty.
        /// </summary>
        private List<Action> GetAdaptations()
        {
            var adaptations = new List<Action>()
            {
                Adapt_VolcanicMight,
                Adapt_FlamingClaws,
                Adapt_RockyCarapace,
                Adapt_LivingSpores
            };
            if (!div)
            {
                adaptations.Add(Adapt_CracklingShield);
            }
            if (!taunt)
            {
                adaptations.Add(Adapt_Massive);
            }
            if (!windfury)
            {
                adaptations.Add(Adapt_LightningSpeed);
            }
            if (!poisonous)
            {
                adaptations.Add(Adapt_PoisonSpit);
            }
            return adaptations;
        }

        private void Adapt_CracklingShield()
        {
            div = true;
        }

        private void Adapt_Massive()
        {
            taunt = true;
        }

        private void Adapt_LightningSpeed()
        {
            windfury = true;
        }

        private void Adapt_PoisonSpit()
        {
            poisonous = true;
        }

        private void Adapt_VolcanicMight()
        {
            IncreaseStats(1, 1);
        }

        private void Adapt_FlamingClaws()
        {
            IncreaseStats(3, 0);
        }

        private void Adapt_RockyCarapace()
        {
            IncreaseStats(0, 3);
        }

        private void Adapt_LivingSpores()
        {
            // Each pick adds one more Plants deathrattle, so repeated picks stack.
            AdditionalDeathrattles.Add(GenericDeathrattles.Plants);
        }
    }
}
