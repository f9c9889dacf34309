/*
 * Contract for getting a user's details from a numeric user id.
 */
using Gu.Models;
using System.Threading.Tasks;

namespace Gu.Helpers.Interfaces
{
    public interface IUserFinder
    {
        Task<GuUser> FindUserAsync(int userId);
    }
}
