/*
 * Exercises deck loading, god lookup, encoding and formatting against the card data read by one
 * CardReadingService, which DeckLoader and GodHelper share. The formatter's deck code is compared
 * with a DeckEncoder built with the same argument.
 */
using Gu.Helpers;

/// <summary>
/// Reads the shipped allCards.json through CardReadingService, as a caller of the library does.
/// </summary>
public class DeckTests
{
    private readonly CardReadingService cardReadingService = new CardReadingService();
    private readonly DeckLoader deckLoader;
    private readonly DeckFormatter deckFormatter = new DeckFormatter(new DeckEncoder(false), new DeckDescriptionHelper());

    public DeckTests()
    {
        deckLoader = new DeckLoader(cardReadingService);
    }

    [Fact]
    public async Task LoadDeckKeepsOrderAndDuplicatesAndDropsUnknownIds()
    {
        // 99999 has no card, so it is dropped, while the repeated 3 stays in place.
        var deck = await deckLoader.LoadDeck(new List<int> { 3, 1, 3, 99999 });

        Assert.Equal(new[] { 3, 1, 3 }, deck.Select(c => c.CardId));
        Assert.Equal("Warlord of Ash", deck[0].Name);
    }

    [Fact]
    public async Task GetGodUsesTheNameThenTheGodPowerThenDeath()
    {
        var godHelper = new GodHelper(cardReadingService);

        // A god name wins when present. An empty name falls back to the god power (105 gives
        // nature), and a blank name with the unknown power 999 gives death.
        Assert.Equal(GodHelper.God.light, await godHelper.GetGod(new GuPlayerInfo { God = "light", GodPower = 105 }));
        Assert.Equal(GodHelper.God.nature, await godHelper.GetGod(new GuPlayerInfo { God = "", GodPower = 105 }));
        Assert.Equal(GodHelper.God.death, await godHelper.GetGod(new GuPlayerInfo { God = " ", GodPower = 999 }));
    }

    [Fact]
    public async Task EncodeDeckOrdersByManaAndPadsTheCardPart()
    {
        // The input order 3,1,5,2 is not the encoded order, because the cards are sorted by mana
        // before each gets its padded card part.
        var deck = await deckLoader.LoadDeck(new List<int> { 3, 1, 5, 2 });

        // war is 6; L1-1 "B"+"AB", L1-2 "B"+"AC", L2-104 "C"+"CA", L1-530 "B"+"KK".
        Assert.Equal("GU_1_6_BABBACCCABKK", await new DeckEncoder(false).EncodeDeckAsync(GodHelper.God.war, deck));
    }

    [Fact]
    public async Task FormatGroupsPerGodAndCountsTheManaCurve()
    {
        // Card 2 appears twice, and 16 and 14 land in the neutral group.
        var deck = await deckLoader.LoadDeck(new List<int> { 2, 1, 2, 3, 16, 14 });

        var formatted = await deckFormatter.FormatAsync(deck, GodHelper.God.war);

        Assert.Equal(new[] { "war", "neutral" }, formatted.CardsPerGod.Select(g => g.God));
        // Each god group lists a card once with its count, here by rising id.
        Assert.Equal(new[] { (1, 1), (2, 2), (3, 1) }, formatted.CardsPerGod[0].Cards.Select(o => (o.Card.CardId, o.Count)));
        Assert.Equal(await new DeckEncoder(false).EncodeDeckAsync(GodHelper.God.war, deck), formatted.DeckCode);
        Assert.False(string.IsNullOrEmpty(formatted.DeckDescription));
        // The curve maps mana cost to card count: two of the six cards cost 3 and two cost 9.
        Assert.Equal(2, formatted.ManaCurve[3]);
        Assert.Equal(2, formatted.ManaCurve[9]);
    }

    [Fact]
    public async Task SealedFormatGivesThreeGodsThenNeutral()
    {
        var deck = await deckLoader.LoadDeck(new List<int> { 9, 1, 4, 6, 14, 4 });

        // The sealed overload takes three god names and lists their groups in that order, followed
        // by neutral.
        var sealedDeck = await deckFormatter.FormatAsync(deck, new List<string> { "war", "light", "death" });

        Assert.Equal(new[] { "war", "light", "death", "neutral" }, sealedDeck.CardsPerGod.Select(g => g.God));
        Assert.Equal(2, sealedDeck.CardsPerGod[1].Cards.Single().Count);
        // Neutral cards come out as 14 then 9, not in input order.
        Assert.Equal(new[] { 14, 9 }, sealedDeck.CardsPerGod[3].Cards.Select(o => o.Card.CardId));

        // God names match regardless of case.
        var capitalized = await deckFormatter.FormatAsync(deck, new List<string> { "War", "Light", "Death" });
        Assert.Equal(new[] { 14, 9 }, capitalized.CardsPerGod[3].Cards.Select(o => o.Card.CardId));
        // Two god names are too few and throw ArgumentOutOfRangeException.
        await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => deckFormatter.FormatAsync(deck, new List<string> { "war", "light" }));
    }
}
