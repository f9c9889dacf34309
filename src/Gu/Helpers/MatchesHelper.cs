/*
 * Gathers every match a user won or lost from the public match endpoint. It first sends the won
 * and lost queries without paging, only to read their Total counts. From these it works out how
 * many pages of 1000 each side needs, starts every page request, and waits for all of them. It
 * then deserializes each page and joins the matches, won pages before lost pages. If any request
 * fails, the exception propagates out of WhenAll and nothing is returned.
 */
using Gu.Helpers.Interfaces;
using Gu.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Gu.Helpers
{
    public class MatchesHelper : IMatchesHelper
    {
        private HttpClient _httpClient;

        public MatchesHelper(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<List<GuMatchResult>> GetAllMatchesFromUserAsync(int guUserId)
        {
            string godsUnchainedBaseUri = "https://api.godsunchained.com/v0/";
            string matchesSuffix = "match";

            var wonUrl = $"{godsUnchainedBaseUri}{matchesSuffix}?player_won={guUserId}";
            var lostUrl = $"{godsUnchainedBaseUri}{matchesSuffix}?player_lost={guUserId}";

            var wonRequest = _httpClient.GetStringAsync(wonUrl);
            var lostRequest = _httpClient.GetStringAsync(lostUrl);

            // Both count requests are started before either is awaited, so they run at the same
            // time.
            await Task.WhenAll(wonRequest, lostRequest);

            var wonResponse = await wonRequest;
            var lostResponse = await lostRequest;

            var totalWonMatchesResult = JsonConvert.DeserializeObject<GuTotalMatchesResult>(wonResponse);
            var totalLostMatchesResult = JsonConvert.DeserializeObject<GuTotalMatchesResult>(lostResponse);

            var allMatches = new List<GuMatchResult>();
            var taskList = new List<Task<string>>();

            // The page count rounds up: a Total of 2500 gives Ceiling(2.5) = 3 pages. A Total of 0
            // gives no pages and adds nothing.
            for (int i = 1; i <= Math.Ceiling((decimal)totalWonMatchesResult.Total / 1000); i++)
            {
                var wonMatchesRequest = _httpClient.GetStringAsync($"{wonUrl}&perPage=1000&page={i}");
                // Blocks the calling thread for 200 ms after each request is started. This spaces
                // out the start times, while the requests themselves still overlap.
                Thread.Sleep(200);
                taskList.Add(wonMatchesRequest);
            }

            for (int i = 1; i <= Math.Ceiling((decimal)totalLostMatchesResult.Total / 1000); i++)
            {
                var lostMatchesRequest = _httpClient.GetStringAsync($"{lostUrl}&perPage=1000&page={i}");
                Thread.Sleep(200);
                taskList.Add(lostMatchesRequest);
            }

            await Task.WhenAll(taskList);

            // Reading the tasks in list order, not completion order, keeps won pages ahead of lost
            // pages, each in page order.
            foreach (var task in taskList)
            {
                var response = await task;
                var pageMatches = JsonConvert.DeserializeObject<GuMatch>(response);
                allMatches.AddRange(pageMatches.Matches);
            }

            return allMatches;
        }
    }
}
