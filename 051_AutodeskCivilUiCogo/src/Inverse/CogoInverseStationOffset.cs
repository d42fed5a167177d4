/*
 * A station-offset inverse that names an alignment and keeps a list of lines, each given as a pair
 * of points.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.UiCogo.Inverse
{
    internal class CogoInverseStationOffset : CogoInverse
    {
        public override string InverseType => "Station-Offset";
        public string AlignmentName { get; set; }

        /// <summary>
        /// Each pair stores one point as the key and one as the value; because this is a list
        /// rather than a dictionary, repeated pairs are allowed.
        /// </summary>
        private List<KeyValuePair<CogoInversePoint, CogoInversePoint>> _lines = new List<KeyValuePair<CogoInversePoint, CogoInversePoint>>();
        public List<KeyValuePair<CogoInversePoint, CogoInversePoint>> Lines => _lines;
    }
}
