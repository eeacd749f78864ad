/*
 * Runs the simulator through rally triggers, a start-of-combat copy, an unsupported battlecry and
 * Blood Gem casts. Each test builds a player board against one 0/30 Plain minion, runs one step,
 * then checks stats, hand contents or an exception.
 */
using System.Linq;
using BobsBuddy.BoardStates;
using BobsBuddy.Simulation;
using Xunit;
using static BobsBuddy.Tests.Boards;

namespace BobsBuddy.Tests
{
    public class RallyAndSpellTests
    {
        private const string Greenskeeper = "BG34_Giant_041";

        [Theory]
        [InlineData(false, 1, 1)]
        [InlineData(true, 2, 2)]
        public void GreenskeepersRallyTriggersTheRightMostBattlecryAndDeathrattle(bool golden, int buffs, int bloodGems)
        {
            // Index 2 starts at 0/6, so the expected stats are 1/7 plain and 2/8 golden. Golden
            // doubles both the buffs and the Blood Gems.
            var player = Side(Stats("BG27_006", 0, 5), new MinionData(Greenskeeper, golden), Stats("BG21_009", 0, 6), Stats("BG_BT_010", 4, 4));
            var simulator = new Simulator(player, Side(Stats(Plain, 0, 30)));
            simulator.AttackWithMinion(simulator.playerSide[1], null);
            // Felfin Navigator gives the other Murlocs +1/+1; Withered Spearhide gives a Blood Gem.
            Assert.Equal((buffs, 6 + buffs), (simulator.playerSide[2].attack(), simulator.playerSide[2].health()));
            Assert.Equal(bloodGems, simulator.playerHand.OfType<BloodGem>().Count());
        }

        [Fact]
        public void StoneshellGuardianCopiesTheRallyBesideIt()
        {
            var player = Side(Stats("BG33_HERO_000_Buddy", 3, 3), Stats(Greenskeeper, 0, 9), Stats("BG21_009", 0, 6), Stats("BG_BT_010", 4, 4));
            var simulator = new Simulator(player, Side(Stats(Plain, 0, 30)));
            // Start of combat runs before the attack so that the first minion's effect is in place
            // when the rally fires.
            simulator.StartOfCombat();
            simulator.AttackWithMinion(simulator.playerSide[0], null);
            // Index 2 starts at 0 attack, so an attack of 1 means exactly one buff landed.
            Assert.Equal(1, simulator.playerSide[2].attack());
        }

        [Fact]
        public void AnUnsupportedBattlecryReachesTheCaller()
        {
            var player = Side(Stats(Greenskeeper, 5, 9), Stats("BG20_202", 0, 3));
            // A single simulation run is enough to show the exception escapes Simulate to the
            // caller.
            Assert.Throws<UnsupportedInteractionException>(() => Simulator.Simulate(player, Side(Stats(Plain, 0, 30)), 1));
        }

        [Fact]
        public void ABloodGemCastFromHandBuffsAndTheQuilboarReact()
        {
            var player = Side(Stats("BG20_207", 3, 4), Stats("BG29_160", 3, 3), Stats("BG25_039", 2, 5));
            // Each Cast empties its slot in the hand, so index 0 always holds the next gem. The
            // empty-hand check at the end relies on this.
            player.hand.AddRange(Enumerable.Repeat(BloodGem.CardId, 3));
            var simulator = new Simulator(player, Side(Stats(Plain, 0, 30)));
            var (duo, buffoon, pufferquil) = (simulator.playerSide[0], simulator.playerSide[1], simulator.playerSide[2]);
            // Dynamic Duo gains +1/+1 from a gem on another Quilboar, not from one on itself.
            ((SpellCardEntity)simulator.playerHand[0]).Cast(buffoon);
            // The buffoon goes from 3/3 to 4/4, and the duo from 3/4 to 4/5.
            Assert.Equal(((4, 4), (4, 5)), ((buffoon.attack(), buffoon.health()), (duo.attack(), duo.health())));
            ((SpellCardEntity)simulator.playerHand[0]).Cast(duo);
            Assert.Equal((5, 6), (duo.attack(), duo.health()));
            // Pufferquil becomes Venomous when a spell targets it.
            ((SpellCardEntity)simulator.playerHand[0]).Cast(pufferquil);
            // Pufferquil goes from 2/5 to 3/6. The duo rises from 5 to 6 attack because the gem
            // landed on another Quilboar.
            Assert.Equal((true, 3, 6, 6), (pufferquil.venomous, pufferquil.attack(), pufferquil.health(), duo.attack()));
            Assert.Empty(simulator.playerHand);
        }
    }
}
