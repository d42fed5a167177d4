/*
 * Holds a named, numbered point with its raw description, keeping x, y, z and rotation in one
 * four-element array.
 */
namespace Autodesk.CVE.Data.Vesper
{
    public class VesperCivil3DPoint
    {
        public string Name { get; set; }
        public string RawDescription { get; set; }
        public int Number { get; set; }
        /// <summary>
        /// Returns the internal array itself, so writes through it change this point. Indices 0 to
        /// 2 are x, y, z and index 3 is rotation, all zero after the parameterless constructor.
        /// </summary>
        public double[] Point => _point;
        private readonly double[] _point = new double[4];

        public VesperCivil3DPoint() { }
        public VesperCivil3DPoint(double x, double y, double z, double rotation, string name, string rawDescription, int number)
        {
            _point[0] = x;
            _point[1] = y;
            _point[2] = z;
            _point[3] = rotation;
            Number = number;
            Name = name;
            RawDescription = rawDescription;
        }
    }
}
