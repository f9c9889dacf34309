/*
 * Entity Framework context that stores Match rows in SQL Server through a fixed connection string.
 */
using Microsoft.EntityFrameworkCore;

public class GodsUnchainedContext:DbContext
{
    private string _connectionString = @"Data Source=.\;Initial Catalog=GodsUnchained2;Integrated Security=SSPI;Encrypt=false";
    public DbSet<Match> Matches { get; set; }
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder.UseSqlServer(_connectionString);

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Names the same table as the [Table] attribute on Match; if they differ, this fluent
        // mapping takes precedence.
        modelBuilder.Entity<Match>().ToTable("ChaosMatch");
    }
}
