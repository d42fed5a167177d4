using System.ComponentModel;

namespace ZalvoTix
{
    /// <summary>
    /// Item properties read from the connector; the description is the property definition id.
    /// </summary>
    public enum PropertyDefinitionId
    {
        [Description("LocalState")]
        LocalState,

        [Description("ForgeHubId")]
        ForgeHubId,

        [Description("ForgeProjectId")]
        ForgeProjectId,

        [Description("ForgeItemId")]
        ForgeItemId,

        [Description("CloudLastModifiedAt")]
        CloudLastModifiedAt,

        [Description("UpdatedBy")]
        UpdatedBy
    }
}
