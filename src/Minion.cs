using System;
using System.Collections.Generic;
using System.Linq;
using BobsBuddy.BoardStates;
using BobsBuddy.Simulation;
using BobsBuddy.Utils;
using HearthDb.Enums;

namespace BobsBuddy
{
    /// <summary>
    /// A minion on a board in combat. The card classes override its hooks; the Simulator calls
    /// them. Health is baseHealth plus auras less the damage taken, so a removed health aura lowers
    /// current Health only where it is above the new maximum.
    /// </summary>
    public class Minion : Entity
    {
        public int baseAttack;
        public int baseHealth;
        public int vanillaAttack;
        public int vanillaHealth;
        public int passiveAttack;
        public int passiveHealth;
        public int damageTaken;
        public int tier;
        public bool golden;
        public bool taunt;
        public bool div;
        public bool poisonous;
        public bool venomous;
        public bool windfury;
        public bool destroyed;
        public bool isAttacker;
        public Race PrimaryRace;
        public Race SecondaryRace;
        public List<Action<Minion>> AdditionalDeathrattles = new List<Action<Minion>>();
        public List<Action<Minion>> AdditionalRallies = new List<Action<Minion>>();

        public int AvengeCounter { get; set; }

        /// <summary>
        /// The old cards have no constructor; the Simulator sets them up after making them.
        /// </summary>
        public Minion()
        {
        }

        public Minion(string cardId, bool controlledByPlayer, Simulator simulator) : base(cardId, simulator, controlledByPlayer)
        {
        }

        /// <summary>
        /// Takes stats and keywords from the data, and tier and tribes from the card.
        /// </summary>
        public void Setup(MinionData data, bool controlledByPlayer, Simulator simulator)
        {
            var card = HearthDb.Cards.All[data.cardId];
            cardID = data.cardId;
            this.controlledByPlayer = controlledByPlayer;
            this.simulator = simulator;
            vanillaAttack = card.Attack;
            vanillaHealth = card.Health;
            tier = card.Entity.GetTag(GameTag.TECH_LEVEL);
            PrimaryRace = card.Race;
            SecondaryRace = card.SecondaryRace;
            baseAttack = data.attack;
            baseHealth = data.health;
            golden = data.golden;
            taunt = data.taunt;
            div = data.div;
            poisonous = data.poisonous;
            venomous = data.venomous;
            windfury = data.windfury;
        }

        public int attack()
        {
            return baseAttack + passiveAttack + simulator.EntitiesOf(controlledByPlayer).OfType<IPassiveAttackBonus>().Sum(x => x.PassiveAttackBonusFor(this));
        }

        public int health()
        {
            return baseHealth + passiveHealth - damageTaken;
        }

        public bool IsDead()
        {
            return destroyed || health() <= 0;
        }

        public bool IsAlive()
        {
            return !IsDead();
        }

        public int DoubleIfGolden(int value)
        {
            return golden ? value * 2 : value;
        }

        public int FindMyID()
        {
            return friendlySide.IndexOf(this);
        }

        public Minion GetLeftNeighbor()
        {
            return friendlySide.Take(FindMyID()).LastOrDefault(x => x.IsAlive());
        }

        public Minion GetRightNeighbor()
        {
            return friendlySide.Skip(FindMyID() + 1).FirstOrDefault(x => x.IsAlive());
        }

        private bool HasRace(Race race)
        {
            return new[] { PrimaryRace, SecondaryRace }.Any(x => x == race || x == Race.ALL);
        }

        public bool IsBeast() => HasRace(Race.BEAST);

        public bool IsDemon() => HasRace(Race.DEMON);

        public bool IsDragon() => HasRace(Race.DRAGON);

        public bool IsMech() => HasRace(Race.MECHANICAL);

        public bool IsMurloc() => HasRace(Race.MURLOC);

        public bool IsPirate() => HasRace(Race.PIRATE);

        public bool IsQuillboar() => HasRace(Race.QUILBOAR);

        public bool IsUndead() => HasRace(Race.UNDEAD);

        public void IncreaseStats(int value)
        {
            IncreaseStats(value, value);
        }

        /// <summary>
        /// A lasting buff; every living friendly IOnFriendlyMinionBuffed is told of it.
        /// </summary>
        public void IncreaseStats(int attackChange, int healthChange)
        {
            baseAttack += attackChange;
            baseHealth += healthChange;
            foreach (var friend in friendlySide.Where(x => x.IsAlive()).OfType<IOnFriendlyMinionBuffed>().ToList())
            {
                friend.OnFriendlyMinionBuffed(this, attackChange, healthChange)?.Invoke();
            }
        }

        public void PermanentAttackHealthBuff(int attackChange, int healthChange)
        {
            IncreaseStats(attackChange, healthChange);
        }

        /// <summary>
        /// Sets current Attack and Health; a stat given as null (default) stays as it is.
        /// </summary>
        public void SetStats(int? attack, int? health)
        {
            if (attack.HasValue)
            {
                baseAttack += attack.Value - this.attack();
            }
            if (health.HasValue)
            {
                baseHealth += health.Value - this.health();
            }
        }

