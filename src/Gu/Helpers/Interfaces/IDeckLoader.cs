/*
 * Contract for turning a list of card ids into card models.
 */
using Gu.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Gu.Helpers.Interfaces
{
    public interface IDeckLoader
    {
        Task<List<GuCard>> LoadDeck(List<int> cards);
    }
}
