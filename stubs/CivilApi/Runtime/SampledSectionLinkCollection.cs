// Stand-in for the civil layer: the links of a sampled surface section, in offset order.
using System.Collections.ObjectModel;

namespace Autodesk.Civil.Runtime
{
    public class SampledSectionLinkCollection : Collection<SampledSectionLink>
    {
    }
}
