/*
 * Two small records: one pairs an id with a name and god, the other pairs a card id with a
 * required flag.
 */
namespace Gu.Helpers;

public record IdName
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public GodHelper.God God { get; set; }
}

public record CardIdBoolean
{
    public int CardId { get; set; }
    /// <summary>
    /// Get-only, so it is fixed by the constructor and defaults to false.
    /// </summary>
    public bool Required { get; }

    public CardIdBoolean(int cardId, bool required = false)
    {
        CardId = cardId;
        Required = required;
    }
}
