// Stand-in for HearthDb (not served by any registry): the tags that the card table sets.
namespace HearthDb.Enums
{
    public enum GameTag
    {
        TECH_LEVEL,
        IS_BACON_POOL_MINION,
        TAUNT,
        DIVINE_SHIELD,
        POISONOUS,
        VENOMOUS,
        WINDFURY
    }
}
