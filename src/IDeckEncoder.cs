using static GodHelper;
using Gu.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Contract for encoding a god and its card list into a deck string.
/// </summary>
public interface IDeckEncoder
{
    Task<string> EncodeDeckAsync(God god, List<GuCard> deck);
}
