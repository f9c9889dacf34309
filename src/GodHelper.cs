public class GodHelper : IGodHelper
{
    private readonly ICardReadingService cardReadingService;
    public GodHelper(ICardReadingService cardReadingService)
    {
        this.cardReadingService = cardReadingService;
    }
    public async Task<God> GetGod(GuPlayerInfo playerInfo)
    {
        var allCards = await cardReadingService.GetAllCardsAsync();
        // Enum.Parse is case-sensitive here and throws on a name outside God.
        if (!string.IsNullOrWhiteSpace(playerInfo.God)) return Enum.Parse<God>(playerInfo.God);

        // chaos seems to use CardId instead of GodCardId
        var godPowerCard = allCards.FirstOrDefault(a => a.CardId == playerInfo.GodPower);
        if (godPowerCard != null) return Enum.Parse<God>(godPowerCard.God);

        // despite bad data from chaos, death is always the default God, so gamble death at worst 
        // https://github.com/ProjectChaosTCG/client_api_doc/blob/master/Data_Type_Models.md#god
        return God.death;
    }

    /// <summary>
    /// Values start at 1 and their numbers go into deck codes, so reordering them changes every
    /// code.
    /// </summary>
    public enum God
    {
        death = 1,
        deception,
        light,
        magic,
        nature,
        war
    }
}
