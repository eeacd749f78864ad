using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BobsBuddy.BoardStates;
using BobsBuddy.HeroPowers;
using BobsBuddy.Quests;
using BobsBuddy.Trinkets;
using BobsBuddy.Utils;

namespace BobsBuddy.Simulation
{
    /// <summary>
    /// One combat between the player's and the opponent's boards; Simulate runs many and gives the
    /// odds. Its boards, hands and the trace of its random picks can be read after Run.
    /// </summary>
    public class Simulator
    {
        /// <summary>
        /// The card classes by their CardId. Diablo's hero power has no CardId of its own.
        /// </summary>
        private static readonly Dictionary<string, Type> cardTypes = typeof(Simulator).Assembly.GetTypes()
            .Select(x => (type: x, field: x.GetField("CardId", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)))
            .Where(x => x.type.IsSubclassOf(typeof(Entity)) && x.field != null)
            .Select(x => KeyValuePair.Create((string)x.field.GetValue(null), x.type))
            .Append(KeyValuePair.Create("BG20_HERO_666p", typeof(DiabloHeroPower)))
            .ToDictionary();

        public BoardState PlayerInput;
        public BoardState OpponentInput;
        public List<Minion> playerSide = new List<Minion>();
        public List<Minion> opponentSide = new List<Minion>();
        public List<CardEntity> playerHand = new List<CardEntity>();
        public List<CardEntity> opponentHand = new List<CardEntity>();
        /// <summary>
        /// Each side's hero power, trinkets and quest rewards, in that order.
        /// </summary>
        public List<Entity> playerEntities = new List<Entity>();
        public List<Entity> opponentEntities = new List<Entity>();
        public int Turn;
        public int playerTier;
        public int opponentTier;
        public List<int> trace = new List<int>();
        public int traceIndex;
        public bool displayingTrace;
        private List<Minion> afterTriggerList = new List<Minion>();

        /// <summary>
        /// With a trace that an earlier run of the same boards recorded, the combat replays its
        /// picks from it.
        /// </summary>
        public Simulator(BoardState player, BoardState opponent, List<int> replayTrace = null)
        {
            PlayerInput = player;
            OpponentInput = opponent;
            Turn = player.turn;
            playerTier = player.tier;
            opponentTier = opponent.tier;
            if (replayTrace != null)
            {
                trace = replayTrace;
                displayingTrace = true;
            }
            SetUpSide(player, true);
            SetUpSide(opponent, false);
            UpdateAuras();
        }

        private void SetUpSide(BoardState input, bool player)
        {
            (player ? playerSide : opponentSide).AddRange(input.minions.Select(x => CreateMinion(x, player)));
            (player ? playerHand : opponentHand).AddRange(input.hand.Select(x => x == BloodGem.CardId
                ? new BloodGem(null, this) { controlledByPlayer = player }
                : (CardEntity)new MinionCardEntity(new MinionData(x), null, this) { controlledByPlayer = player }));
            var entities = player ? playerEntities : opponentEntities;
            if (input.heroPower != null)
            {
                entities.Add(CreateEntity(input.heroPower, typeof(HeroPower), this, player, input.heroPowerData));
            }
            entities.AddRange(input.trinkets.Select(x => CreateEntity(x, typeof(Trinket), this, player)));
            entities.AddRange(input.questRewards.Select(x => CreateEntity(x, typeof(QuestReward), this, player)));
        }

        private static Entity CreateEntity(string cardId, Type plainType, params object[] arguments)
        {
            return (Entity)Activator.CreateInstance(cardTypes.GetValueOrDefault(cardId, plainType), arguments.Prepend(cardId).ToArray());
        }

        /// <summary>
        /// The card class whose CardId matches, else a plain Minion with the card's data.
        /// </summary>
        private Minion CreateMinion(MinionData data, bool player)
        {
            var type = cardTypes.GetValueOrDefault(data.cardId, typeof(Minion));
            var minion = (Minion)(type.GetConstructor(Type.EmptyTypes) != null
                ? Activator.CreateInstance(type)
                : Activator.CreateInstance(type, data.cardId, player, this));
            minion.Setup(data, player, this);
            return minion;
        }

