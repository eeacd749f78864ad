using System.Linq;
using BobsBuddy.Simulation;
using Xunit;
using static BobsBuddy.Tests.Boards;

namespace BobsBuddy.Tests
{
    public class AttackAndDamageTests
    {
        [Fact]
        public void AttacksRunTheAttackReactionsInOrder()
        {
            var simulator = new Simulator(
                Side(Stats("BG23_362", 1, 20), Stats("BG21_012", 0, 5), Stats("BG29_816", 0, 5)),
                Side(Stats("BGS_111", 4, 4), Stats("BGS_201", 0, 30), Stats(Plain, 0, 20)));
            var atramedes = simulator.playerSide[0];
            var (champion, ritualist, plain) = (simulator.opponentSide[0], simulator.opponentSide[1], simulator.opponentSide[2]);
            simulator.AttackWithMinion(atramedes, ritualist);
            // Atramedes: 3 to the target and its neighbours; Prestor's Pyrospawn: 3 more to the
            // target; Roaring Rallier: +3/+1 to the attacking Dragon, which then hits for 4.
            Assert.Equal((4, 21, 20), (atramedes.attack(), atramedes.health(), ritualist.health()));
            // Tormented Ritualist: its neighbours +1/+1; Champion of Y'Shaarj: +1/+2 as a Taunt is
            // attacked.
            Assert.Equal((6, 4, 1, 18), (champion.attack(), champion.health(), plain.attack(), plain.health()));

            simulator = new Simulator(Side(Stats("BGS_045", 2, 10), Stats(Plain, 0, 10)), Side(Stats("BG24_001", 0, 20), Stats("BGS_060", 1, 50)));
            var glyph = simulator.playerSide[0];
            simulator.AttackWithMinion(glyph, simulator.opponentSide[0]);
            // Glyph Guardian doubles its Attack; Granite Guardian sets the attacker's Health to 1.
            Assert.Equal((4, 1, 16), (glyph.attack(), glyph.health(), simulator.opponentSide[0].health()));
            // Yo-Ho-Ogre survives the attack and attacks back.
            simulator.AttackWithMinion(glyph, simulator.opponentSide[1]);
            Assert.Equal(new[] { 9 }, simulator.playerSide.Select(x => x.health()));
        }

        [Fact]
        public void DamageRunsTheDamageReactions()
        {
            var simulator = new Simulator(
                Side(Stats("BG_TID_713", 4, 5), Stats("BG_TID_713", 4, 5), Stats("BG29_610", 4, 20), Stats("BG29_821", 3, 20)),
                Side(Stats(Plain, 0, 20)));
            var (bubblette, matriarch, aranasi) = (simulator.playerSide[1], simulator.playerSide[2], simulator.playerSide[3]);
            var enemy = simulator.opponentSide[0];
            simulator.ProcessDamage(new[] { new Damage(1, simulator.playerSide[0], enemy), new Damage(2, bubblette, enemy), new Damage(1, aranasi, enemy) });
            for (int i = 0; i < 4; i++)
            {
                simulator.ProcessDamage(1, matriarch, enemy);
            }
            simulator.ResolveAllDeathsAndTriggers(true);
            // Bubblette dies on exactly 1 damage; Crafty Aranasi deals 5 to an enemy; Marine
            // Matriarch gives a spell three times in a combat.
            Assert.Equal(new[] { bubblette, matriarch, aranasi }, simulator.playerSide);
            Assert.Equal(15, enemy.health());
            Assert.Equal(3, simulator.playerHand.OfType<SpellCardEntity>().Count());
        }

        [Fact]
        public void KillsAndOverkillRunTheirReactions()
        {
            var simulator = new Simulator(
                Side(Stats("BGS_032", 5, 10), Stats("BGS_035", 1, 2), Stats("OG_300", 6, 20), Stats("BGS_080", 6, 20), Stats("BGS_060", 0, 10)),
                Side(Stats(Plain, 0, 10), Stats(Plain, 0, 1), Stats(Plain, 0, 1), Stats(Plain, 1, 1), Stats(Plain, 0, 1)));
            var (herald, waxrider, boogeymonster, seabreaker, ogre) = (simulator.playerSide[0], simulator.playerSide[1], simulator.playerSide[2], simulator.playerSide[3], simulator.playerSide[4]);
            var enemies = simulator.opponentSide.ToList();
            // Herald of Flame overkills: 3 to the left-most enemy. Waxrider Togwaggle: a Dragon
            // killed.
            simulator.AttackWithMinion(herald, enemies[1]);
            Assert.Equal((7, 3, 4), (enemies[0].health(), waxrider.attack(), waxrider.health()));
            // The Boogeymonster grows on its own attack's kill, not on a kill while defending.
            simulator.AttackWithMinion(boogeymonster, enemies[2]);
            simulator.AttackWithMinion(enemies[3], boogeymonster);
            Assert.Equal((8, 21), (boogeymonster.attack(), boogeymonster.health()));
            // Seabreaker Goliath overkills: the other Pirates +2/+2.
            simulator.AttackWithMinion(seabreaker, enemies[4]);
            Assert.Equal((2, 12, 6), (ogre.attack(), ogre.health(), seabreaker.attack()));
        }

        [Fact]
        public void LostDivineShieldsRunTheirReactions()
        {
            var player = Side(Stats("BGS_068", 8, 4), Stats("BGS_067", 3, 6), Stats("BG24_008", 3, 3));
            player.hand.Add(Plain);
            var simulator = new Simulator(player, Side(Stats(Plain, 0, 20)));
            var (mackerel, enforcer, copter) = (simulator.playerSide[0], simulator.playerSide[1], simulator.playerSide[2]);
            // Holy Mackerel is not re-armed by its own shield, but by another's, in the after-trigger
            // pass.
            simulator.ProcessDamage(1, mackerel, simulator.opponentSide[0]);
            simulator.ResolveAllDeathsAndTriggers(true);
            Assert.False(mackerel.div);
            simulator.ProcessDamage(1, copter, simulator.opponentSide[0]);
            simulator.ResolveAllDeathsAndTriggers(true);
            Assert.Equal((true, false, 4), (mackerel.div, copter.div, mackerel.health()));
            // Drakonid Enforcer: +2/+2 a shield; Cogwork Copter: +1/+1 to a minion card in hand.
            Assert.Equal((7, 10), (enforcer.attack(), enforcer.health()));
            var card = ((MinionCardEntity)simulator.playerHand[0]).Data;
            Assert.Equal((3, 5), (card.attack, card.health));
        }

        [Fact]
        public void AnAttackBuffToHunterOfGatherersGivesHealthToAll()
        {
            var simulator = new Simulator(Side(Stats("BG25_027", 2, 4), Stats(Plain, 1, 3)), Side(Stats(Plain, 0, 20)));
            var (hunter, plain) = (simulator.playerSide[0], simulator.playerSide[1]);
            hunter.IncreaseStats(0, 1);
            plain.IncreaseStats(1, 0);
            hunter.IncreaseStats(1, 0);
            Assert.Equal((3, 6, 2, 4), (hunter.attack(), hunter.health(), plain.attack(), plain.health()));
        }
    }
}
