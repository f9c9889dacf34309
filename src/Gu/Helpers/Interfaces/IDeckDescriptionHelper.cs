/*
 * Contract for building a text description from card ids and a god.
 */
using static GodHelper;
using System.Collections.Generic;

namespace Gu.Helpers.Interfaces
{
    public interface IDeckDescriptionHelper
    {
        string GetDeckDescription(List<int> deck, God god);
    }
}
