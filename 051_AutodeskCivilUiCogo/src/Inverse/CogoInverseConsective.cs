/*
 * Inverse kind that holds a list of points and reports a fixed InverseType label.
 */
using System.Collections.Generic;

namespace Autodesk.Civil.UiCogo.Inverse
{
    class CogoInverseConsective : CogoInverse
    {
        #region Public properties
        public override string InverseType
        {
            get
            {
                return "Consective Points";
            }
        }

        private List<CogoInversePoint> _points = new List<CogoInversePoint>();
        /// <summary>
        /// No setter: callers change the single list in place rather than replacing it.
        /// </summary>
        public List<CogoInversePoint> Points
        {
            get { return _points; }
        }
        #endregion
    }
}
