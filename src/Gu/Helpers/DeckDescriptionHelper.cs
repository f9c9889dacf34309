/*
 * Labels a deck by comparing its card ids against a fixed table of reference decks, each tagged
 * with a god and a display name. GetDeckDescription passes the instance's table, the caller's card
 * ids and the god to FindClosestMatch. FindClosestMatch keeps only reference decks of that god and
 * skips any whose required cards are not all present in the input. It scores each remaining deck
 * with LevenshteinDistance between the reference card id sequence and the input sequence, and
 * returns the name of the lowest-scoring deck. The result is that name, a fixed message for an
 * empty input, or null when no reference deck of the god qualifies; the table is only read after
 * construction.
 */
using Gu.Helpers.Interfaces;

namespace Gu.Helpers;

/// <summary>
/// Implements IDeckDescriptionHelper. Each instance holds its own copy of the reference table,
/// built by the field initializer when the object is constructed, and nothing in the class writes
/// to it afterwards.
/// </summary>
public class DeckDescriptionHelper : IDeckDescriptionHelper
{
    /// <summary>
    /// The deck is a sequence of card ids and its order matters, because the score used downstream
    /// is an edit distance over sequences rather than a set overlap. Passing a god decides which
    /// reference decks can be chosen at all: a deck is only ever named after an entry tagged with
    /// the same god.
    /// </summary>
    public string GetDeckDescription(List<int> deck, GodHelper.God god)
    {
        // Delegates directly to the static matcher with this instance's table. An empty or null
        // deck short-circuits to the fixed message. When no entry for the god passes the
        // required-card filter, null is returned rather than a label, so callers that display the
        // result must handle null.
        return FindClosestMatch(deckDescriptions, deck, god);
    }

