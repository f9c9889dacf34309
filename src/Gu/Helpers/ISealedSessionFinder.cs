/*
 * Contract for getting a user's SealedSession from a numeric user id.
 */
using Gu.Models;
using System.Threading.Tasks;

namespace Gu.Helpers
{
    public interface ISealedSessionFinder
    {
        Task<SealedSession> FindAsync(int userId);
    }
}
