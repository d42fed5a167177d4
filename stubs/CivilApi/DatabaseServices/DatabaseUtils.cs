// Stand-in for the civil layer: reads values of a civil object's attribute table.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public static class DatabaseUtils
    {
        /// <summary>
        /// The value of one attribute of a civil object: a pipe's invert elevations (boxed
        /// doubles, in drawing units) or the parts a storm-water control is connected to through
        /// its inlets and outlets (an array of attributes whose values are object ids).
        /// </summary>
        public static object GetAttribute(DBObject obj, uint attributeId)
        {
            switch (attributeId)
            {
                case C3dEntityPipeAttributesIds.StartInvertElevation:
                    return ((Pipe)obj).StartInvertElevation;
                case C3dEntityPipeAttributesIds.EndInvertElevation:
                    return ((Pipe)obj).EndInvertElevation;
                case C3dEntitySwcAttributesIds.SwcConnectedParts:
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
