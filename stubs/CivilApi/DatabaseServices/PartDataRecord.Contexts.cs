// Stand-in for the civil layer: the size meanings a part's data supports (those its fields carry), and its field of a meaning.
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PartDataRecord
    {
        public PartContextType[] GetSupportedContexts()
            => Fields.Select(f => f.Context).Where(c => c != PartContextType.Undefined).Distinct().ToArray();

        /// <summary>The field carrying the meaning; null where the part has none.</summary>
        public PartDataField GetDataFieldBy(PartContextType context) => Fields.FirstOrDefault(f => f.Context == context);
    }
}
