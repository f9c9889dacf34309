using Gu.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Contract for loading the full card catalogue as card models.
/// </summary>
public interface ICardReadingService
{
    Task<List<GuCard>> GetAllCardsAsync();
}
