using System.Linq;
using BobsBuddy.BoardStates;
using BobsBuddy.Simulation;
using Xunit;
using static BobsBuddy.Tests.Boards;

namespace BobsBuddy.Tests
{
    public class DeathTests
    {
        private static Simulator Board(params string[] cardIds)
        {
            return new Simulator(Side(cardIds.Select(x => new MinionData(x)).ToArray()), Side(Stats(Plain, 0, 9)));
        }

        private static void Kill(Simulator simulator, params Minion[] minions)
        {
            foreach (var minion in minions)
            {
                simulator.Destroy(minion, null);
            }
            simulator.ResolveAllDeathsAndTriggers(true);
        }

        [Theory]
        [InlineData("BG27_509", 3)] // Papa Bear: three Mama Bears
        [InlineData("BGS_025", 1)] // Mounted Raptor: a cost 1 pool minion
        [InlineData("BGS_079", 3)] // The Tide Razor: three pool pirates
        public void SummonsTakeTheDeadMinionsPlace(string cardId, int count)
        {
            var simulator = Board(Plain, cardId, Plain);
            var (left, right) = (simulator.playerSide[0], simulator.playerSide[2]);
            Kill(simulator, simulator.playerSide[1]);
            var summoned = simulator.playerSide.Skip(1).Take(count).ToList();
            Assert.Equal(count + 2, simulator.playerSide.Count);
            Assert.Equal((left, right), (simulator.playerSide[0], simulator.playerSide.Last()));
            Assert.All(summoned, x => Assert.True(cardId == "BG27_509" ? x.cardID == "BGS_021" : cardId == "BGS_025" ? HearthDb.Cards.All[x.cardID].Cost == 1 : x.IsPirate()));
        }

        [Fact]
        public void DeathrattlesGiveCardsDealDamageGrantAndSpawnPlants()
        {
            var simulator = Board("BG27_006", "BG29_843", "BG26_055", "BG27_030", Plain);
            var (undead, plain) = (simulator.playerSide[3], simulator.playerSide[4]);
            plain.AdditionalDeathrattles.Add(GenericDeathrattles.Plants);
            Kill(simulator, simulator.playerSide.Take(3).ToArray());
            // Withered Spearhide's Blood Gem; Fire Dancer's 1 to every minion of both sides.
            Assert.IsType<BloodGem>(Assert.Single(simulator.playerHand));
            Assert.Equal((3, 8), (undead.health(), simulator.opponentSide[0].health()));
            // Recurring Nightmare gave the other Undead its summon.
            Kill(simulator, undead, plain);
            Assert.Equal(new[] { "BG26_055", GenericDeathrattles.PlantCardId, GenericDeathrattles.PlantCardId }, simulator.playerSide.Select(x => x.cardID));
        }

        [Fact]
        public void AFullBoardSummonsNothing()
        {
            var simulator = Board("BG27_509", Plain, Plain, Plain, Plain, Plain, Plain);
            Assert.Empty(simulator.TrySummonMinion("BGS_021", simulator.playerSide, 0));
            // The dead Papa Bear frees one place of seven.
            Kill(simulator, simulator.playerSide[0]);
            Assert.Equal(7, simulator.playerSide.Count);
            Assert.Single(simulator.playerSide, x => x.cardID == "BGS_021");
        }

        [Fact]
        public void AReplayFromTheTraceBuffsTheSameMinion()
        {
            // The Shellraiser trades with the lone enemy and buffs one of the two 0/3s at random.
            var player = Side(Stats("UNG_037", 1, 1), Stats(Plain, 0, 3), Stats(Plain, 0, 3));
            var opponent = Side(Stats(Plain, 1, 1));
            for (int i = 0; i < 10; i++)
            {
                var recorded = new Simulator(player, opponent);
                recorded.Run();
                var replayed = new Simulator(player, opponent, recorded.trace);
                replayed.Run();
                Assert.Equal(recorded.playerSide.Select(x => x.health()), replayed.playerSide.Select(x => x.health()));
                Assert.Contains(4, replayed.playerSide.Select(x => x.health()));
            }
        }

        [Fact]
        public void FriendlyDeathsTriggerTheirReactionsAndAvenge()
        {
            var player = Side(new[] { "BG21_009", Plain, "BGS_112", "BG27_509", "TB_BaconShop_HP_105t" }.Select(x => new MinionData(x)).ToArray());
            player.minions[1].taunt = true;
            player.questRewards.Add("BG27_Reward_800");
            player.hand.Add(Plain);
            var simulator = new Simulator(player, Side(Stats(Plain, 0, 9)));
            var (siSefin, harbinger, fish) = (simulator.playerSide[0], simulator.playerSide[2], simulator.playerSide[4]);

            // Qiraji Harbinger: the Taunt's neighbours gain +2/+2; Ice Sickle: Avenge (1) gives a
            // minion card in hand +3 Attack.
            Kill(simulator, simulator.playerSide[1]);
            Assert.Equal((5, 8, 7, 7), (siSefin.attack(), siSefin.health(), harbinger.attack(), harbinger.health()));
            Assert.Equal(4, ((MinionCardEntity)simulator.playerHand[0]).Data.attack);

            // Fish of N'Zoth gains Papa Bear's deathrattle; Si'Sefin's Avenge (4) waits for the
            // fourth death.
            Kill(simulator, simulator.playerSide.Single(x => x.cardID == "BG27_509"), harbinger);
            Assert.False(siSefin.poisonous);
            Kill(simulator, fish);
            Assert.Equal(6, simulator.playerSide.Count(x => x.cardID == "BGS_021"));
            Assert.True(siSefin.poisonous);
        }

        [Fact]
        public void SummonsAreToldToTheFriendlyMinions()
        {
            var player = Side(Stats("BG_TTN_078", 1, 5), Stats("GVG_062", 6, 3));
            var simulator = new Simulator(player, Side(Stats(Plain, 0, 9)));
            var (observer, cobalt) = (simulator.playerSide[0], simulator.playerSide[1]);

            // Observer of Myths: only a summon with more Attack than it gives each friend +1 Attack.
            simulator.TrySummonMinion(Plain, simulator.playerSide, 2);
            Assert.Equal(6, cobalt.attack());
            simulator.TrySummonMinion("BGS_023", simulator.playerSide, 2);
            Assert.Equal((2, 7), (observer.attack(), cobalt.attack()));

            // Cobalt Guardian: a Mech's summon gives it Divine Shield in the after-trigger pass.
            Assert.False(cobalt.div);
            simulator.ResolveAllDeathsAndTriggers(true);
            Assert.True(cobalt.div);
        }
    }
}
