/*
 * Downloads the game mode list from the public API and deserializes it with Newtonsoft. The result
 * is kept in an instance field, so later calls on the same instance skip the request. A failed
 * request throws and leaves the field null, so the next call tries again.
 */
using Gu.Helpers.Interfaces;
using Gu.Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Gu.Helpers
{
    public class GameModesLoader : IGameModesLoader
    {
        private HttpClient _client;
        private const string gameModesUrl = "https://api.godsunchained.com/v0/mode";
        private List<GuGameMode> gameModes = null;

        public GameModesLoader(HttpClient client)
        {
            _client = client;
        }

        public async Task<List<GuGameMode>> GetAllGameModesAsync()
        {
            if (gameModes != null)
            {
                return gameModes;
            }

            var allGameModesResponse = await _client.GetStringAsync(gameModesUrl);

            gameModes = JsonConvert.DeserializeObject<List<GuGameMode>>(allGameModesResponse);

            return gameModes;
        }
    }
}
