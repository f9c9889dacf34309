// Stand-in for the game's web API, which can't be reached here. A caller puts it into the
// HttpClient it hands GameModesLoader, MatchesHelper, UserFinder and SealedSessionFinder. It
// answers only their routes, from the data the caller gives it, and 404 to anything else.
using System.Collections.Specialized;
using System.Net;
using System.Web;
using Gu.Models;
using Newtonsoft.Json;

namespace Stubs
{
    public class WebApiStandIn : HttpMessageHandler
    {
        public List<GuGameMode> Modes { get; set; } = new List<GuGameMode>();
        public List<GuMatchResult> Matches { get; set; } = new List<GuMatchResult>();
        public List<GuUser> Users { get; set; } = new List<GuUser>();
        public List<SealedSession> Sessions { get; set; } = new List<SealedSession>();

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var query = HttpUtility.ParseQueryString(request.RequestUri!.Query);
            object? body = request.RequestUri.AbsolutePath.Trim('/').Split('/') switch
            {
                ["v0", "mode"] => Modes,
                ["v0", "match"] => FindMatches(query),
                ["account", var id, "properties"] => Users.FirstOrDefault(u => u.UserId.ToString() == id),
                ["user", var id, "gamemode", "7", "session"] => Sessions.FirstOrDefault(s => s.UserId.ToString() == id),
                _ => null
            };
            var response = new HttpResponseMessage(body == null ? HttpStatusCode.NotFound : HttpStatusCode.OK);
            if (body != null)
            {
                response.Content = new StringContent(JsonConvert.SerializeObject(body));
            }
            return Task.FromResult(response);
        }

        /// <summary>
        /// The matches won (player_won) or lost (player_lost) by one id: total counts them all,
        /// records holds the page asked for (page 1 of 100 when absent).
        /// </summary>
        private GuTotalMatchesResult FindMatches(NameValueCollection query)
        {
            var matches = query["player_won"] != null
                ? Matches.Where(m => m.PlayerWonId.ToString() == query["player_won"]).ToList()
                : Matches.Where(m => m.PlayerLostId.ToString() == query["player_lost"]).ToList();
            int page = int.TryParse(query["page"], out var askedPage) ? askedPage : 1;
            int perPage = int.TryParse(query["perPage"], out var askedPerPage) ? askedPerPage : 100;
            return new GuTotalMatchesResult
            {
                Total = matches.Count,
                Page = page,
                PerPage = perPage,
                Matches = matches.Skip((page - 1) * perPage).Take(perPage).ToList()
            };
        }
    }
}
