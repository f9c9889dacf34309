/*
 * Reads allCards.json once and caches the deserialized list in the cards field, so later calls
 * return that same list; if deserialization yields null, the next call reads the file again.
 */
using Newtonsoft.Json;

public class CardReadingService : ICardReadingService
{
    private List<GuCard> cards = null;
    public async Task<List<GuCard>> GetAllCardsAsync()
    {
        if (cards != null)
        {
            return cards;
        }
        var allCardsString = await File.ReadAllTextAsync("allCards.json");
        cards = JsonConvert.DeserializeObject<List<GuCard>>(allCardsString);
        return cards;
    }
}
