// Stand-in for the host CAD program's API: the description of a system variable (type, range, read-only).
using System;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.Runtime
{
    public sealed class Variable
    {
        private static readonly string[] AngleNames = { "ANGBASE", "SNAPANG" };
        private static readonly string[] BoolNames = { "CMDECHO", "CMDDIA", "FILEDIA", "PICKFIRST", "LWDISPLAY", "TILEMODE", "DWGTITLED", "ATTREQ", "ANGDIR" };

        internal Variable(string name)
        {
            Name = name.ToUpperInvariant();
            var value = CoreApp.TryGetSystemVariable(name);
            switch (value)
            {
                case double _: PrimaryType = (short)(Array.IndexOf(AngleNames, Name) >= 0 ? 4 : 1); break;
                case Geometry.Point2d _: PrimaryType = 2; break;
                case short _: PrimaryType = 3; break;
                case string _: PrimaryType = 5; break;
                case int _: PrimaryType = 10; break;
                case Geometry.Point3d _: PrimaryType = 12; break;
            }
            // Only this fixed list gets ConvertedToBool and a 0 to 1 range; any other variable
            // gets None and a null Range here, unlike the host, which describes its variables from
            // its own table.
            if (Array.IndexOf(BoolNames, Name) >= 0)
            {
                SecondaryType = SecondaryTypeInfo.ConvertedToBool;
                Range = new VariableRange(0, 1);
            }
        }

        public string Name { get; }

        /// <summary>1 real, 2 2D point, 3 short, 4 angle, 5 string, 10 long, 12 3D point.</summary>
        public short PrimaryType { get; }

        public SecondaryTypeInfo SecondaryType { get; }

        public bool IsReadOnly => CoreApp.IsReadOnlySystemVariable(Name);

        /// <summary>Allowed values, or null when any value of the type is allowed.</summary>
        public VariableRange Range { get; }

        public enum SecondaryTypeInfo
        {
            None = 0,
            ConvertedToBool = 1,
            ConvertedToDistance = 2,
            ConvertedToAngle = 3,
            ConvertedToInt = 4,
        }

        public sealed class VariableRange
        {
            public VariableRange(int lowerBound, int upperBound)
            {
                LowerBound = lowerBound;
                UpperBound = upperBound;
            }

            public int LowerBound { get; }
            public int UpperBound { get; }
        }
    }
}
