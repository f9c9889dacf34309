/*
 * Match list response whose "records" array binds to Matches; GuTotalMatchesResult has no JSON
 * name attribute.
 */
using Newtonsoft.Json;

// https://chaos-reference.readthedocs.io/en/latest/Client_API_Route_Information/GetPlayerUserIdMatchBrief/#list-of-responses
public class GuMatch
{
    public GuTotalMatchesResult? GuTotalMatchesResult { get; set; }
    [JsonProperty("records")]
    public List<GuMatchResult>? Matches { get; set; }
}
