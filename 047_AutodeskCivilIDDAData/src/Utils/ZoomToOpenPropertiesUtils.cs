/*
 * Resolves a GUID string into an AutoCAD ObjectId by trying three sources in turn. It first does a
 * direct lookup in the reader's ObjectIdLookup. It then looks for a multi-slope entry whose list
 * contains the GUID, and finally for a base-flow inflow keyed by the GUID, whose destination it
 * looks up.
 */
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;

namespace Autodesk.Civil.IDDA.Data.Utils;

public static class ZoomToOpenPropertiesUtils
{
    /// <summary>
    /// The first two steps treat both null and ObjectId.Null as a miss and fall through. The last
    /// step's result is returned as it is, so callers may still receive null or ObjectId.Null.
    /// </summary>
    public static ObjectId? GetObjectId(string? objGuid, APSDrainageSystemReader apsDrainageSystemReader)
    {
        ObjectId? objectId = null;
        objectId = apsDrainageSystemReader.ObjectIdLookup.GetObjectIdFromGuid(objGuid);

        if (objectId != null && objectId != ObjectId.Null)
        {
            return objectId;
        }

        objectId = TryGetMultiSlopeChannelObjectId(objGuid, apsDrainageSystemReader);

        if (objectId != null && objectId != ObjectId.Null)
        {
            return objectId;
        }

        objectId = TryGetBaseFlowObjectId(objGuid, apsDrainageSystemReader);

        return objectId;
    }

    private static ObjectId? TryGetMultiSlopeChannelObjectId(string? objGuid, APSDrainageSystemReader apsDrainageSystemReader)
    {
        // If no entry lists objGuid, FirstOrDefault yields a default pair whose Key is null, which
        // the check below treats as no match. If several entries list it, the first one enumerated
        // wins.
        var kvp = MultiSlopeDictionary.ChannelGuidToNameAndMultiSlopeGuid
                .FirstOrDefault(x => x.Value.Item2
                    .Any(channel => channel == objGuid));

        if (!string.IsNullOrEmpty(kvp.Key))
        {
            return apsDrainageSystemReader.ObjectIdLookup.GetObjectIdFromGuid(kvp.Key);
        }

        return null;
    }

    private static ObjectId? TryGetBaseFlowObjectId(string? objGuid, APSDrainageSystemReader apsDrainageSystemReader)
    {
        foreach (var drainageSystem in apsDrainageSystemReader.DrainageSystems)
        {

            var hasInflow = drainageSystem.Inflows.TryGetValue(objGuid, out var inflow);

            if (!hasInflow)
            {
                continue;
            }

            // An inflow of any other kind makes this cast yield null, and the loop moves on to the
            // next drainage system.
            var waterInflow = inflow?.WaterInflow as Autodesk_aec_water_component_baseFlow_1_0_0_infoObj;

            if (waterInflow != null)
            {
                var destinationId = waterInflow.Value.DestinationReference.ObjectId.Id;

                // The first base-flow match ends the search, even when this lookup finds nothing.
                return apsDrainageSystemReader.ObjectIdLookup.GetObjectIdFromGuid(destinationId);
            }

        }

        return null;
    }
}
