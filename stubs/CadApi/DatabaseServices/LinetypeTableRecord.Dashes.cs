// Stand-in for the host CAD program's API: the dashes of a linetype, each with its length and the shape or text drawn in it.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class LinetypeTableRecord
    {
        /// <summary>One dash of the pattern and what is drawn in it.</summary>
        private sealed class Dash
        {
            public double Length;
            public ObjectId ShapeStyle;
            public int ShapeNumber;
            public Vector2d ShapeOffset;
            public double ShapeRotation;
            public double ShapeScale = 1.0;
            public bool ShapeIsUcsOriented;
            public bool ShapeIsUpright;
            public string Text = string.Empty;
        }

        private readonly List<Dash> dashes = new List<Dash>();

        /// <summary>The dash at the index, made (with those before it) where the pattern has fewer.</summary>
        private Dash At(int index)
        {
            while (dashes.Count <= index)
                dashes.Add(new Dash());
            if (NumDashes <= index)
                NumDashes = index + 1;
            return dashes[index];
        }

        public double DashLengthAt(int index) => At(index).Length;
        public void SetDashLengthAt(int index, double value) => At(index).Length = value;

        public ObjectId ShapeStyleAt(int index) => At(index).ShapeStyle;
        public void SetShapeStyleAt(int index, ObjectId value) => At(index).ShapeStyle = value;

        public int ShapeNumberAt(int index) => At(index).ShapeNumber;
        public void SetShapeNumberAt(int index, int value) => At(index).ShapeNumber = value;

        public Vector2d ShapeOffsetAt(int index) => At(index).ShapeOffset;
        public void SetShapeOffsetAt(int index, Vector2d value) => At(index).ShapeOffset = value;

        public double ShapeRotationAt(int index) => At(index).ShapeRotation;
        public void SetShapeRotationAt(int index, double value) => At(index).ShapeRotation = value;

        public double ShapeScaleAt(int index) => At(index).ShapeScale;
        public void SetShapeScaleAt(int index, double value) => At(index).ShapeScale = value;

        public bool ShapeIsUcsOrientedAt(int index) => At(index).ShapeIsUcsOriented;
        public void SetShapeIsUcsOrientedAt(int index, bool value) => At(index).ShapeIsUcsOriented = value;

        public bool ShapeIsUprightAt(int index) => At(index).ShapeIsUpright;
        public void SetShapeIsUprightAt(int index, bool value) => At(index).ShapeIsUpright = value;

        public string TextAt(int index) => At(index).Text;
        public void SetTextAt(int index, string value) => At(index).Text = value ?? string.Empty;
    }
}
