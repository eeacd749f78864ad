/*
 * At start of combat, this minion copies the rally behaviour of other living friendly minions that
 * have a rally into its own AdditionalRallies list. Each copy pass is repeated DoubleIfGolden(1)
 * times. Copied entries include those minions' own additional rallies.
 */
using System;
using System.Linq;

using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Buddy
{
    public class StoneshellGuardian : 
        Minion,
        IOnStartOfCombat
    {
        public const string CardId = "BG33_HERO_000_Buddy";
        public const string Text = "The first Triple Reward you play each turn <b><b>Discover</b>s</b> from Golden minons. <i>({0} left!)</i>";
        public const string GoldenText = "The first two Triple Rewards you play each turn <b>Discover</b> from Golden minons. <i>({0} left!)</i>";
        public StoneshellGuardian(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public void OnCombatStartSetup()
        {
            // do nada
        }

        
        public Action OnStartOfCombat()
        {
            return () =>
            {
                // This skips itself by CardId and one other card id, so the copied list never
                // includes its own rallies.
                foreach (var x in FriendlySide.Where(
                    x => x.HasRally() && x.IsAlive() && x.CardID != CardId && x.CardID != "BG34_Giant_601"))
                {

                for (int i = 0; i < DoubleIfGolden(1); i++)
                    {
                        // add the additional rally pass through of their OnRally
                        foreach (var trigger in x.GetTriggers<IOnRally>())
                        {
                            // Each iteration captures its own x and trigger. A later call runs
                            // that minion's rally with x.golden read at that time, applied to the
                            // given minion.
                            AdditionalRallies.Add(minion => trigger.OnRally(x.golden, x).Invoke(minion));
                        }

                        // add any additional rallies from their own double rallies
                        if (x.AdditionalRallies.Any())
                        {
                            // This copies the entries x already holds, so rallies x has collected
                            // are repeated here too.
                            AdditionalRallies.AddRange(x.AdditionalRallies);
                        }
                    }
                }
            };
        }
    }
}
