/*
 * Turns card ids into card models. Each call fetches the whole catalogue once and scans it for
 * each id, keeping the input order. Unknown ids are dropped silently, and a repeated id adds the
 * same catalogue entry again.
 */
using Gu.Helpers.Interfaces;
using Gu.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Gu.Helpers
{
    public class DeckLoader : IDeckLoader
    {
        private readonly ICardReadingService _cardReadingService;

        public DeckLoader(ICardReadingService cardReadingService)
        {
            _cardReadingService = cardReadingService;
        }

        public async Task<List<GuCard>> LoadDeck(List<int> cards)
        {
            var allCards = await _cardReadingService.GetAllCardsAsync();

            var deck = new List<GuCard>();

            foreach (var cardId in cards)
            {
                var card = allCards.FirstOrDefault(a => a.CardId == cardId);

                if (card != null)
                {
                    deck.Add(card);
                }
            }

            return deck;
        }
    }
}
