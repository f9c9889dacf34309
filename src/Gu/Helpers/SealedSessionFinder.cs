/*
 * Gets a user's session for game mode 7 from the game-mode service and deserializes it. Any
 * failure, such as a network error, a non-success status or bad JSON, is swallowed. In that case
 * the method returns null, so callers must handle a null result.
 */
using Gu.Models;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;

namespace Gu.Helpers
{
    public class SealedSessionFinder : ISealedSessionFinder
    {
        private HttpClient _httpClient;

        public SealedSessionFinder(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<SealedSession> FindAsync(int userId)
        {
            string godsUnchainedBaseUri = "https://gamemode.prod.prod.godsunchained.com/user/";
            string sessionSuffix = "/gamemode/7/session";
            string url = godsUnchainedBaseUri + userId + sessionSuffix;
            SealedSession sealedSession = null;

            // The empty catch turns every exception into the null set above.
            try
            {
                var sealedSessionResponse = await _httpClient.GetStringAsync(url);

                sealedSession = JsonConvert.DeserializeObject<SealedSession>(sealedSessionResponse);
            }
            catch (System.Exception) { }

            return sealedSession;
        }
    }
}
