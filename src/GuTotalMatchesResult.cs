using Newtonsoft.Json;
/// <summary>
/// Paging envelope holding the total, page and perPage counts plus a "records" array of match
/// results.
/// </summary>
public class GuTotalMatchesResult
{
    [JsonProperty("total")]
    public int Total { get; set; }
    [JsonProperty("page")]
    public int Page { get; set; }
    [JsonProperty("perPage")]
    public int PerPage { get; set; }
    [JsonProperty("records")]
    public List<GuMatchResult>? Matches { get; set; }

}
