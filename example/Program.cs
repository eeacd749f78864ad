/*
 * Each MinionData copies stats and keywords from the card database; Simulate then builds a fresh
 * Simulator from these same boards for every combat and tallies the signed outcomes.
 */
using System;
using BobsBuddy.BoardStates;
using BobsBuddy.Simulation;

// The caller's part: two boards built from card ids, 1000 combats, the odds.
var player = new BoardState { tier = 4, turn = 8, heroPower = "BG20_HERO_666p" };
player.minions.Add(new MinionData("BGS_025"));
player.minions.Add(new MinionData("BG_BT_010"));
player.minions.Add(new MinionData("BG34_Giant_041"));
player.minions.Add(new MinionData("GVG_021", golden: true));

var opponent = new BoardState { tier = 5 };
// The initializer runs after the constructor, so this Divine Shield replaces whatever the card
// gave.
opponent.minions.Add(new MinionData("BGS_067") { div = true });
opponent.minions.Add(new MinionData("BG27_509"));
opponent.minions.Add(new MinionData("EX1_185"));
opponent.trinkets.Add("BG30_MagicItem_997");

var result = Simulator.Simulate(player, opponent, 1000);
Console.WriteLine($"{result.simCount} combats: win {result.winRate:P1}, tie {result.tieRate:P1}, loss {result.lossRate:P1}, average damage {result.avDamage:F2}");
