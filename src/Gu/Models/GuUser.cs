/*
 * Holds a player profile read from JSON: level and experience counters, match win and loss totals,
 * display name and image, rank text and color, and a unique card count.
 */
using Newtonsoft.Json;

namespace Gu.Models;

public class GuUser
{
    /// <summary>
    /// All counters here are non-nullable ints, so a missing key deserializes to zero rather than
    /// null.
    /// </summary>
    [JsonProperty("user_id")] public int UserId { get; set; }

    [JsonProperty("level")] public int Level { get; set; }

    [JsonProperty("xp_overflow")] public int XpOverFlow { get; set; }

    [JsonProperty("total_xp")] public int TotalXp { get; set; }

    [JsonProperty("onboarded")] public bool Onboarded { get; set; }

    [JsonProperty("xp_to_next")] public int XpToNext { get; set; }

    [JsonProperty("won_matches")] public int WonMatches { get; set; }

    [JsonProperty("lost_matches")] public int LostMatches { get; set; }

    [JsonProperty("username")] public string UserName { get; set; }

    [JsonProperty("image_url")] public string ImageUrl { get; set; }

    [JsonProperty("rank")] public string Rank { get; set; }

    [JsonProperty("rank_color")] public string RankColor { get; set; }

    [JsonProperty("unique_card_count")] public int UniqueCardCount { get; set; }
}
