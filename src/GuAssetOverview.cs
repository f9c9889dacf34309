/*
 * Holds the "data" array of assets; null when that key is absent.
 */
using Newtonsoft.Json;
// added based on https://chaos-reference.readthedocs.io/en/latest/Client_API_Documentation/ClientRoutes/?h=asset#getting-all-assets
public record GuAssetOverview
{
    [JsonProperty("data")]
    public List<GuAsset>? GuAssets { get; set; }
}
