// Stand-in for the civil layer: a named point parameter of the corridor state, in drawing coordinates.
namespace Autodesk.Civil.Runtime
{
    public class ParamPoint
    {
        private double x, y, z;

        public ParamPoint(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public void GetPoint(ref double x, ref double y, ref double z)
        {
            x = this.x;
            y = this.y;
            z = this.z;
        }

        public void SetPoint(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
