/*
 * Holds one deck as deserialized by Newtonsoft, with each JsonProperty attribute mapping a
 * snake_case key onto a property. Prototypes arrive as a string array and card ids as an int
 * array.
 */
using Newtonsoft.Json;

namespace Gu.Models;

public class GuDeck
{
    [JsonProperty("id")] public int Id { get; set; }

    [JsonProperty("name")] public string Name { get; set; }

    [JsonProperty("timestamp")] public long Timestamp { get; set; }

    [JsonProperty("deck_type")] public string DeckType { get; set; }

    [JsonProperty("protos")] public string[] protos { get; set; }

    [JsonProperty("user_id")] public int UserId { get; set; }

    [JsonProperty("god")] public string God { get; set; }

    [JsonProperty("ids")] public int[] CardIds { get; set; }
}
