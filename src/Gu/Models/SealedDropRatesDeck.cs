/*
 * Groups cards by god with a decimal drop rate per card, and separately pairs a card with an
 * occurrence count.
 */
using Gu.Helpers;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Gu.Models;

public class SealedDropRatesDeck
{
    public List<GodCardsDropRate> CardsPerGod { get; set; }

    public SealedDropRatesDeck()
    {
        // Starts empty so callers can add gods without a null check.
        CardsPerGod = new List<GodCardsDropRate>();
    }
}

public class GodCardsDropRate
{
    public string God { get; set; }
    public List<CardDropRate> Cards { get; set; }
}

public class CardDropRate
{
    public GuCard Card { get; set; }
    public decimal DropRate { get; set; }
}

public class CardOccurance
{
    public int Count { get; set; }
    public GuCard Card { get; set; }
}
