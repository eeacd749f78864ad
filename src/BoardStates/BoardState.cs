using System.Collections.Generic;
using BobsBuddy.HeroPowers;

namespace BobsBuddy.BoardStates
{
    /// <summary>
    /// One side's input to a combat: its minions left to right, the card ids in its hand (a Blood
    /// Gem, else minion cards), its hero power, trinkets and quest rewards by card id, its Tavern
    /// tier, and the turn (read from the player's input).
    /// </summary>
    public class BoardState
    {
        public List<MinionData> minions = new List<MinionData>();
        public List<string> hand = new List<string>();
        public string heroPower;
        public HeroPowerData heroPowerData = new HeroPowerData();
        public List<string> trinkets = new List<string>();
        public List<string> questRewards = new List<string>();
        public int tier = 1;
        public int turn;
        public bool WonLastCombat;
    }
}