        /// <summary>
        /// The side's hero power, trinkets and quest rewards, and its living minions.
        /// </summary>
        public IEnumerable<Entity> EntitiesOf(bool player)
        {
            return (player ? playerEntities : opponentEntities).Concat((player ? playerSide : opponentSide).Where(x => x.IsAlive()));
        }

        /// <summary>
        /// Runs N combats of the two boards and gives the odds; avDamage is the damage the player
        /// dealt (positive) or took (negative), averaged over all combats.
        /// </summary>
        public static Result Simulate(BoardState player, BoardState opponent, int count)
        {
            var outcomes = Enumerable.Range(0, count).Select(_ => new Simulator(player, opponent).Run()).ToList();
            return new Result(count, outcomes.Count(x => x > 0) / (double)count, outcomes.Count(x => x == 0) / (double)count,
                outcomes.Count(x => x < 0) / (double)count, outcomes.Average());
        }

        /// <summary>
        /// Fights the combat to its end. Returns the damage the player deals (positive) or takes
        /// (negative); 0 is a tie.
        /// </summary>
        public int Run()
        {
            StartOfCombat();
            var playerAttacks = playerSide.Count > opponentSide.Count || (playerSide.Count == opponentSide.Count && Random.Shared.Next(2) == 0);
            var nextAttacker = new int[2];
            while (playerSide.Any() && opponentSide.Any())
            {
                var side = playerAttacks ? playerSide : opponentSide;
                var sideIndex = playerAttacks ? 0 : 1;
                var attacker = Enumerable.Range(0, side.Count).Select(i => side[(nextAttacker[sideIndex] + i) % side.Count]).FirstOrDefault(x => x.attack() > 0);
                if (attacker != null)
                {
                    var leftOfAttacker = side.Take(side.IndexOf(attacker)).ToList();
                    for (int i = 0; i < (attacker.windfury ? 2 : 1) && attacker.IsAlive(); i++)
                    {
                        AttackWithMinion(attacker, null);
                    }
                    // The next attacker is the one to its right, or the one now in its place.
                    nextAttacker[sideIndex] = attacker.IsAlive() ? side.IndexOf(attacker) + 1 : leftOfAttacker.Count(side.Contains);
                    foreach (var step in EntitiesOf(true).Concat(EntitiesOf(false)).OfType<IOnAfterAttackStep>().ToList())
                    {
                        step.OnAfterAttackStep();
                    }
                    ResolveAllDeathsAndTriggers(true);
                }
                else if (!(playerAttacks ? opponentSide : playerSide).Any(x => x.attack() > 0))
                {
                    break;
                }
                playerAttacks = !playerAttacks;
            }

            if (playerSide.Any() == opponentSide.Any())
            {
                return 0;
            }
            var damage = playerSide.Any() ? playerTier + playerSide.Sum(x => x.tier) : opponentTier + opponentSide.Sum(x => x.tier);
            return playerSide.Any() ? damage : -damage;
        }

        /// <summary>
        /// OnCombatStartSetup of every IOnStartOfCombat entity, then their actions: hero powers,
        /// trinkets, quest rewards, then minions left to right. Deaths resolve after.
        /// </summary>
        public void StartOfCombat()
        {
            var startOfCombat = playerEntities.Concat(opponentEntities).OrderBy(x => x is HeroPower ? 0 : x is Trinket ? 1 : 2)
                .Concat(playerSide).Concat(opponentSide).OfType<IOnStartOfCombat>().ToList();
            startOfCombat.ForEach(x => x.OnCombatStartSetup());
            startOfCombat.ForEach(x => x.OnStartOfCombat()?.Invoke());
            ResolveAllDeathsAndTriggers(true);
        }

