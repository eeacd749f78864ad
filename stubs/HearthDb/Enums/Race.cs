// Stand-in for HearthDb (not served by any registry): the tribes that BobsBuddy's cards name.
namespace HearthDb.Enums
{
    public enum Race
    {
        INVALID,
        BLANK,
        ALL,
        BEAST,
        DEMON,
        DRAGON,
        ELEMENTAL,
        MECHANICAL,
        MURLOC,
        NAGA,
        PIRATE,
        QUILBOAR,
        UNDEAD
    }
}
