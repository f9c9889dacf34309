/*
 * One match from the match list, with winner and loser ids, mode, id, timing, turn counts and
 * per-player info.
 */
using Newtonsoft.Json;

// https://chaos-reference.readthedocs.io/en/latest/Client_API_Route_Information/GetPlayerUserIdMatchBrief/#list-of-responses
public class GuMatchResult
{
    [JsonProperty("player_won")]
    public int PlayerWonId { get; set; }
    [JsonProperty("player_lost")]
    public int PlayerLostId { get; set; }
    [JsonProperty("game_mode")]
    public int GameMode { get; set; }
    /// <summary>
    /// game_id must be a value that parses as a Guid, or deserialization fails.
    /// </summary>
    [JsonProperty("game_id")]
    public Guid GameId { get; set; }
    /// <summary>
    /// Start and end times stay raw long Unix values, with no DateTime conversion here.
    /// </summary>
    [JsonProperty("start_time")]
    public long UnixGameStartTime { get; set; }
    [JsonProperty("end_time")]
    public long UnixGameEndTime { get; set; }
    [JsonProperty("total_turns")]
    public int TotalTurns { get; set; }
    [JsonProperty("total_rounds")]
    public int TotalRounds { get; set; }
    [JsonProperty("player_info")]
    public List<GuPlayerInfo>? Players { get; set; }
}
