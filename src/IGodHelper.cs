using static GodHelper;
using System.Threading.Tasks;

/// <summary>
/// Contract for working out a player's God from their player info.
/// </summary>
public interface IGodHelper
{
    Task<God> GetGod(GuPlayerInfo playerInfo);
}