    /// <summary>
    /// Reference decks keyed by IdName, whose God selects the candidates and whose Name is the
    /// string returned on a match. FindClosestMatch uses only each entry's CardId and Required
    /// flag. Cards with Required set are hard gates: an input lacking any one of them excludes that
    /// entry no matter how close the rest is. Because matching uses edit distance, the order in
    /// which card ids are listed here is part of the score, so reordering a list changes which deck
    /// wins. Reusing a Name under one god lets two entries report the same label.
    /// </summary>
    Dictionary<IdName, List<CardIdBoolean>> deckDescriptions = new Dictionary<IdName, List<CardIdBoolean>>
    {
    {
        new IdName { Id = 1, Name = "Rockdrake Combo Death", God = GodHelper.God.death},
        new List<CardIdBoolean> { new CardIdBoolean(2, false),
            new CardIdBoolean(46, false),
            new CardIdBoolean(188, true),
            new CardIdBoolean(230, false),
            new CardIdBoolean(256, false),
            new CardIdBoolean(804, false),
            new CardIdBoolean(1225, false),
            new CardIdBoolean(1621, false),
            new CardIdBoolean(1693, false),
            new CardIdBoolean(2326, false),
            new CardIdBoolean(71, false),
            new CardIdBoolean(1174, false),
            new CardIdBoolean(167, false),
            new CardIdBoolean(125, false),
            new CardIdBoolean(916, false)
        }
    },
    {
        new IdName { Id = 2, Name = "Card Draw Magic", God = GodHelper.God.magic},
        new List<CardIdBoolean> {
            new CardIdBoolean(1243, false),
            new CardIdBoolean(46, false),
            new CardIdBoolean(188, false),
            new CardIdBoolean(230, false),
            new CardIdBoolean(256, false),
            new CardIdBoolean(804, false),
            new CardIdBoolean(1225, false),
            new CardIdBoolean(1621, false),
            new CardIdBoolean(1693, false),
            new CardIdBoolean(2326, false),
            new CardIdBoolean(2003, false),
            new CardIdBoolean(1174, false),
            new CardIdBoolean(167, false),
            new CardIdBoolean(125, false),
            new CardIdBoolean(916, false)
        }
    },
    {
        new IdName { Id = 3, Name = "Control Light", God = GodHelper.God.light},
        new List<CardIdBoolean> {
            new CardIdBoolean(1683, false),
            new CardIdBoolean(1344, false),
            new CardIdBoolean(1516, false),
            new CardIdBoolean(1055, false),
            new CardIdBoolean(1343, false),
            new CardIdBoolean(1340, false),
            new CardIdBoolean(926, false),
            new CardIdBoolean(1426, false),
            new CardIdBoolean(1342, false),
            new CardIdBoolean(193, false),
            new CardIdBoolean(2010, false),
            new CardIdBoolean(2011, false),
            new CardIdBoolean(830, false),
            new CardIdBoolean(231, false),
            new CardIdBoolean(2331, false)
        }
    },
    {
        new IdName { Id = 4, Name = "Control Magic", God = GodHelper.God.magic},
        new List<CardIdBoolean> {
            new CardIdBoolean(1392, false),
            new CardIdBoolean(1542, false),
            new CardIdBoolean(1352, false),
            new CardIdBoolean(2337, false),
            new CardIdBoolean(1243, false),
            new CardIdBoolean(1541, false),
            new CardIdBoolean(23, false),
            new CardIdBoolean(1387, false),
            new CardIdBoolean(2330, false),
            new CardIdBoolean(1246, false),
            new CardIdBoolean(2269, false),
            new CardIdBoolean(2003, false),
            new CardIdBoolean(94, false),
            new CardIdBoolean(2262, false),
            new CardIdBoolean(1012, false)
        }
    },
    {
        new IdName { Id = 2, Name = "Zombie Control Death", God = GodHelper.God.death},
        new List<CardIdBoolean> {
            new CardIdBoolean(1610, false),
            new CardIdBoolean(1131, false),
            new CardIdBoolean(2329, false),
            new CardIdBoolean(1605, false),
            new CardIdBoolean(2330, false),
            new CardIdBoolean(2010, false),
            new CardIdBoolean(2331, false),
            new CardIdBoolean(1307, false),
            new CardIdBoolean(94, false),
            new CardIdBoolean(161, false),
            new CardIdBoolean(1308, false),
            new CardIdBoolean(828, false),
            new CardIdBoolean(2011, false),
            new CardIdBoolean(155, false),
            new CardIdBoolean(1133, false)
        }
    },
    {
        new IdName { Id = 6, Name = "Control War", God = GodHelper.God.war},
        new List<CardIdBoolean> {
            new CardIdBoolean(1579, false),
            new CardIdBoolean(1492, false),
            new CardIdBoolean(1580, false),
            new CardIdBoolean(1586, false),
            new CardIdBoolean(1487, false),
            new CardIdBoolean(2004, false),
            new CardIdBoolean(2255, false),
            new CardIdBoolean(2330, false),
            new CardIdBoolean(231, false),
            new CardIdBoolean(1486, false),
            new CardIdBoolean(2010, false),
            new CardIdBoolean(94, false),
            new CardIdBoolean(2331, false),
            new CardIdBoolean(260, false),
            new CardIdBoolean(2011, false)
        }
    },
    {
        new IdName { Id = 7, Name = "Control Nature", God = GodHelper.God.nature},
        new List<CardIdBoolean> {
            new CardIdBoolean(2337, false),
            new CardIdBoolean(837, false),
            new CardIdBoolean(1100, false),
            new CardIdBoolean(2258, false),
            new CardIdBoolean(106, false),
            new CardIdBoolean(1117, false),
            new CardIdBoolean(2313, false),
            new CardIdBoolean(1758, false),
            new CardIdBoolean(1473, false),
            new CardIdBoolean(1186, false),
            new CardIdBoolean(2006, false),
            new CardIdBoolean(2257, false),
            new CardIdBoolean(2007, false),
            new CardIdBoolean(1557, false),
            new CardIdBoolean(845, false)
        }
    },
    {
        new IdName { Id = 8, Name = "Midrange Magic", God = GodHelper.God.magic},
        new List<CardIdBoolean> {
            new CardIdBoolean(1243, false),
            new CardIdBoolean(1392, false),
            new CardIdBoolean(1542, false),
            new CardIdBoolean(1352, false),
            new CardIdBoolean(1036, false),
            new CardIdBoolean(1012, false),
            new CardIdBoolean(2337, false),
            new CardIdBoolean(1532, false),
            new CardIdBoolean(2003, false),
            new CardIdBoolean(1249, false),
            new CardIdBoolean(1752, false),
            new CardIdBoolean(2262, false),
            new CardIdBoolean(1541, false),
            new CardIdBoolean(1693, false),
            new CardIdBoolean(1089, false)
        }
    },
    {
        new IdName { Id = 9, Name = "Hidden Rush Deception", God = GodHelper.God.deception},
        new List<CardIdBoolean> {
            new CardIdBoolean(1141, false),
            new CardIdBoolean(1158, false),
            new CardIdBoolean(1222, false),
            new CardIdBoolean(1436, false),
            new CardIdBoolean(1335, false),
            new CardIdBoolean(1650, false),
            new CardIdBoolean(1119, false),
            new CardIdBoolean(1334, false),
            new CardIdBoolean(1235, false),
            new CardIdBoolean(907, false),
            new CardIdBoolean(1255, false),
            new CardIdBoolean(1449, false),
            new CardIdBoolean(231, false),
            new CardIdBoolean(1279, false),
            new CardIdBoolean(202, false)
        }
    },
    {
        new IdName { Id = 10, Name = "Viking Aggro War", God = GodHelper.God.war},
        new List<CardIdBoolean> {
            new CardIdBoolean(1024, false),
            new CardIdBoolean(1076, false),
            new CardIdBoolean(1588, false),
            new CardIdBoolean(1197, false),
            new CardIdBoolean(87005, false),
            new CardIdBoolean(87028, false),
            new CardIdBoolean(2255, false),
            new CardIdBoolean(1484, false),
            new CardIdBoolean(1077, false),
            new CardIdBoolean(1586, false),
            new CardIdBoolean(1324, false),
            new CardIdBoolean(1326, false),
            new CardIdBoolean(1585, false),
            new CardIdBoolean(1052, false),
            new CardIdBoolean(1235, false)
        }
    },
    {
        new IdName { Id = 11, Name = "Zombie Aggro Death", God = GodHelper.God.death},
        new List<CardIdBoolean> {
            new CardIdBoolean(1308, false),
            new CardIdBoolean(1309, false),
            new CardIdBoolean(1173, false),
            new CardIdBoolean(1131, false),
            new CardIdBoolean(1374, false),
            new CardIdBoolean(1302, false),
            new CardIdBoolean(1605, false),
            new CardIdBoolean(1301, false),
            new CardIdBoolean(2329, false),
            new CardIdBoolean(1133, false),
            new CardIdBoolean(2325, false),
            new CardIdBoolean(1304, false),
            new CardIdBoolean(1610, false),
            new CardIdBoolean(2336, false),
            new CardIdBoolean(1233, false)
        }
    },
    {
        new IdName { Id = 12, Name = "Schoolteacher Combo Magic", God = GodHelper.God.magic},
        new List<CardIdBoolean> {
            new CardIdBoolean(168, false),
            new CardIdBoolean(200, false),
            new CardIdBoolean(219, false),
            new CardIdBoolean(314, false),
            new CardIdBoolean(1127, false),
            new CardIdBoolean(1247, false),
            new CardIdBoolean(1547, true),
            new CardIdBoolean(1666, false),
            new CardIdBoolean(18, false),
            new CardIdBoolean(178, false),
            new CardIdBoolean(917, false),
            new CardIdBoolean(893, false),
            new CardIdBoolean(362, false),
            new CardIdBoolean(1527, false),
            new CardIdBoolean(1681, false)
        }
    },
    {
        new IdName { Id = 13, Name = "Aggro War", God = GodHelper.God.war},
        new List<CardIdBoolean> {
            new CardIdBoolean(168, false),
            new CardIdBoolean(200, false),
            new CardIdBoolean(219, false),
            new CardIdBoolean(314, false),
            new CardIdBoolean(1127, false),
            new CardIdBoolean(1247, false),
            new CardIdBoolean(1547, true),
            new CardIdBoolean(1666, false),
            new CardIdBoolean(18, false),
            new CardIdBoolean(178, false),
            new CardIdBoolean(917, false),
            new CardIdBoolean(893, false),
            new CardIdBoolean(362, false),
            new CardIdBoolean(1527, false),
            new CardIdBoolean(1681, false)
        }
    },
    {
        new IdName { Id = 14, Name = "Olympian Aggro Light", God = GodHelper.God.light},
        new List<CardIdBoolean> {
            new CardIdBoolean(2301, false),
            new CardIdBoolean(2334, false),
            new CardIdBoolean(1426, false),
            new CardIdBoolean(1501, false),
            new CardIdBoolean(1061, false),
            new CardIdBoolean(1192, false),
            new CardIdBoolean(1504, false),
            new CardIdBoolean(2303, false),
            new CardIdBoolean(2302, false),
            new CardIdBoolean(2300, false),
            new CardIdBoolean(1435, false),
            new CardIdBoolean(1523, false),
            new CardIdBoolean(1147, false),
            new CardIdBoolean(1423, false),
            new CardIdBoolean(874, false)
        }
    },
    {
        new IdName { Id = 15, Name = "Aggro Light", God = GodHelper.God.light},
        new List<CardIdBoolean> {
           new CardIdBoolean(1435, false),
            new CardIdBoolean(1511, false),
            new CardIdBoolean(1672, false),
            new CardIdBoolean(1063, false),
            new CardIdBoolean(1290, false),
            new CardIdBoolean(87005, false),
            new CardIdBoolean(1501, false),
            new CardIdBoolean(1434, false),
            new CardIdBoolean(1524, false),
            new CardIdBoolean(1426, false),
            new CardIdBoolean(322, false),
            new CardIdBoolean(1000, false),
            new CardIdBoolean(1147, false),
            new CardIdBoolean(1340, false),
            new CardIdBoolean(1064, false)
        }
    },
    {
        new IdName { Id = 16, Name = "Olympian Aggro War", God = GodHelper.God.war},
        new List<CardIdBoolean> {
            new CardIdBoolean(1580, false),
            new CardIdBoolean(2307, false),
            new CardIdBoolean(2306, false),
            new CardIdBoolean(2309, false),
            new CardIdBoolean(1586, false),
            new CardIdBoolean(2305, false),
            new CardIdBoolean(1481, false),
            new CardIdBoolean(1579, false),
            new CardIdBoolean(2308, false),
            new CardIdBoolean(1577, false),
            new CardIdBoolean(1599, false),
            new CardIdBoolean(1052, false),
            new CardIdBoolean(1160, false),
            new CardIdBoolean(2334, false),
            new CardIdBoolean(893, false)
        }
    },
    {
        new IdName { Id = 17, Name = "Arcane Burst Magic", God = GodHelper.God.magic},
        new List<CardIdBoolean> {
            new CardIdBoolean(823, true),
            new CardIdBoolean(1243, false),
            new CardIdBoolean(1352, false),
            new CardIdBoolean(2003, false),
            new CardIdBoolean(1293, false),
            new CardIdBoolean(1542, false),
            new CardIdBoolean(1036, false),
            new CardIdBoolean(1012, false),
            new CardIdBoolean(1386, false),
            new CardIdBoolean(1392, false),
            new CardIdBoolean(1751, false),
            new CardIdBoolean(820, false),
            new CardIdBoolean(178, false),
            new CardIdBoolean(314, false),
            new CardIdBoolean(1532, false)
        }
    },
    {
        new IdName { Id = 18, Name = "Control Deception", God = GodHelper.God.deception},
        new List<CardIdBoolean> {
            new CardIdBoolean(1335, false),
            new CardIdBoolean(1008, false),
            new CardIdBoolean(2337, false),
            new CardIdBoolean(1223, false),
            new CardIdBoolean(2261, false),
            new CardIdBoolean(2269, false),
            new CardIdBoolean(1255, false),
            new CardIdBoolean(1135, false),
            new CardIdBoolean(2008, false),
            new CardIdBoolean(252, false),
            new CardIdBoolean(1453, false),
            new CardIdBoolean(2330, false),
            new CardIdBoolean(61, false),
            new CardIdBoolean(855, false),
            new CardIdBoolean(1693, false)
        }
    },
    {
        new IdName { Id = 18, Name = "Anubian Aggro Death", God = GodHelper.God.death},
        new List<CardIdBoolean> {
            new CardIdBoolean(930, false),
            new CardIdBoolean(1202, false),
            new CardIdBoolean(1603, false),
            new CardIdBoolean(1616, false),
            new CardIdBoolean(1612, false),
            new CardIdBoolean(1605, false),
            new CardIdBoolean(46, false),
            new CardIdBoolean(1623, false),
            new CardIdBoolean(1131, false),
            new CardIdBoolean(71, false),
            new CardIdBoolean(1130, false),
            new CardIdBoolean(2265, false),
            new CardIdBoolean(806, false),
            new CardIdBoolean(160, false),
            new CardIdBoolean(1666, false)
        }
    },
    {
        new IdName { Id = 19, Name = "Amazon Aggro Nature", God = GodHelper.God.nature},
        new List<CardIdBoolean> {
            new CardIdBoolean(1759, false),
            new CardIdBoolean(1761, false),
            new CardIdBoolean(1762, false),
            new CardIdBoolean(1557, false),
            new CardIdBoolean(1179, false),
            new CardIdBoolean(1169, false),
            new CardIdBoolean(1046, false),
            new CardIdBoolean(254, false),
            new CardIdBoolean(1554, false),
            new CardIdBoolean(1569, false),
            new CardIdBoolean(357, false),
            new CardIdBoolean(1755, false),
            new CardIdBoolean(806, false),
            new CardIdBoolean(1161, false),
            new CardIdBoolean(2311, false)
        }
    },
    {
        new IdName { Id = 20, Name = "Zombie Midrange Death", God = GodHelper.God.death},
        new List<CardIdBoolean> {
            new CardIdBoolean(1031, false),
            new CardIdBoolean(1131, false),
            new CardIdBoolean(1364, false),
            new CardIdBoolean(1374, false),
            new CardIdBoolean(1309, false),
            new CardIdBoolean(1173, false),
            new CardIdBoolean(1302, false),
            new CardIdBoolean(1133, false),
            new CardIdBoolean(1308, false),
            new CardIdBoolean(1605, false),
            new CardIdBoolean(1304, false),
            new CardIdBoolean(1301, false),
            new CardIdBoolean(2329, false),
            new CardIdBoolean(2325, false),
            new CardIdBoolean(1610, false)
        }
    },
    {
        new IdName { Id = 21, Name = "Wild Aggro Nature", God = GodHelper.God.nature},
        new List<CardIdBoolean> {
            new CardIdBoolean(1045, false),
            new CardIdBoolean(1101, false),
            new CardIdBoolean(1257, false),
            new CardIdBoolean(1574, false),
            new CardIdBoolean(1100, false),
            new CardIdBoolean(1018, false),
            new CardIdBoolean(1117, false),
            new CardIdBoolean(1046, false),
            new CardIdBoolean(87004, false),
            new CardIdBoolean(1316, false),
            new CardIdBoolean(1166, false),
            new CardIdBoolean(106, false),
            new CardIdBoolean(1460, false),
            new CardIdBoolean(1235, false),
            new CardIdBoolean(1318, false)
        }
    },
    {
        new IdName { Id = 22, Name = "Midrange Nature", God = GodHelper.God.nature},
        new List<CardIdBoolean> {
            new CardIdBoolean(1117, false),
            new CardIdBoolean(1100, false),
            new CardIdBoolean(106, false),
            new CardIdBoolean(1186, false),
            new CardIdBoolean(1557, false),
            new CardIdBoolean(2258, false),
            new CardIdBoolean(2313, false),
            new CardIdBoolean(837, false),
            new CardIdBoolean(1758, false),
            new CardIdBoolean(2257, false),
            new CardIdBoolean(87005, false),
            new CardIdBoolean(2006, false),
            new CardIdBoolean(2337, false),
            new CardIdBoolean(2010, false),
            new CardIdBoolean(1045, false)
        }
    },
    {
        new IdName { Id = 23, Name = "Midrange War", God = GodHelper.God.war},
        new List<CardIdBoolean> {
            new CardIdBoolean(1492, false),
            new CardIdBoolean(1586, false),
            new CardIdBoolean(1487, false),
            new CardIdBoolean(2255, false),
            new CardIdBoolean(1674, false),
            new CardIdBoolean(1022, false),
            new CardIdBoolean(1024, false),
            new CardIdBoolean(1235, false),
            new CardIdBoolean(362, false),
            new CardIdBoolean(1577, false),
            new CardIdBoolean(87005, false),
            new CardIdBoolean(87028, false),
            new CardIdBoolean(118, false),
            new CardIdBoolean(334, false),
            new CardIdBoolean(1052, false)
        }
    },
    {
        new IdName { Id = 24, Name = "Midrange Death", God = GodHelper.God.death},
        new List<CardIdBoolean> {
            new CardIdBoolean(1605, false),
            new CardIdBoolean(2329, false),
            new CardIdBoolean(1131, false),
            new CardIdBoolean(1133, false),
            new CardIdBoolean(87005, false),
            new CardIdBoolean(1307, false),
            new CardIdBoolean(1621, false),
            new CardIdBoolean(1031, false),
            new CardIdBoolean(1080, false),
            new CardIdBoolean(1301, false),
            new CardIdBoolean(1309, false),
            new CardIdBoolean(1358, false),
            new CardIdBoolean(1363, false),
            new CardIdBoolean(1365, false),
            new CardIdBoolean(1366, false)
        }
    },
    {
        new IdName { Id = 25, Name = "Midrange Light", God = GodHelper.God.light},
        new List<CardIdBoolean> {
            new CardIdBoolean(1236, false),
            new CardIdBoolean(1340, false),
            new CardIdBoolean(1342, false),
            new CardIdBoolean(1344, false),
            new CardIdBoolean(1426, false),
            new CardIdBoolean(1005, false),
            new CardIdBoolean(1055, false),
            new CardIdBoolean(1343, false),
            new CardIdBoolean(1516, false),
            new CardIdBoolean(1683, false),
            new CardIdBoolean(2008, false),
            new CardIdBoolean(2337, false),
            new CardIdBoolean(87005, false),
            new CardIdBoolean(324, false),
            new CardIdBoolean(1006, false)
        }
    },
    {
        new IdName { Id = 26, Name = "Midrange Deception", God = GodHelper.God.deception},
        new List<CardIdBoolean> {
            new CardIdBoolean(1008, false),
            new CardIdBoolean(1338, false),
            new CardIdBoolean(1115, false),
            new CardIdBoolean(1230, false),
            new CardIdBoolean(1255, false),
            new CardIdBoolean(1444, false),
            new CardIdBoolean(1335, false),
            new CardIdBoolean(1441, false),
            new CardIdBoolean(1629, false),
            new CardIdBoolean(1631, false),
            new CardIdBoolean(1638, false),
            new CardIdBoolean(1449, false),
            new CardIdBoolean(2337, false),
            new CardIdBoolean(1436, false),
            new CardIdBoolean(1671, false)
        }
    },
        {
        new IdName { Id = 27, Name = "Midrange Magic", God = GodHelper.God.magic},
        new List<CardIdBoolean> {
            new CardIdBoolean(1243, false),
            new CardIdBoolean(1392, false),
            new CardIdBoolean(1542, false),
            new CardIdBoolean(1352, false),
            new CardIdBoolean(804, false),
            new CardIdBoolean(1012, false),
            new CardIdBoolean(2337, false),
            new CardIdBoolean(2326, false),
            new CardIdBoolean(2003, false),
            new CardIdBoolean(230, false),
            new CardIdBoolean(1752, false),
            new CardIdBoolean(2262, false),
            new CardIdBoolean(1541, false),
            new CardIdBoolean(1693, false),
            new CardIdBoolean(1089, false)
        }
    }
    };

