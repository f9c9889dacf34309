/*
 * Holds a sealed session as deserialized from JSON, with its god and card pools, deck id, win and
 * loss counts and status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Gu.Models;

public class SealedSession
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("user_id")]
    public int UserId { get; set; }

    [JsonProperty("god_pool")]
    public List<string> GodPool { get; set; }
    
    /// <summary>
    /// Has no JsonProperty attribute and joins the pool with a comma and space, so two gods give
    /// "A, B". It throws if GodPool is null.
    /// </summary>
    public string Gods => string.Join(", ", GodPool);

    [JsonProperty("card_pool")]
    public List<int> CardPool { get; set; }

    [JsonProperty("deck_id")]
    public int DeckId { get; set; }

    [JsonProperty("win")]
    public int Win { get; set; }

    [JsonProperty("loss")]
    public int Loss { get; set; }

    [JsonProperty("status")]
    public string Status { get; set; }
}
