// Stand-in for the host GIS layer's API: a provider's spatial capabilities and the selections the editor offers.
using System.Collections.Generic;
using OSGeo.FDO.Filter;

namespace Autodesk.Gis.UI.ExpressionEditor
{
    public class ExtendedFdoCapability
    {
        /// <summary>The spatial conditions the provider reports.</summary>
        public List<SpatialOperations> SpatialOperations { get; } = new List<SpatialOperations>();

        /// <summary>The spatial selections the editor offers, in the order they are listed.</summary>
        public List<SpatialOperationDefinition> DefinedSpatialOperations { get; } = new List<SpatialOperationDefinition>();
    }
}
