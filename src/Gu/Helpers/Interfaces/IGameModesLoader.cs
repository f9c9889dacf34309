/*
 * Contract for getting the full list of game modes.
 */
using Gu.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Gu.Helpers.Interfaces
{
    public interface IGameModesLoader
    {
        Task<List<GuGameMode>> GetAllGameModesAsync();
    }
}