        /// <summary>
        /// The attacker attacks the target, or with none a random living enemy with Taunt if there
        /// is one, else any. Hooks run in order, then both hit each other at once.
        /// </summary>
        public void AttackWithMinion(Minion attacker, Minion target)
        {
            var enemies = attacker.opposingSide.Where(x => x.IsAlive()).ToList();
            var taunts = enemies.Where(x => x.taunt).ToList();
            if (target == null && !(taunts.Any() ? taunts : enemies).TryGetRandom(out target))
            {
                return;
            }
            attacker.isAttacker = true;
            attacker.OnAttack(target)?.Invoke();
            foreach (var friend in attacker.friendlySide.Where(x => x.IsAlive()).OfType<IOnFriendlyMinionIsAttacking>().ToList())
            {
                friend.OnFriendlyMinionIsAttacking(attacker, target)?.Invoke();
            }
            foreach (var rally in attacker.GetTriggers<IOnRally>())
            {
                rally.OnRally(attacker.golden, attacker)?.Invoke(attacker);
            }
            foreach (var rally in attacker.AdditionalRallies.ToList())
            {
                rally(attacker);
            }
            target.OnIsAttacked(attacker)?.Invoke();
            foreach (var friend in target.friendlySide.Where(x => x.IsAlive()).OfType<IOnFriendlyMinionIsAttacked>().ToList())
            {
                friend.OnFriendlyMinionIsAttacked(target, attacker)?.Invoke();
            }
            if (attacker.IsAlive() && target.IsAlive())
            {
                ProcessDamage(new[] { new Damage(attacker.attack(), target, attacker), new Damage(target.attack(), attacker, target) });
            }
            target.OnWasAttacked()?.Invoke();
            attacker.isAttacker = false;
            ResolveAllDeathsAndTriggers(true);
        }

        public void ProcessDamage(int amount, Minion target, Minion source)
        {
            ProcessDamage(new[] { new Damage(amount, target, source) });
        }

        /// <summary>
        /// Deals a batch of damage at once, then runs the hooks: shields lost, damage taken, kills
        /// and overkill. A Divine Shield takes one hit; Poisonous destroys what it damages, and so
        /// does Venomous, once.
        /// </summary>
        public void ProcessDamage(IEnumerable<Damage> damages)
        {
            var shieldsLost = new List<Minion>();
            var dealt = new List<(Damage damage, int healthBefore)>();
            foreach (var damage in damages.Where(x => x.amount > 0 && x.target.IsAlive()).ToList())
            {
                if (damage.target.div)
                {
                    damage.target.div = false;
                    shieldsLost.Add(damage.target);
                    continue;
                }
                dealt.Add((damage, damage.target.health()));
                damage.target.damageTaken += damage.amount;
                if (damage.source.poisonous || damage.source.venomous)
                {
                    damage.target.destroyed = true;
                    damage.source.venomous = false;
                }
            }
            foreach (var lost in shieldsLost)
            {
                foreach (var friend in lost.friendlySide.Where(x => x.IsAlive()).ToList())
                {
                    friend.FriendlyMinionLostDiv(lost);
                    friend.OnFriendlyMinionLostDiv(lost)?.Invoke();
                }
            }
            foreach (var (damage, healthBefore) in dealt)
            {
                (damage.target as IOnTakeDamage)?.OnTakeDamage(damage.amount)?.Invoke();
                if (healthBefore > 0 && damage.target.IsDead())
                {
                    var killer = damage.source;
                    killer.KilledMinion(damage.target);
                    foreach (var friend in killer.friendlySide.Where(x => x.IsAlive()).OfType<IOnFriendlyMinionKilledEnemy>().ToList())
                    {
                        friend.OnFriendlyMinionKilledEnemy(killer, damage.target)?.Invoke();
                    }
                    if (damage.amount > healthBefore)
                    {
                        killer.OnOverkill(damage.target, damage.amount - healthBefore)?.Invoke();
                    }
                }
            }
        }

