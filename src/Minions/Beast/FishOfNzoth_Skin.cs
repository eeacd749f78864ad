/*
 * Copies deathrattles for a second card id. Each friendly death adds the dead minion's deathrattle
 * and its gathered extras to this minion's AdditionalDeathrattles list.
 */
using System;
using BobsBuddy.Simulation;

namespace BobsBuddy.Minions.Beast
{
    public class FishOfNzoth_Skin : Minion, IOnFriendlyMinionDied
    {
        public const string CardId = "TB_BaconShop_HP_105t_SKIN_A";

        public FishOfNzoth_Skin(string cardId, bool controlledByPlayer, Simulator simulator)
            : base(cardId, controlledByPlayer, simulator)
        { }

        public Action OnFriendlyMinionDied(Minion died, Minion leftNeighbor, Minion rightNeighbor)
        {
            return delegate {
                if (this.IsDead())
                {
                    return;
                }
                // Golden doubles the copies. With num 2 and a dead minion holding one deathrattle
                // plus one extra, four entries are added.
                int num = this.golden? 2 : 1;
                for (int i = 0; i < num; i++)
                {
                    Action<Minion> deathrattle = died.GetDeathrattle();
                    if (deathrattle != null)
                    {
                        this.AdditionalDeathrattles.Add(deathrattle);
                    }
                    // Extras the dead minion had gathered carry over, so deathrattles build up
                    // along a chain of such minions.
                    if (died.AdditionalDeathrattles.Count > 0)
                    {
                        this.AdditionalDeathrattles.AddRange(died.AdditionalDeathrattles);
                    }
                }
            };
        }
    }
}
