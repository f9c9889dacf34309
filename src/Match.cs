/*
 * Entity for one ChaosMatch row, flattening a match into the winner's and loser's id, god, god
 * power and deck code, plus turn and round counts and start and end times. Nearly every column is
 * nullable, so a row can be saved with partial data.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

[Table("ChaosMatch")]
public class Match
{
    /// <summary>
    /// An int key makes Entity Framework treat Id as database-generated by convention.
    /// </summary>
    [Key]
    [Column("Id")]
    public int Id { get; set; }
    [Column("MatchData")]
    public string? MatchData { get; set; }
    [Column("MatchId")]
    public string? MatchId { get; set; }
    [Column("PlayerWonId")]
    public int? PlayerWonId { get; set; }
    [Column("PlayerWonGod")]
    public string? PlayerWonGod { get; set; }
    [Column("PlayerWonGodPower")]
    public string? PlayerWonGodPower { get; set; }
    [Column("PlayerWonDeckCode")]
    public string? PlayerWonDeckCode { get; set; }
    [Column("PlayerLostId")]
    public int? PlayerLostId { get; set; }
    [Column("PlayerLostGodPower")]
    public string? PlayerLostGodPower { get; set; }
    [Column("PlayerLostGod")]
    public string? PlayerLostGod { get; set; }
    [Column("PlayerLostDeckCode")]
    public string? PlayerLostDeckCode { get; set; }
    [Column("TotalTurns")]
    public int? TotalTurns { get; set; }
    [Column("TotalRounds")]
    public int? TotalRounds { get; set; }
    /// <summary>
    /// StartTime and EndTime are non-nullable, so an unset value is stored as 0 rather than null.
    /// </summary>
    [Column("StartTime")]
    public long StartTime { get; set; }
    [Column("EndTime")]
    public long EndTime { get; set; }
}