        public void ReceivePassiveAttackChange(int amount, bool isUndo)
        {
            passiveAttack += isUndo ? -amount : amount;
        }

        public void ReceivePassiveHealthChange(int amount, Minion source, bool isUndo)
        {
            passiveHealth += isUndo ? -amount : amount;
        }

        /// <summary>
        /// The auras of the old cards: the Simulator calls these for each other living friendly
        /// minion whenever the board changes.
        /// </summary>
        public virtual void MyPassive(Minion affecting, bool isUndoing)
        {
        }

        public virtual void PassiveAttackTo(Minion applyTo, bool isUndo)
        {
        }

        public virtual void PassiveHealthTo(Minion applyTo, bool isUndo)
        {
        }

        public virtual void Deathrattle()
        {
        }

        public virtual Action<Minion> GetDeathrattle()
        {
            return null;
        }

        public bool HasDeathrattle()
        {
            return GetType().GetMethod(nameof(Deathrattle), Type.EmptyTypes).DeclaringType != typeof(Minion) || GetDeathrattle() != null || AdditionalDeathrattles.Any();
        }

        /// <summary>
        /// The old Deathrattle(), then GetDeathrattle(), then each gained deathrattle. A dead minion
        /// still stands in its place while they run, so what it summons takes that place.
        /// </summary>
        public void RunDeathrattles()
        {
            Deathrattle();
            GetDeathrattle()?.Invoke(this);
            foreach (var deathrattle in AdditionalDeathrattles.ToList())
            {
                deathrattle(this);
            }
        }

        public bool HasRally()
        {
            return GetTriggers<IOnRally>().Any() || AdditionalRallies.Any();
        }

        public IEnumerable<T> GetTriggers<T>()
        {
            return new[] { this }.OfType<T>();
        }

        public virtual void FriendlyMinionSummoned(Minion summoned)
        {
        }

        public virtual void FriendlyMinionLostDiv(Minion lost)
        {
        }

        public virtual Action OnFriendlyMinionLostDiv(Minion lost)
        {
            return null;
        }

        public virtual void AfterTriggers()
        {
        }

        public virtual void KilledMinion(Minion killed)
        {
        }

        public virtual Action OnAttack(Minion target)
        {
            return null;
        }

        public virtual Action OnIsAttacked(Minion attacker)
        {
            return null;
        }

        public virtual Action OnWasAttacked()
        {
            return null;
        }

        public virtual Action OnOverkill(Minion killed, int overkillDamage)
        {
            return null;
        }

        /// <summary>
        /// Summons to the right of this minion, or to its left; for a dead minion both are its
        /// place.
        /// </summary>
        public List<Minion> TrySummonMinion(Summon summon, bool toTheLeft)
        {
            return simulator.TrySummonMinion(summon, friendlySide, FindMyID() + (toTheLeft ? 0 : 1), this);
        }

        public List<Minion> TrySummonMinions(params Summon[] summons)
        {
            var summoned = new List<Minion>();
            foreach (var summon in summons)
            {
                summoned.AddRange(simulator.TrySummonMinion(summon, friendlySide, FindMyID() + 1 + summoned.Count, this));
            }
            return summoned;
        }

        public List<Minion> TrySummonRandomMinions(List<Summon> options, int count)
        {
            return TrySummonMinions(Enumerable.Range(0, count).Select(_ => options.GetRandom()).ToArray());
        }

        /// <summary>
        /// Summons count of the options, golden when asked, picked at random or else in order;
        /// repeats are allowed unless unique.
        /// </summary>
        public List<Minion> TrySummonMinions(List<HearthDb.Card> options, int count, bool golden, bool random, bool unique)
        {
            var pool = options.ToList();
            var summons = new List<Summon>();
            for (int i = 0; i < count && pool.Any(); i++)
            {
                var card = random ? pool.GetRandom() : pool[unique ? 0 : i % pool.Count];
                if (unique)
                {
                    pool.Remove(card);
                }
                summons.Add(new Summon(card.Id, golden));
            }
            return TrySummonMinions(summons.ToArray());
        }

        /// <summary>
        /// A hand holds 10 cards; one more is lost.
        /// </summary>
        public void AddCardToFriendlyHand(CardEntity card)
        {
            if (friendlyHand.Count < 10)
            {
                friendlyHand.Add(card);
            }
        }

        public List<MinionCardEntity> FriendlyHandMinions(bool goldenOnly)
        {
            return friendlyHand.OfType<MinionCardEntity>().Where(x => !goldenOnly || x.Data.golden).ToList();
        }

        /// <summary>
        /// The replay trace: a recorded combat's random picks, read back in order when it is
        /// replayed.
        /// </summary>
        public int getIntFromTrace()
        {
            return simulator.trace[simulator.traceIndex++];
        }

        public void addIntToTrace(int value)
        {
            simulator.trace.Add(value);
        }
    }
}
