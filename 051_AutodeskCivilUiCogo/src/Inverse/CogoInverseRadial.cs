/*
 * A radial inverse that holds an occupied point, a backsight point and a list of further points.
 */
using System.Collections.Generic;

namespace Autodesk.Civil.UiCogo.Inverse
{
    internal class CogoInverseRadial : CogoInverse
    {
        public override string InverseType => "Radial";
        public CogoInversePoint OccupiedPoint { get; set; }
        public CogoInversePoint BacksightPoint { get; set; }

        /// <summary>
        /// The list starts empty with the record and is filled by callers through Points.
        /// </summary>
        private List<CogoInversePoint> _points = new List<CogoInversePoint>();
        public List<CogoInversePoint> Points => _points;
    }
}
