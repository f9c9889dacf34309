/*
 * Gets a user's account properties in extended format and deserializes them. There is no error
 * handling: GetStringAsync throws HttpRequestException on a non-success status, and that exception
 * reaches the caller.
 */
using Gu.Helpers.Interfaces;
using Gu.Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Gu.Helpers
{
    public class UserFinder : IUserFinder
    {
        private string findUserBaseUrl = "https://game-legacy.prod.prod.godsunchained.com/account/";
        private string properties = "/properties?format=extended";
        private HttpClient client;

        public UserFinder(HttpClient httpClient)
        {
            client = httpClient;
        }

        public async Task<GuUser> FindUserAsync(int userId)
        {
            string userResponse = await client.GetStringAsync($"{findUserBaseUrl}{userId}{properties}");
            return JsonConvert.DeserializeObject<GuUser>(userResponse);
        }
    }
}
