/*
 * Card entry deserialized from allCards.json by CardReadingService. Unattributed properties bind
 * by name, since Newtonsoft matches names case-insensitively, while art_id and lib_id need
 * explicit names. LibId feeds DeckEncoder, and CardId is what GodHelper matches against a player's
 * god power.
 */
using Newtonsoft.Json;

public class GuCard
{
    public int CardId { get; set; }
    public string Name { get; set; }
    public string Effect { get; set; }
    public string God { get; set; }
    public string Rarity { get; set; }
    public string Tribe { get; set; }
    public int Mana { get; set; }
    public int Attack { get; set; }
    public int Health { get; set; }
    public string Type { get; set; }
    public string Live { get; set; }
    public string Set { get; set; }
    public bool Collectable { get; set; }
    [JsonProperty("art_id")]
    public string ArtId { get; set; }
    [JsonProperty("lib_id")]
    public string LibId { get; set; }
    public string CapitalizedTribe
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(Tribe))
            {
                // Uppercases only the first character, so "nether" becomes "Nether"; null or
                // whitespace is returned unchanged.
                return Tribe[0].ToString().ToUpper()+Tribe.Substring(1);
            }
            return Tribe;
        }
    }
}
