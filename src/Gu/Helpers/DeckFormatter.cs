/*
 * Turns a list of card models into display-ready decks. The first overload makes one bucket per
 * god name found in the cards, gets a deck code from the injected encoder and a description from
 * the card ids, and builds a mana curve. The second overload takes god names from the caller,
 * fills a bucket for each of the first three plus one for all other cards, and calls neither
 * collaborator. Both overloads group the same way: sort cards by mana, filter by god with a
 * case-insensitive compare, and merge them by card id into counts.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Gu.Helpers.Interfaces;
using Gu.Models;
using static GodHelper;
using System.Linq;

namespace Gu.Helpers
{
    public class DeckFormatter : IDeckFormatter
    {
        private readonly IDeckEncoder _deckEncoder;
        private readonly IDeckDescriptionHelper _deckDescriptionHelper;

        public DeckFormatter(IDeckEncoder deckEncoder, IDeckDescriptionHelper deckDescriptionHelper)
        {
            _deckEncoder = deckEncoder;
            _deckDescriptionHelper = deckDescriptionHelper;
        }

        public async Task<FormattedDeck> FormatAsync(List<GuCard> deck, God god)
        {
            List<GodCards> cards = new List<GodCards>();

            foreach(var singleGod in deck.Select(d => d.God).Distinct().ToList())
            {
                // Sorting before grouping puts the entries in ascending mana order, because
                // GroupBy keeps the order in which each key first appears. Example: two copies of
                // card 5 at cost 3 and one card 8 at cost 1 give card 8 (Count 1), then card 5
                // (Count 2).
                cards.Add(new GodCards
                {
                    God = singleGod,
                    Cards = deck.OrderBy(d => d.Mana).Where(o => o.God.ToLower() == singleGod.ToLower()).GroupBy(d => d.CardId).Select(g => new CardOccurance
                    {
                        Count = g.Count(),
                        Card = g.First()
                    }).ToList()
                });
            }

            // The encoder gets the god argument rather than the gods found in the cards, along
            // with the full list, duplicates included.
            var deckCode = await _deckEncoder.EncodeDeckAsync(god, deck);

            var deckDescription = _deckDescriptionHelper.GetDeckDescription(deck.Select(d => d.CardId).ToList(), god);

            var formattedDeck = new FormattedDeck
            {
                God = god,
                CardsPerGod = cards,
                DeckCode = deckCode,
                DeckDescription = deckDescription,
                ManaCurve = deck.Where(d => d.Mana < 9).OrderBy(d => d.Mana).GroupBy(d => d.Mana).ToDictionary(group => group.Key, group => group.Count())
            };

            // Costs of 9 and above share key 9, so costs 9, 10 and 12 give ManaCurve[9] = 3. Add
            // cannot clash because the query above kept only costs below 9, and key 9 is present
            // even when its count is zero.
            formattedDeck.ManaCurve.Add(9, deck.Count(d => d.Mana > 8));

            return formattedDeck;
        }

        /// <summary>
        /// Needs at least three names in gods, because indexes 0 to 2 are read directly and a
        /// shorter list throws ArgumentOutOfRangeException. The method has no await, so the task it
        /// returns is already complete.
        /// </summary>
        public async Task<SealedDeck> FormatAsync(List<GuCard> deck, List<string> gods)
        {
            List<GodCards> cardsPerGod = new List<GodCards>();

            cardsPerGod.Add(new GodCards
            {
                God = gods[0],
                Cards = deck.OrderBy(d => d.Mana).Where(o => o.God.ToLower() == gods[0].ToLower()).GroupBy(d => d.CardId).Select(g => new CardOccurance
                {
                    Count = g.Count(),
                    Card = g.First()
                }).ToList()
            });

            cardsPerGod.Add(new GodCards
            {
                God = gods[1],
                Cards = deck.OrderBy(d => d.Mana).Where(o => o.God.ToLower() == gods[1].ToLower()).GroupBy(d => d.CardId).Select(g => new CardOccurance
                {
                    Count = g.Count(),
                    Card = g.First()
                }).ToList()
            });

            cardsPerGod.Add(new GodCards
            {
                God = gods[2],
                Cards = deck.OrderBy(d => d.Mana).Where(o => o.God.ToLower() == gods[2].ToLower()).GroupBy(d => d.CardId).Select(g => new CardOccurance
                {
                    Count = g.Count(),
                    Card = g.First()
                }).ToList()
            });

            // Every name in gods is excluded here, not just the first three, so a card that
            // matches a fourth name ends up in no bucket.
            cardsPerGod.Add(new GodCards
            {
                God = "neutral",
                Cards = deck.OrderBy(d => d.Mana).Where(o => !gods.Any(g => g.ToLower() == o.God.ToLower())).GroupBy(d => d.CardId).Select(g => new CardOccurance
                {
                    Count = g.Count(),
                    Card = g.First()
                }).ToList()
            });

            return new SealedDeck
            {
                CardsPerGod = cardsPerGod
            };
        }
    }

    public class FormattedDeck
    {
        public string DeckCode { get; set; }
        public List<GodCards> CardsPerGod { get; set; }
        public string DeckDescription { get; set; }
        public Dictionary<int, int> ManaCurve { get; set; }
        public God God { get; set; }
    }

    public class SealedDeck
    {
        public List<GodCards> CardsPerGod { get; set; }
    }

    public class GodCards
    {
        public string God { get; set; }
        public List<CardOccurance> Cards { get; set; }
    }
}