    /// <summary>
    /// Runs a filter-then-score search. It filters entries to the requested god, drops any entry
    /// missing a required card, and keeps the entry with the smallest Levenshtein distance to the
    /// input. The method is internal and static and takes the table as an argument, so it can be
    /// called with any table, not just the instance field.
    /// </summary>
    internal static string FindClosestMatch(Dictionary<IdName, List<CardIdBoolean>> baseDictionary, List<int> inputList, GodHelper.God god)
    {
        // A missing or empty table is treated as a caller error and throws. An empty table for one
        // particular god is not caught here; it simply yields null at the end.
        if (baseDictionary == null || baseDictionary.Count == 0)
            throw new ArgumentException("Base dictionary is empty or null.");

        // Checked before any god filtering, so an empty deck always gets this message, even for a
        // god with no entries.
        if (inputList == null || inputList.Count == 0)
            return "No Cards deck";

        // Stays null until some entry passes the required-card check. This null is what the method
        // returns when every candidate is filtered out.
        string closestMatch = null;
        // Starting at int.MaxValue guarantees the first qualifying entry is accepted, since any
        // real distance is at most the longer list's length.
        int closestDistance = int.MaxValue;

        // Only entries whose key has the requested god are examined; all other gods are ignored
        // entirely. Entries are visited in the dictionary's enumeration order, which decides ties
        // (see the comparison below).
        foreach (var entry in baseDictionary.Where(b => b.Key.God == god))
        {
            // Collects the card ids this entry flags as Required. When none are flagged, the list
            // is empty and the entry always passes the next check.
            List<int> requiredList = entry.Value.Where(v => v.Required).Select(v => v.CardId).ToList();

            // Intersect produces the distinct input ids that are also required, in input order.
            // Duplicate copies of a card in the deck therefore count once. For example, with
            // required [188] and input [188, 188, 5], common is [188].
            List<int> common = inputList.Intersect(requiredList).ToList();
            // An entry qualifies only if every required id appears in the input. Comparing counts
            // works because Intersect removes duplicates, so each required id can contribute at
            // most one element. This relies on the required ids of one entry being distinct. With
            // an empty required list, 0 == 0 and the entry proceeds.
            if (common.Count != requiredList.Count)
                continue;

            // Scores the full reference list, required and optional cards alike, against the input
            // as ordered sequences. Extra cards, missing cards and cards in different positions
            // all raise the distance. For example, reference [1, 2, 3] against input [2, 3] scores
            // 1 (one deletion), but reference [1, 2] against input [2, 1] scores 2 even though the
            // same cards are present.
            int distance = LevenshteinDistance(entry.Value.Select(v => v.CardId).ToList(), inputList);

            // The strict less-than keeps the earlier entry when two entries tie. With equal
            // distances, the first one reached in enumeration order is the name returned.
            if (distance < closestDistance)
            {
                closestMatch = entry.Key.Name;
                closestDistance = distance;
            }
        }

        // Returns the best name, or null if the god had no entries or none contained all of their
        // required cards.
        return closestMatch;
    }

