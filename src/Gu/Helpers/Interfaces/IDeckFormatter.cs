/*
 * Contract with two overloads: a deck for one god, and a sealed deck for named gods.
 */
using static GodHelper;
using Gu.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Gu.Helpers.Interfaces
{
    public interface IDeckFormatter
    {
        Task<FormattedDeck> FormatAsync(List<GuCard> deck, God god);

        Task<SealedDeck> FormatAsync(List<GuCard> deck, List<string> gods);
    }
}
