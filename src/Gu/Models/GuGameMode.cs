/*
 * Shapes a game mode as deserialized by Newtonsoft. The top-level mode holds a nested properties
 * object, and that object holds pool rules made of sets and offer rates. Most numeric and flag
 * fields in the properties are nullable, so a key that is missing or null in the JSON stays null
 * rather than becoming zero or false.
 */
using System;
using System.Collections.Generic;
using Gu.Helpers;
using Newtonsoft.Json;

namespace Gu.Models;

public class GuGameMode
{
    [JsonProperty("id")] public int Id { get; set; }

    [JsonProperty("name")] public string Name { get; set; }

    [JsonProperty("description")] public string Description { get; set; }

    [JsonProperty("live")] public bool Live { get; set; }

    [JsonProperty("required_level")] public int RequiredLevel { get; set; }

    [JsonProperty("properties")] public GuGameModeProperties Properties { get; set; }

    [JsonProperty("active")] public bool Active { get; set; }
}

public class GuGameModelPoolRules
{
    [JsonProperty("sets")] public List<string> Sets { get; set; }

    /// <summary>
    /// Maps each string key to a decimal rate taken as given in the JSON.
    /// </summary>
    [JsonProperty("offer_rates")] public Dictionary<string, decimal> OfferRates { get; set; }
}

public class GuGameModeProperties
{
    [JsonProperty("type")] public int Type { get; set; }

    /// <summary>
    /// Nullable, unlike Type, which falls back to zero when the key is absent.
    /// </summary>
    [JsonProperty("sub_type")] public int? SubType { get; set; }

    [JsonProperty("weekly_ranking")] public bool? WeeklyRanking { get; set; }

    [JsonProperty("daily_play_and_earn")] public bool? DailyPlayAndEarn { get; set; }

    [JsonProperty("max_wins")] public int? MaxWins { get; set; }

    [JsonProperty("entry_cost")] public int? EntryCost { get; set; }

    [JsonProperty("max_losses")] public int? MaxLosses { get; set; }

    [JsonProperty("pool_rules")] public GuGameModelPoolRules PoolRules { get; set; }

    [JsonProperty("start_time")] public DateTime? StartTime { get; set; }

    [JsonProperty("entry_cutoff")] public DateTime? EntryCutOff { get; set; }

    [JsonProperty("link")] public string Link { get; set; }
}
