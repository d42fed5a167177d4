// Stand-in for the civil layer: reads values of a civil object's attribute table.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public static class DatabaseUtils
    {
        /// <summary>Ids of the civil layer's attribute table that the stand-in objects answer.</summary>
        private const uint PipeStartInvertElevation = 0x0205A142;
        private const uint PipeEndInvertElevation = 0x0205A144;
        private const uint StormWaterControlConnectedParts = 420122888;

        /// <summary>
        /// The value of one attribute of a civil object: a pipe's invert elevations (boxed
        /// doubles, in drawing units) or the parts a storm-water control is connected to through
        /// its inlets and outlets (an array of attributes whose values are object ids).
        /// </summary>
        public static object GetAttribute(DBObject obj, uint attributeId)
        {
            switch (attributeId)
            {
                case PipeStartInvertElevation:
                    return ((Pipe)obj).StartInvertElevation;
                case PipeEndInvertElevation:
                    return ((Pipe)obj).EndInvertElevation;
                case StormWaterControlConnectedParts:
                    var swc = (StormWaterControl)obj;
                    var ids = new List<ObjectId>();
                    foreach (var inlet in swc.GetInletDetails())
                        ids.AddRange(inlet.ConnectedObjectIds.Cast<ObjectId>());
                    foreach (var outlet in swc.GetOutletDetails())
                        ids.Add(outlet.ConnectedObjectId);
                    return ids.Where(id => !id.IsNull).Distinct().Select(id => new CivilAttribute(id)).ToArray();
                default:
                    throw new System.ArgumentException("Unknown attribute id " + attributeId, nameof(attributeId));
            }
        }
    }
}
