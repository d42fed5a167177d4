using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Root of a package's preview data file (.pvd): the superelevation and cant values the
    /// preview runs with.
    /// </summary>
    [XmlRoot]
    public class PreviewData
    {
        [XmlElement]
        public PreviewSuperelevationData Superelevation { get; set; }

        [XmlElement]
        public PreviewCantData Cant { get; set; }
    }
}