    /// <summary>
    /// Computes the classic edit distance between two int sequences: the fewest single-element
    /// insertions, deletions or substitutions turning list1 into list2. The result is symmetric in
    /// its arguments and never exceeds the longer list's length. Time and memory grow with the
    /// product of the two lengths, and FindClosestMatch pays this once per candidate deck.
    /// </summary>
    public static int LevenshteinDistance(List<int> list1, List<int> list2)
    {
        // dp[i, j] holds the distance between the first i elements of list1 and the first j
        // elements of list2. The extra row and column represent the empty prefix.
        var dp = new int[list1.Count + 1, list2.Count + 1];

        // Turning a prefix of length i into an empty sequence takes i deletions, so the first
        // column is 0, 1, 2, and so on.
        for (int i = 0; i <= list1.Count; i++)
            dp[i, 0] = i;

        // Building a prefix of length j from nothing takes j insertions, which fills the first row
        // the same way. dp[0, 0] is written by both loops as 0.
        for (int j = 0; j <= list2.Count; j++)
            dp[0, j] = j;

        // Rows are filled top to bottom and left to right. Each cell reads only its left, upper
        // and upper-left neighbours, and those are always already computed in this order.
        for (int i = 1; i <= list1.Count; i++)
        {
            for (int j = 1; j <= list2.Count; j++)
            {
                // Substituting one element for another costs nothing when the current elements are
                // equal and 1 otherwise. For example, comparing 5 with 5 gives 0, and 5 with 7
                // gives 1.
                int cost = (list1[i - 1] == list2[j - 1]) ? 0 : 1;
                // Takes the cheapest of three moves: delete from list1 (the cell above + 1),
                // insert from list2 (the cell to the left + 1), or match or substitute (the
                // diagonal + cost). Tracing [1, 2] against [2, 1]: dp[1, 1] = 1 by substitution;
                // dp[1, 2] = 1, since 1 matches the second element; dp[2, 1] = 1, since 2 matches
                // the first element; dp[2, 2] = min(2, 2, 1 + 1) = 2.
                dp[i, j] = Math.Min(Math.Min(dp[i - 1, j] + 1, dp[i, j - 1] + 1), dp[i - 1, j - 1] + cost);
            }
        }

        // The bottom-right cell covers both full sequences and is the distance. When either list
        // is empty, this is simply the other list's length, taken from the initialised row or
        // column.
        return dp[list1.Count, list2.Count];
    }
}
