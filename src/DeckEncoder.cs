/// <summary>
/// Builds a deck string made of "GU_1_", the god's enum number, "_", and one code per card in mana
/// order. Each code is the set id and card id taken from the card's LibId and converted from Base10
/// to Base52 by Converter, with the card id left-padded to two characters. Console echo is on for
/// the parameterless constructor.
/// </summary>
public class DeckEncoder : IDeckEncoder
{
    private readonly bool printDeckCode;
    public DeckEncoder(bool printDeckCode)
    {
        this.printDeckCode = printDeckCode;
    }
    public DeckEncoder()
    {
        printDeckCode = true;
    }
    public Task<string> EncodeDeckAsync(GodHelper.God god, List<GuCard> deck)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("GU_1_");
        sb.Append((int)god);
        sb.Append("_");
        if (printDeckCode) Console.Write(sb.ToString());
        // OrderBy is stable, so cards with equal mana keep their order from the deck list.
        foreach (var item in deck.OrderBy(c => c.Mana).ToList())
        {
            var cardCode = EncodeCard(item.LibId);
            sb.Append(cardCode);
            if (printDeckCode) Console.Write(cardCode);
        }
        return Task.FromResult(sb.ToString());
    }
    private string EncodeCard(string libId)
    {
        var fromBase = new Converter(Gu.Helpers.EncodingHelper.Base10, Gu.Helpers.EncodingHelper.Base52);
        var setId = ExtractSetId(libId);
        var cardId = ExtractCardId(libId);
        var convertedSetId = fromBase.Convert(setId);
        var convertedCardId = fromBase.Convert(cardId);
        // Only the card id is padded to two characters; the set id code keeps whatever length
        // Converter returns.
        return convertedSetId+PadLeft(convertedCardId);
    }

    /// <summary>
    /// Prepends padding until the length is reached; longer strings are returned unchanged, never
    /// trimmed.
    /// </summary>
    private string PadLeft(string source, string padding = "A", int length = 2)
    {
        while(source.Length < length) 
        { 
            source = padding + source;
        }
        return source;
    }

    /// <summary>
    /// For a LibId such as "X12-345", the set id is "12" (the first character of the part before
    /// '-' is dropped) and the card id is "345".
    /// </summary>
    private static string ExtractSetId(string libId)
    {
        return libId.Split('-')[0].Substring(1);
    }
    private static string ExtractCardId(string libId)
    {
        return libId.Split('-')[1];
    }
}
