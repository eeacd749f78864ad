/*
 * Simulates a minion that, when its own attack goes up from a buff, gives extra health to each
 * minion on its side.
 */
using System;
using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Neutral
{
    public class HunterOfGatherers : Minion, IOnFriendlyMinionBuffed
    {
        public const string CardId = "BG25_027";

        public HunterOfGatherers(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, controlledByPlayer, simulator)
        {
        }

        public Action OnFriendlyMinionBuffed(Minion buffed, int attackChange, int healthChange)
        {
            return () =>
            {
                // Buffs to other friendly minions, health-only buffs and attack losses all do
                // nothing here.
                if (buffed == this && attackChange > 0)
                {
                    foreach(var minion in buffed.friendlySide)
                    {
                        // Zero attack change here means these health gains fail the attackChange
                        // check if they come back to this handler.
                        minion.IncreaseStats(0, DoubleIfGolden(1));
                    }
                }
            };
        }
    }
}
