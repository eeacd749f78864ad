/*
 * Checks combat rules through the Simulator in two ways. Simulate plays many combats between two
 * board states and reports rates and average hero damage. A Simulator built on the boards is
 * instead stepped by hand with AttackWithMinion, or played once with Run, so single minions can be
 * inspected afterwards. Boards.Side and Boards.Stats build each side, mostly from the plain pool
 * minion.
 */
using System.Linq;
using BobsBuddy.BoardStates;
using BobsBuddy.Simulation;
using Xunit;
using static BobsBuddy.Tests.Boards;

namespace BobsBuddy.Tests
{
    public class CombatTests
    {
        [Fact]
        public void CombatsGiveTheOddsAndTheHeroDamage()
        {
            var win = Simulator.Simulate(Side(Stats(Plain, 10, 10)), Side(Stats(Plain, 1, 1)), 50);
            // All 50 runs end the same way, so every rate is exactly 0 or 1, and a win gives a
            // positive average damage.
            Assert.Equal((50, 1.0, 0.0, 0.0, 2.0), (win.simCount, win.winRate, win.tieRate, win.lossRate, win.avDamage));

            var opponent = Side(Stats(Plain, 10, 10));
            opponent.tier = 3;
            // With the opponent at tier 3 the loss costs 4, against 2 for the win above at the
            // default tier; damage taken in a loss is counted negative.
            var loss = Simulator.Simulate(Side(Stats(Plain, 1, 1)), opponent, 50);
            Assert.Equal((1.0, -4.0), (loss.lossRate, loss.avDamage));

            var shielded = Stats(Plain, 1, 1);
            shielded.div = true;
            // The Divine Shield takes the enemy's 1 damage, so the shielded 1/1 survives the trade
            // and wins; without it, equal 1/1s kill each other and the combat is a tie.
            Assert.Equal(1.0, Simulator.Simulate(Side(shielded), Side(Stats(Plain, 1, 1)), 50).winRate);
            Assert.Equal(1.0, Simulator.Simulate(Side(Stats(Plain, 1, 1)), Side(Stats(Plain, 1, 1)), 50).tieRate);
            // Minions with 0 Attack can never deal damage, so the combat ends tied with both still
            // alive.
            Assert.Equal(1.0, Simulator.Simulate(Side(Stats(Plain, 0, 1)), Side(Stats(Plain, 0, 1)), 50).tieRate);
        }

        [Fact]
        public void TheSideWithMoreMinionsAttacksFirst()
        {
            // Attacking first, the 1/1 trades with the enemy and the 0/1 is left; attacking second,
            // the enemy would hit the 0/1 half the time and leave a tie.
            var result = Simulator.Simulate(Side(Stats(Plain, 1, 1), Stats(Plain, 0, 1)), Side(Stats(Plain, 1, 1)), 50);
            Assert.Equal(1.0, result.winRate);
        }

        [Fact]
        public void AttackersTakeTurnsLeftToRight()
        {
            // The 0/2 takes the first hit from the left minion and the second, the kill, from The
            // Boogeymonster, which grows by it.
            var simulator = new Simulator(Side(Stats(Plain, 1, 5), Stats("OG_300", 1, 5)), Side(Stats(Plain, 0, 2)));
            simulator.Run();
            // Its Attack going from 1 to 3 shows that the kill, and so the growth, was its own.
            Assert.Equal(3, simulator.playerSide[1].attack());
        }

        [Fact]
        public void TauntIsAttackedBeforeAnyOtherMinion()
        {
            var taunt = Stats(Plain, 0, 5);
            taunt.taunt = true;
            var simulator = new Simulator(Side(Stats(Plain, 1, 10)), Side(Stats(Plain, 0, 5), taunt));
            // Attacking with a null target lets the simulator choose; all four hits of 1 land on
            // the Taunt, taking it from 5 to 1 while the first minion stays at 5.
            for (int i = 0; i < 4; i++)
            {
                simulator.AttackWithMinion(simulator.playerSide[0], null);
            }
            Assert.Equal(new[] { 5, 1 }, simulator.opponentSide.Select(x => x.health()));
        }

        [Fact]
        public void WindfuryAttacksTwiceAndPoisonousDestroys()
        {
            // Only a second attack in the same step kills both 5/5s before one of them hits back.
            var attacker = Stats(Plain, 1, 11);
            attacker.windfury = true;
            attacker.poisonous = true;
            var player = Side(attacker, Stats(Plain, 0, 1), Stats(Plain, 0, 1));
            // A win in all 30 runs shows that the result does not depend on which 5/5 is picked at
            // random.
            var result = Simulator.Simulate(player, Side(Stats(Plain, 5, 5), Stats(Plain, 5, 5)), 30);
            Assert.Equal((1.0, 4.0), (result.winRate, result.avDamage));
        }

        [Fact]
        public void VenomousDestroysOnceAndIsGone()
        {
            var attacker = Stats(Plain, 1, 20);
            attacker.venomous = true;
            var simulator = new Simulator(Side(attacker), Side(Stats(Plain, 0, 5), Stats(Plain, 0, 5)));
            var venomous = simulator.playerSide[0];
            simulator.AttackWithMinion(venomous, simulator.opponentSide[0]);
            // The first attack destroys its target and uses up Venomous. The same index now points
            // at the remaining 0/5, so the second attack deals only its 1 Attack and leaves it at
            // 4.
            simulator.AttackWithMinion(venomous, simulator.opponentSide[0]);
            Assert.Equal((false, 1, 4), (venomous.venomous, simulator.opponentSide.Count, simulator.opponentSide[0].health()));
        }
    }
}
