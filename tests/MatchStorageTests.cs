/*
 * Stores two matches through one SqliteGodsUnchainedContext on a fresh temporary database file and
 * reads them back through a second context. The assertions therefore see what reached the file
 * rather than tracked entities. The test checks the table name, the generated keys and the round
 * trip of every column.
 */
using Microsoft.EntityFrameworkCore;
using Stubs;

/// <summary>
/// GodsUnchainedContext's model over the SQLite stand-in.
/// </summary>
public class MatchStorageTests
{
    [Fact]
    public void MatchesAreStoredInChaosMatchAndReadBack()
    {
        // A new GUID file name keeps each run on its own empty database.
        var databasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        var connectionString = $"Data Source={databasePath}";
        var result = new GuMatchResult { GameId = Guid.NewGuid(), PlayerWonId = 7, PlayerLostId = 8, TotalTurns = 14, TotalRounds = 7, UnixGameStartTime = 1700000000, UnixGameEndTime = 1700000600 };
        var winner = new GuPlayerInfo { UserId = 7, God = "war", GodPower = 101 };
        var loser = new GuPlayerInfo { UserId = 8, God = "light", GodPower = 102 };

        using (var context = new SqliteGodsUnchainedContext(connectionString))
        {
            context.Database.EnsureCreated();
            context.Matches.Add(new Match
            {
                MatchId = result.GameId.ToString(),
                PlayerWonId = result.PlayerWonId,
                PlayerWonGod = winner.God,
                PlayerWonGodPower = winner.GodPower.ToString(),
                PlayerWonDeckCode = "GU_1_6_BAB",
                PlayerLostId = result.PlayerLostId,
                PlayerLostGod = loser.God,
                PlayerLostGodPower = loser.GodPower.ToString(),
                PlayerLostDeckCode = "GU_1_3_BBF",
                TotalTurns = result.TotalTurns,
                TotalRounds = result.TotalRounds,
                StartTime = result.UnixGameStartTime,
                EndTime = result.UnixGameEndTime
            });
            // A row with only ids set shows how unset columns are stored.
            context.Matches.Add(new Match { MatchId = Guid.NewGuid().ToString(), PlayerWonId = 8, PlayerLostId = 7 });
            context.SaveChanges();
        }

        using (var context = new SqliteGodsUnchainedContext(connectionString))
        {
            // Raw SQL proves the table is really named ChaosMatch. SqlQueryRaw of a scalar reads
            // the column named Value, hence the alias.
            Assert.Equal(2, context.Database.SqlQueryRaw<int>("SELECT COUNT(*) AS Value FROM ChaosMatch").ToList().Single());
            var matches = context.Matches.OrderBy(m => m.Id).ToList();
            // The database assigns the keys on save, and the test relies on the first added row
            // getting the lower Id.
            Assert.Equal(2, matches.Select(m => m.Id).Distinct().Count());
            var stored = matches[0];
            Assert.Equal((result.GameId.ToString(), 7, "war", "101", "GU_1_6_BAB"), (stored.MatchId, stored.PlayerWonId, stored.PlayerWonGod, stored.PlayerWonGodPower, stored.PlayerWonDeckCode));
            Assert.Equal((8, "light", "102", "GU_1_3_BBF"), (stored.PlayerLostId, stored.PlayerLostGod, stored.PlayerLostGodPower, stored.PlayerLostDeckCode));
            Assert.Equal((14, 7, 1700000000L, 1700000600L), (stored.TotalTurns, stored.TotalRounds, stored.StartTime, stored.EndTime));
            // The second row's unset times read back as 0.
            Assert.Equal((0L, 0L), (matches[1].StartTime, matches[1].EndTime));
        }
        // Both contexts are disposed by this point, before the file is removed.
        File.Delete(databasePath);
    }
}
