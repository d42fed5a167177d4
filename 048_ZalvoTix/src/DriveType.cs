using System.ComponentModel;

namespace ZalvoTix
{
    /// <summary>
    /// Kinds of connector drive; the description is the drive type name the connector reports.
    /// </summary>
    public enum DriveType
    {
        [Description("Undefined")]
        Undefined,

        /// <summary>
        /// Cloud document drive, laid out as account\project\folders.
        /// </summary>
        [Description("Autodesk.DataSourceType.BIMDocs")]
        BIM360
    }
}
