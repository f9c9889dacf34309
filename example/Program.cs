using Gu.Helpers;
using Newtonsoft.Json;
using Stubs;

/// <summary>
/// Joins the library's classes as a caller would, over the web API and SQL Server stand-ins:
/// a user, their matches' decks, the stored match rows, their sealed session and the live modes.
/// </summary>
public class Program
{
    public static async Task Main(string[] args)
    {
        // Without an argument the user id is 7, and a non-numeric argument makes int.Parse throw.
        int userId = args.Length > 0 ? int.Parse(args[0]) : 7;
        var webApi = JsonConvert.DeserializeObject<WebApiStandIn>(File.ReadAllText("webapi.json"))!;
        var client = new HttpClient(webApi);
        var cardReadingService = new CardReadingService();
        var godHelper = new GodHelper(cardReadingService);
        var deckLoader = new DeckLoader(cardReadingService);
        var deckFormatter = new DeckFormatter(new DeckEncoder(false), new DeckDescriptionHelper());

        var user = await new UserFinder(client).FindUserAsync(userId);
        Console.WriteLine($"{user.UserName} (level {user.Level}): {user.WonMatches} won, {user.LostMatches} lost");

        using var context = new SqliteGodsUnchainedContext("Data Source=matches.db");
        // Creates matches.db and its table on the first run; later runs reuse the file, so rows
        // accumulate across runs.
        context.Database.EnsureCreated();
        foreach (var match in await new MatchesHelper(client).GetAllMatchesFromUserAsync(userId))
        {
            Console.WriteLine($"Match {match.GameId}: {match.PlayerWonId} beat {match.PlayerLostId} in {match.TotalTurns} turns");
            // Both maps are keyed by user id and filled for each player, so the insert below can
            // look up the winner's and the loser's god and deck code.
            var gods = new Dictionary<int, GodHelper.God>();
            var deckCodes = new Dictionary<int, string>();
            foreach (var player in match.Players!)
            {
                gods[player.UserId] = await godHelper.GetGod(player);
                var deck = await deckFormatter.FormatAsync(await deckLoader.LoadDeck(player.Cards), gods[player.UserId]);
                deckCodes[player.UserId] = deck.DeckCode;
                var curve = string.Join(" ", deck.ManaCurve.Select(c => $"{c.Key}:{c.Value}"));
                Console.WriteLine($"  {player.UserId} {deck.God}: {deck.DeckCode} \"{deck.DeckDescription}\" curve {curve}");
            }
            // The check queries the database, so a GameId saved by an earlier run is not added
            // again.
            if (!context.Matches.Any(m => m.MatchId == match.GameId.ToString()))
            {
                // First throws if no player carries the winning or the losing id.
                var winner = match.Players.First(p => p.UserId == match.PlayerWonId);
                var loser = match.Players.First(p => p.UserId == match.PlayerLostId);
                context.Matches.Add(new Match
                {
                    MatchId = match.GameId.ToString(),
                    PlayerWonId = match.PlayerWonId,
                    PlayerWonGod = gods[winner.UserId].ToString(),
                    PlayerWonGodPower = winner.GodPower.ToString(),
                    PlayerWonDeckCode = deckCodes[winner.UserId],
                    PlayerLostId = match.PlayerLostId,
                    PlayerLostGod = gods[loser.UserId].ToString(),
                    PlayerLostGodPower = loser.GodPower.ToString(),
                    PlayerLostDeckCode = deckCodes[loser.UserId],
                    TotalTurns = match.TotalTurns,
                    TotalRounds = match.TotalRounds,
                    StartTime = match.UnixGameStartTime,
                    EndTime = match.UnixGameEndTime
                });
            }
        }
        context.SaveChanges();
        Console.WriteLine($"ChaosMatch holds {context.Matches.Count()} rows");

        var session = await new SealedSessionFinder(client).FindAsync(userId);
        if (session != null)
        {
            Console.WriteLine($"Sealed session ({session.Gods}): {session.Win} won, {session.Loss} lost");
            // The sealed overload takes the session's god names and groups the cards per god in
            // that order, then neutral.
            var sealedDeck = await deckFormatter.FormatAsync(await deckLoader.LoadDeck(session.CardPool), session.GodPool);
            foreach (var group in sealedDeck.CardsPerGod)
            {
                Console.WriteLine($"  {group.God}: {string.Join(", ", group.Cards.Select(o => $"{o.Count}x {o.Card.Name}"))}");
            }
        }

        var modes = await new GameModesLoader(client).GetAllGameModesAsync();
        Console.WriteLine($"Live modes: {string.Join(", ", modes.Where(m => m.Live).Select(m => m.Name))}");
    }
}
