using Newtonsoft.Json;

/// <summary>
/// One asset of GuAssetOverview's "data" list.
/// </summary>
public record GuAsset
{
    [JsonProperty("metadata")]
    public GuAssetMetaData? Metadata { get; set; }
}
