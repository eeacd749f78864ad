// Stand-in for HearthDb, the Hearthstone card database, which no package registry serves. It holds
// a small table: the cards BobsBuddy names or summons, and a few pool minions of cost 1, 2 and 4.
using System;
using System.Collections.Generic;
using System.Linq;
using HearthDb.Enums;

namespace HearthDb
{
    public static class Cards
    {
        // id, cost, attack, health, tier, tribe, second tribe ("-": none), then the tags it has.
        private const string Table = @"
BGS_004 1 1 3 1 - - IS_BACON_POOL_MINION
BGS_039 2 2 3 1 DRAGON - TAUNT IS_BACON_POOL_MINION
BGS_021 8 5 5 6 BEAST -
UNG_999t2t1 1 1 1 1 - -
GVG_062 5 6 3 3 MECHANICAL -
EX1_162 2 2 2 1 BEAST -
BGS_068 6 8 4 6 MURLOC - DIVINE_SHIELD
GVG_021 9 9 7 5 DEMON -
BGS_025 3 3 2 1 BEAST -
ULD_179 5 4 5 2 - -
BGS_023 4 4 3 3 MECHANICAL - IS_BACON_POOL_MINION
BGS_024 6 6 4 4 MECHANICAL -
EX1_185 7 5 8 4 DEMON - TAUNT
OG_300 8 6 7 4 - -
UNG_037 4 2 6 3 - - TAUNT
TB_BaconShop_HP_105t 2 2 2 1 BEAST -
TB_BaconShop_HP_105t_SKIN_A 2 2 2 1 BEAST -
BG20_HERO_666p_t0 1 3 3 1 DEMON -
BG29_803 4 2 5 3 BEAST - IS_BACON_POOL_MINION
BG27_509 6 5 5 5 BEAST - IS_BACON_POOL_MINION
TB_BaconShop_HERO_91_Buddy 3 2 4 3 - -
BG33_HERO_000_Buddy 3 3 3 3 - -
BG29_821 4 3 5 4 DEMON - IS_BACON_POOL_MINION
BG23_362 6 4 8 5 DRAGON - IS_BACON_POOL_MINION
BGS_067 6 3 6 4 DRAGON - IS_BACON_POOL_MINION
BGS_045 3 2 4 2 DRAGON - IS_BACON_POOL_MINION
BGS_032 5 5 6 4 DRAGON - IS_BACON_POOL_MINION
BG29_872 5 4 5 5 DRAGON - IS_BACON_POOL_MINION
BG21_012 4 3 4 3 DRAGON - IS_BACON_POOL_MINION
BG29_816 3 2 4 2 DRAGON - IS_BACON_POOL_MINION
BGS_069 8 6 6 6 ALL - IS_BACON_POOL_MINION
BG27_006 1 2 1 1 QUILBOAR UNDEAD IS_BACON_POOL_MINION
BG_TID_713 3 4 5 3 ELEMENTAL - IS_BACON_POOL_MINION
BG24_001 6 3 6 4 ELEMENTAL - IS_BACON_POOL_MINION
BG29_610 5 4 6 4 ELEMENTAL NAGA IS_BACON_POOL_MINION
BG27_030 5 5 4 5 ELEMENTAL UNDEAD IS_BACON_POOL_MINION
BG27_019 3 3 3 3 ELEMENTAL - IS_BACON_POOL_MINION
BG24_008 3 3 3 2 MECHANICAL - DIVINE_SHIELD IS_BACON_POOL_MINION
BG_BT_010 4 4 4 3 MURLOC - IS_BACON_POOL_MINION
BG21_009 5 3 6 5 MURLOC - IS_BACON_POOL_MINION
BG26_590 4 4 4 3 NAGA - IS_BACON_POOL_MINION
BGS_111 4 4 4 4 - - IS_BACON_POOL_MINION
BG26_001 5 3 6 4 - - IS_BACON_POOL_MINION
BG29_843 3 3 4 3 ELEMENTAL - IS_BACON_POOL_MINION
BG25_027 3 2 4 2 - - IS_BACON_POOL_MINION
BG_TTN_078 5 5 5 4 - - IS_BACON_POOL_MINION
BGS_112 6 5 5 5 - - IS_BACON_POOL_MINION
BGS_079 7 6 4 6 - - IS_BACON_POOL_MINION
BGS_201 3 2 3 2 - - TAUNT IS_BACON_POOL_MINION
BG24_023 6 4 6 4 - - IS_BACON_POOL_MINION
BGS_035 3 1 2 2 - - IS_BACON_POOL_MINION
BG29_831 3 3 3 3 PIRATE DRAGON IS_BACON_POOL_MINION
BGS_080 7 6 7 5 PIRATE - WINDFURY IS_BACON_POOL_MINION
BG21_031 6 4 4 5 PIRATE - IS_BACON_POOL_MINION
BGS_060 5 2 6 3 PIRATE - TAUNT IS_BACON_POOL_MINION
BG29_160 3 3 3 3 QUILBOAR - IS_BACON_POOL_MINION
BG25_039 3 2 5 3 QUILBOAR NAGA IS_BACON_POOL_MINION
BG20_207 3 3 4 3 QUILBOAR - TAUNT IS_BACON_POOL_MINION
BG20_202 3 3 3 3 QUILBOAR - IS_BACON_POOL_MINION
BG26_055 3 3 2 3 UNDEAD - IS_BACON_POOL_MINION
BG34_Giant_041 5 5 9 3 DRAGON - IS_BACON_POOL_MINION
";

        /// <summary>
        /// Looking up an id that is not in this table throws KeyNotFoundException, while HearthDb's
        /// Cards.All holds the whole card set and finds any real id.
        /// </summary>
        public static readonly Dictionary<string, Card> All = Table
            .Split('\n', StringSplitOptions.RemoveEmptyEntries)
            .Select(ReadCard)
            .ToDictionary(x => x.Id);

        public static readonly Dictionary<string, Card> BaconPoolMinions = All.Values
            .Where(x => x.Entity.GetTag(GameTag.IS_BACON_POOL_MINION) > 0)
            .ToDictionary(x => x.Id);

        private static Card ReadCard(string line)
        {
            var fields = line.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var card = new Card
            {
                Id = fields[0],
                Cost = int.Parse(fields[1]),
                Attack = int.Parse(fields[2]),
                Health = int.Parse(fields[3]),
                Race = fields[5] == "-" ? Race.INVALID : Enum.Parse<Race>(fields[5]),
                SecondaryRace = fields[6] == "-" ? Race.INVALID : Enum.Parse<Race>(fields[6])
            };
            card.Entity.Tags[GameTag.TECH_LEVEL] = int.Parse(fields[4]);
            foreach (var tag in fields.Skip(7))
            {
                card.Entity.Tags[Enum.Parse<GameTag>(tag)] = 1;
            }
            return card;
        }
    }
}
