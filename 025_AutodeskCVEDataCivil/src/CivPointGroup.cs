/*
 * Holds a named group of points as a list of plain CivPoint records. Read and Write stream the
 * count, then each point's name, raw description, number, rotation and position. ComputeBoundary
 * spans the positions, and AsVesper copies the points into an export group with rotation turned
 * into degrees. CivPoint itself only stores the five values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitec.Math;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;

namespace Autodesk.CVE.Data.Civil
{
    public class CivPointGroup : CivItem
    {
        /// <summary>
        /// Not part of Read or Write, so after reading it keeps the false that Initialize set.
        /// </summary>
        public bool IsOutOfDate { get; set; }

        public override CivItemType ItemType => CivItemType.PointGroup;

        public override string FullName => string.Format(Localizer.Get("RefNameFullCivilPointGroup"), Head.Name);

        public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilPointGroup"), Head.Name);

        public override bool CanVisualize => true;

        public IList<CivPoint> Points => _points;

        private readonly List<CivPoint> _points = new List<CivPoint>();

        public CivPointGroup()
        {
            Initialize();
        }

        private void Initialize()
        {
            IsOutOfDate = false;
            InitializeReconstructedData();
            InitializeProcessData();
            base.Initialize();
        }

        private void InitializeReconstructedData()
        {
            base.InitializeReconstructedData();
        }

        private void InitializeProcessData()
        {
            base.InitializeProcessData();
        }

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    Clear(false);
                }

                Disposed = true;
            }
        }

        public override void Clear(bool initialize)
        {
            // Points hold no resources, so the list is emptied without clearing or disposing each
            // one.
            _points.Clear();

            ClearReconstructedData(initialize);
            ClearProcessData(initialize);
            if (initialize)
            {
                Initialize();
            }

            base.Clear(initialize);
        }

        public override void ClearReconstructedData(bool initialize)
        {
            if (initialize)
            {
                InitializeReconstructedData();
            }

            base.ClearReconstructedData(initialize);
        }

        public override void ClearProcessData(bool initialize)
        {
            if (initialize)
            {
                InitializeProcessData();
            }

            base.ClearProcessData(initialize);
        }

        public override void Read(BinaryReader br, ExportParameters parameters, CivItem parent)
        {
            base.Read(br, parameters, parent);

            // Each point is read inline. C# evaluates constructor arguments left to right, so the
            // fields come off the stream as name, description, number, rotation, position,
            // matching Write.
            int count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                Points.Add(new CivPoint(
                    IoHelper.ReadString(br),
                    IoHelper.ReadString(br),
                    br.ReadInt32(),
                    br.ReadDouble(),
                    IoHelper.ReadVec3D(br)));
            }
        }

        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            bw.Write(Points.Count);
            foreach (var point in Points)
            {
                IoHelper.Write(bw, point.Name);
                IoHelper.Write(bw, point.RawDescription);
                bw.Write(point.Number);
                bw.Write(point.Rotation);
                IoHelper.Write(bw, point.Point);
            }
        }

        /// <summary>
        /// Returns null for an empty group. Otherwise every point position extends the boundary,
        /// which is also stored in Boundary.
        /// </summary>
        public override Boundary ComputeBoundary()
        {
            if (_points.Count == 0)
            {
                Boundary = null;
            }
            else
            {
                Boundary = new Boundary();

                foreach (var point in _points)
                {
                    Boundary.Apply(point.Point);
                }
            }

            return Boundary;
        }

        public override string AsText()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsText() + "\n--- Item Data ---\n");
            // Each line starts with the list index, followed by number, position, the stored
            // rotation, and the name and description in brackets.
            for (int i = 0; i < _points.Count; i++)
            {
                var point = _points[i];
                sb.AppendFormat("[{0}] {1}, {2} ({3}), [{4}], [{5}]\n",
                    i,
                    point.Number,
                    point.Point,
                    point.Rotation,
                    point.Name,
                    point.RawDescription);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns null when there are no points; otherwise the group id is the head's handle in
        /// the hex form Head provides.
        /// </summary>
        public Vesper.VesperCivil3DPointGroup AsVesper()
        {
            if (_points.Count == 0)
            {
                return null;
            }

            Vesper.VesperCivil3DPointGroup group = new Vesper.VesperCivil3DPointGroup(Head.Name, Head.Description, Head.UniqueHandleAsHexString);
            foreach (var point in _points)
            {
                // Rotation is multiplied by 180/π (57.2957...), which converts radians to degrees,
                // so a stored 1.5707963 gives about 90.
                group.Points.Add(new Vesper.VesperCivil3DPoint(point.Point.X, point.Point.Y, point.Point.Z, point.Rotation * 57.29577951308232, point.Name, point.RawDescription, point.Number)
                {
                });
            }

            return group;
        }
    }

    public class CivPoint
    {
        public string Name { get; set; }

        public string RawDescription { get; set; }

        public int Number { get; set; }

        public double Rotation { get; set; }

        public Vec3D Point { get; set; }

        public CivPoint()
        {
        }

        /// <summary>
        /// Stores the values as given without checking them; the parameterless constructor leaves
        /// the strings null and Point at its default.
        /// </summary>
        public CivPoint(string name, string rawDescription, int number, double rotation, Vec3D point)
        {
            Name = name;
            RawDescription = rawDescription;
            Number = number;
            Rotation = rotation;
            Point = point;
        }
    }
}
