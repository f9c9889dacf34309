/*
 * Contract for getting the assets owned by a numeric user id.
 */
using Gu.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Gu.Helpers.Interfaces
{
    public interface IUserAssetsHelper
    {
        Task<List<GuAsset>> GetUserAssetsAsync(int userId);
    }
}