        public void Destroy(Minion target, Minion source)
        {
            target.destroyed = true;
        }

        /// <summary>
        /// Summons at the index of the side; returns the minion summoned, or none when the side
        /// holds 7 living minions. Every friendly minion, the summoned one included, is told.
        /// </summary>
        public List<Minion> TrySummonMinion(Summon summon, List<Minion> side, int index, Entity source = null)
        {
            if (side.Count(x => x.IsAlive()) >= 7)
            {
                return new List<Minion>();
            }
            var minion = CreateMinion(new MinionData(summon.cardId, summon.golden), side == playerSide);
            side.Insert(index, minion);
            UpdateAuras();
            foreach (var friend in side.Where(x => x.IsAlive()).ToList())
            {
                friend.FriendlyMinionSummoned(minion);
                (friend as IOnFriendlyMinionSummoned)?.OnFriendlyMinionSummoned(minion, source)?.Invoke();
            }
            return new List<Minion> { minion };
        }

        public List<Minion> TrySummonMinion(string cardId, List<Minion> side, int index, Entity source = null)
        {
            return TrySummonMinion(new Summon(cardId), side, index, source);
        }

        public void AddToAfterTriggerList(Minion minion)
        {
            afterTriggerList.Add(minion);
        }

        /// <summary>
        /// Until nothing more dies: each dead minion's living friends are told, Avenge counts it,
        /// its deathrattles run in its place, and it leaves the board. Then, when asked, the
        /// after-trigger pass.
        /// </summary>
        public void ResolveAllDeathsAndTriggers(bool runAfterTriggers)
        {
            List<Minion> dead;
            while ((dead = playerSide.Concat(opponentSide).Where(x => x.IsDead()).ToList()).Any())
            {
                foreach (var minion in dead)
                {
                    var left = minion.GetLeftNeighbor();
                    var right = minion.GetRightNeighbor();
                    foreach (var friend in minion.friendlySide.Where(x => x.IsAlive()).OfType<IOnFriendlyMinionDied>().ToList())
                    {
                        friend.OnFriendlyMinionDied(minion, left, right)?.Invoke();
                    }
                    foreach (var avenge in EntitiesOf(minion.controlledByPlayer).OfType<IAvenge>().ToList())
                    {
                        if (++avenge.AvengeCounter >= avenge.AvengeRequirement)
                        {
                            avenge.AvengeCounter = 0;
                            avenge.OnAvenge()?.Invoke();
                        }
                    }
                    minion.RunDeathrattles();
                    minion.friendlySide.Remove(minion);
                }
                UpdateAuras();
            }
            if (runAfterTriggers)
            {
                var afterTriggers = afterTriggerList.ToList();
                afterTriggerList.Clear();
                afterTriggers.ForEach(x => x.AfterTriggers());
            }
        }

        /// <summary>
        /// Works out the auras of the old cards again for the boards as they stand. Where a
        /// minion's health aura shrinks, its current Health drops only as far as the new maximum.
        /// </summary>
        private void UpdateAuras()
        {
            foreach (var side in new[] { playerSide, opponentSide })
            {
                var living = side.Where(x => x.IsAlive()).ToList();
                var lastHealth = side.ToDictionary(x => x, x => x.passiveHealth);
                side.ForEach(x => x.passiveAttack = x.passiveHealth = 0);
                foreach (var source in living)
                {
                    foreach (var minion in living.Where(x => x != source))
                    {
                        source.MyPassive(minion, false);
                        source.PassiveAttackTo(minion, false);
                        source.PassiveHealthTo(minion, false);
                    }
                }
                side.ForEach(x => x.damageTaken = Math.Max(0, x.damageTaken - Math.Max(0, lastHealth[x] - x.passiveHealth)));
            }
        }

        public int getRandomNumber(int min, int max)
        {
            return Random.Shared.Next(min, max);
        }
    }
}
