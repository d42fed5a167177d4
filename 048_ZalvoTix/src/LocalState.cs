using System.ComponentModel;

namespace ZalvoTix
{
    /// <summary>
    /// Local state of a drive item; the description is the connector's text for it.
    /// </summary>
    public enum LocalState
    {
        [Description("Not applicable")]
        eNotApplicable,

        [Description("Stale")]
        eStale,

        [Description("Not cached")]
        eNotCached,

        [Description("New")]
        eNew,

        [Description("Modified")]
        eModified,

        [Description("Cached")]
        eCached,

        [Description("Error")]
        eError,

        [Description("Conflict")]
        eConflict
    }
}
