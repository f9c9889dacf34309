/*
 * Contract for getting every match a given user has won or lost.
 */
using Gu.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Gu.Helpers.Interfaces
{
    public interface IMatchesHelper
    {
        Task<List<GuMatchResult>> GetAllMatchesFromUserAsync(int guUserId);
    }
}
