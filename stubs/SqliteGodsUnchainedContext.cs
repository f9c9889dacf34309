// Stand-in for SQL Server, which doesn't run here: GodsUnchainedContext on SQLite, with the
// connection string its caller gives. It inherits the model, Match in the table ChaosMatch.
using Microsoft.EntityFrameworkCore;

namespace Stubs
{
    public class SqliteGodsUnchainedContext : GodsUnchainedContext
    {
        private readonly string connectionString;

        public SqliteGodsUnchainedContext(string connectionString)
        {
            this.connectionString = connectionString;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
            => optionsBuilder.UseSqlite(connectionString);
    }
}
