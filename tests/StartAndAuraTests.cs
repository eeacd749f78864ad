/*
 * Tests for start-of-combat effects and auras: each one builds sides with the Boards helpers,
 * makes a Simulator, then calls StartOfCombat, Run, Destroy with ResolveAllDeathsAndTriggers, or
 * TrySummonMinion, and checks Attack, Health or card ids by board position.
 */
using System.Linq;
using BobsBuddy.Simulation;
using Xunit;
using static BobsBuddy.Tests.Boards;

namespace BobsBuddy.Tests
{
    public class StartAndAuraTests
    {
        private const string DiabloHeroPower = "BG20_HERO_666p";
        private const string DiabloMinion = "BG20_HERO_666p_t0";

        [Fact]
        public void StartOfCombatRunsHeroPowerTrinketsThenMinions()
        {
            var player = Side(Stats("BG29_872", 4, 5));
            // On turn 8 the Diablo hero power gives a 10/10 minion; the second half reuses this
            // same player with only the turn changed.
            player.turn = 8;
            player.heroPower = DiabloHeroPower;
            player.trinkets.AddRange(new[] { "BG30_MagicItem_821", "BG30_MagicItem_821t2", "BG32_MagicItem_830" });
            // The 4/15 enemy has the most Health, so the Hatespawn takes from it and the 20/3 is
            // untouched.
            var simulator = new Simulator(player, Side(Stats(Plain, 4, 15), Stats(Plain, 20, 3)));
            simulator.StartOfCombat();
            // Hoarding Hatespawn takes up to 10/10 from the enemy with the most Health; Diablo's
            // minion is 10/10 on turn 8; the Fishy Stickers summon Fish of N'Zoth, the greater one
            // golden.
            Assert.Equal(new[] { (8, 15), (10, 10), (2, 2), (4, 4) }, simulator.playerSide.Select(x => (x.attack(), x.health())));
            Assert.Equal(new[] { "BG29_872", DiabloMinion, "TB_BaconShop_HP_105t", "TB_BaconShop_HP_105t" }, simulator.playerSide.Select(x => x.cardID));
            // The Hatespawn took 4 Attack and 10 Health: 4/15 became 0/5, and 4/5 became 8/15.
            Assert.Equal(new[] { (0, 5), (20, 3) }, simulator.opponentSide.Select(x => (x.attack(), x.health())));

            // On turn 6 the same setup summons no Diablo minion.
            player.turn = 6;
            simulator = new Simulator(player, Side(Stats(Plain, 4, 15)));
            simulator.StartOfCombat();
            Assert.DoesNotContain(simulator.playerSide, x => x.cardID == DiabloMinion);
        }

        [Fact]
        public void DiabloRetriesAfterAnAttackWhenTheBoardWasFull()
        {
            // One 1/1 and six 0/5s fill all seven places, so StartOfCombat can't summon the Diablo
            // minion.
            var player = Side(new[] { Stats(Plain, 1, 1) }.Concat(Enumerable.Repeat(Stats(Plain, 0, 5), 6)).ToArray());
            player.turn = 8;
            player.heroPower = DiabloHeroPower;
            var simulator = new Simulator(player, Side(Stats(Plain, 1, 1)));
            simulator.StartOfCombat();
            Assert.Equal(7, simulator.playerSide.Count);
            // Run frees a place, and the minion then arrives as a single 10/10.
            simulator.Run();
            Assert.Equal((10, 10), simulator.playerSide.Where(x => x.cardID == DiabloMinion).Select(x => (x.attack(), x.health())).Single());
        }

        [Fact]
        public void AurasApplyToTheirMinionsAndLeaveWithTheirSource()
        {
            var player = Side(Stats(Plain, 1, 1), Stats("GVG_021", 9, 7), Stats("EX1_185", 5, 8), Stats("ULD_179", 4, 5),
                Stats(DiabloMinion, 2, 2), Stats("BG27_030", 5, 4), Stats("BG26_055", 3, 2));
            // Tier 3 is the Sore Loser's bonus: 3/2 becomes 6/2.
            player.tier = 3;
            player.trinkets.Add("BG30_MagicItem_997");
            var simulator = new Simulator(player, Side(Stats(Plain, 0, 20)));
            var (malGanis, siegebreaker, demon) = (simulator.playerSide[1], simulator.playerSide[2], simulator.playerSide[4]);
            // Windrunner Necklace: +8 to the left-most; Mal'Ganis: Demons +2/+2; Siegebreaker:
            // Demons +1 Attack; Phalanx Commander: Taunts +2 Attack; Sore Loser: Undead + the tier.
            Assert.Equal(new[] { (9, 1), (10, 7), (9, 10), (4, 5), (5, 4), (5, 4), (6, 2) }, simulator.playerSide.Select(x => (x.attack(), x.health())));

            // Mal'Ganis's death takes its +2/+2 back; a damaged Demon keeps its Health under the
            // new maximum.
            simulator.ProcessDamage(3, demon, simulator.opponentSide[0]);
            // The Demon was 2/2 plus 2/2 plus 1 Attack, so 5/4; 3 damage leaves 5/1, and losing
            // +2/+2 gives 3/1. Siegebreaker goes from 9/10 to 7/8.
            simulator.Destroy(malGanis, null);
            simulator.ResolveAllDeathsAndTriggers(true);
            Assert.Equal(((3, 1), (7, 8)), ((demon.attack(), demon.health()), (siegebreaker.attack(), siegebreaker.health())));
        }

        [Fact]
        public void DireWolfAlphaFollowsItsNeighbours()
        {
            // The Wolf at index 2 gives +1 Attack to its neighbours, the 1/1 and the right minion.
            var simulator = new Simulator(Side(Stats(Plain, 1, 5), Stats(Plain, 1, 1), Stats("EX1_162", 2, 2), Stats(Plain, 1, 5)), Side(Stats(Plain, 0, 20)));
            var (left, right) = (simulator.playerSide[0], simulator.playerSide[3]);
            Assert.Equal((1, 2), (left.attack(), right.attack()));
            // The left minion moves next to the Wolf when its neighbour dies; a summon pushes the
            // right one away.
            simulator.Destroy(simulator.playerSide[1], null);
            simulator.ResolveAllDeathsAndTriggers(true);
            // After the death the board is left, Wolf, right; index 2 puts the summon between the
            // Wolf and right, so right loses its bonus.
            var summoned = simulator.TrySummonMinion(Plain, simulator.playerSide, 2).Single();
            Assert.Equal((2, 1, 2), (left.attack(), right.attack(), summoned.attack()));
        }
    }
}
