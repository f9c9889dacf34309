/*
 * Per-player data from a match. God is what GodHelper.GetGod parses first; when it is blank,
 * GodPower is looked up against GuCard.CardId.
 */
using Newtonsoft.Json;
// https://chaos-reference.readthedocs.io/en/latest/Client_API_Route_Information/GetPlayerUserIdMatchBrief/#list-of-responses
public class GuPlayerInfo
{
    [JsonProperty("god")]
    public string God { get; set; }
    [JsonProperty("global")]
    public bool Global { get; set; }
    [JsonProperty("health")]
    public int Health { get; set; }
    [JsonProperty("status")]
    public string Status { get; set; }
    [JsonProperty("user_id")]
    public int UserId { get; set; }
    [JsonProperty("god_power")]
    public int GodPower { get; set; }
    /// <summary>
    /// Card ids only, as ints.
    /// </summary>
    [JsonProperty("cards")]
    public List<int> Cards { get; set; }
    /// <summary>
    /// Excluded from JSON in both directions.
    /// </summary>
    [JsonIgnore]
    public string DeckHash { get; set; }
}
