using Gu.Helpers;
using Gu.Models;
using Stubs;

/// <summary>
/// The web helpers over an HttpClient on the web API stand-in.
/// </summary>
public class WebHelpersTests
{
    private readonly WebApiStandIn webApi = new WebApiStandIn();
    private readonly HttpClient client;

    public WebHelpersTests()
    {
        client = new HttpClient(webApi);
    }

    [Fact]
    public async Task GameModesLoaderReadsNestedPropertiesAndCachesTheFirstResult()
    {
        // A mode with nested properties, pool rules and a decimal offer rate checks that all of
        // them survive the JSON round trip.
        webApi.Modes.Add(new GuGameMode
        {
            Id = 7,
            Name = "Sealed",
            Live = true,
            Properties = new GuGameModeProperties
            {
                Type = 7,
                PoolRules = new GuGameModelPoolRules
                {
                    Sets = new List<string> { "core" },
                    OfferRates = new Dictionary<string, decimal> { ["legendary"] = 0.0125m }
                }
            }
        });
        var loader = new GameModesLoader(client);

        var modes = await loader.GetAllGameModesAsync();
        webApi.Modes = new List<GuGameMode>();

        Assert.Equal("Sealed", modes.Single().Name);
        Assert.Equal("core", modes[0].Properties.PoolRules.Sets.Single());
        Assert.Equal(0.0125m, modes[0].Properties.PoolRules.OfferRates["legendary"]);
        Assert.Same(modes, await loader.GetAllGameModesAsync());
    }

    [Fact]
    public async Task MatchesHelperFetchesEveryPageOfWonAndLostMatches()
    {
        for (int i = 0; i < 1001; i++)
        {
            webApi.Matches.Add(Match(7, 8));
        }
        webApi.Matches.Add(Match(8, 7));
        webApi.Matches.Add(Match(9, 7));
        // Player 8 beating 9 doesn't involve 7, so this match must not be returned.
        webApi.Matches.Add(Match(8, 9));

        var matches = await new MatchesHelper(client).GetAllMatchesFromUserAsync(7);

        // 1001 won plus the two lost matches give 1003 distinct games.
        Assert.Equal(1003, matches.Select(m => m.GameId).Distinct().Count());
        // The last result is the loss to 9, so lost matches follow the won ones.
        var lost = matches.Last();
        Assert.Equal(9, lost.PlayerWonId);
        Assert.Equal(new[] { "light", "war" }, lost.Players!.Select(p => p.God));
        Assert.Equal(101, lost.Players![1].GodPower);
        Assert.Equal(new List<int> { 1, 2, 3 }, lost.Players[1].Cards);
    }

    [Fact]
    public async Task UserFinderReturnsTheUserAndThrowsForAnUnknownId()
    {
        webApi.Users.Add(new GuUser { UserId = 7, UserName = "tester", Level = 12, WonMatches = 30, LostMatches = 20 });
        var finder = new UserFinder(client);

        var user = await finder.FindUserAsync(7);

        Assert.Equal(("tester", 12, 30, 20), (user.UserName, user.Level, user.WonMatches, user.LostMatches));
        // An unknown id gets a 404, which FindUserAsync turns into HttpRequestException.
        await Assert.ThrowsAsync<HttpRequestException>(() => finder.FindUserAsync(8));
    }

    [Fact]
    public async Task SealedSessionFinderReturnsTheSessionOrNull()
    {
        webApi.Sessions.Add(new SealedSession
        {
            UserId = 7,
            GodPool = new List<string> { "war", "light", "death" },
            CardPool = new List<int> { 1, 4, 6 },
            Win = 3,
            Loss = 1
        });
        var finder = new SealedSessionFinder(client);

        var session = await finder.FindAsync(7);

        // Gods joins the god pool with a comma and a space.
        Assert.Equal("war, light, death", session.Gods);
        Assert.Equal(new List<int> { 1, 4, 6 }, session.CardPool);
        Assert.Equal((3, 1), (session.Win, session.Loss));
        // No session for 8 means a 404 and a null result, not an exception.
        Assert.Null(await finder.FindAsync(8));
    }

    /// <summary>
    /// Builds one game with a fresh GameId: the winner comes first with light, god power 102 and
    /// cards 4 and 5, and the loser second with war, god power 101 and cards 1, 2 and 3.
    /// </summary>
    private static GuMatchResult Match(int winnerId, int loserId)
    {
        return new GuMatchResult
        {
            GameId = Guid.NewGuid(),
            PlayerWonId = winnerId,
            PlayerLostId = loserId,
            Players = new List<GuPlayerInfo>
            {
                new GuPlayerInfo { UserId = winnerId, God = "light", GodPower = 102, Cards = new List<int> { 4, 5 } },
                new GuPlayerInfo { UserId = loserId, God = "war", GodPower = 101, Cards = new List<int> { 1, 2, 3 } }
            }
        };
    }
}
