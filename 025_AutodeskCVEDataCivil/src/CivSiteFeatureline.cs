/*
 * Stores a featureline as an ordered list of 3D points plus summary statistics: elevation and PI
 * point counts, 2D and 3D length, and elevation and grade ranges. Read and Write stream the eight
 * statistics before the points, in one fixed order. ComputeBoundary boxes the points and AsText
 * prints the statistics and every point. AsVesper turns the points into one open or closed spline,
 * tagged with the statistics and with the parent's name and handle.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;
using Autodesk.CVE.Data.Vesper;

namespace Autodesk.CVE.Data.Civil
{
    public class CivSiteFeatureline : CivItem
    {
        public override CivItemType ItemType => CivItemType.SiteFeatureline;

        public override string FullName => string.Format(Localizer.Get("RefNameFullCivilSiteFeatureline"),
                                                         Head.Name);

        public override string ShortName => string.Format(Localizer.Get("RefNameShortCivilSiteFeatureline"),
                                                          Head.Name);

        public override bool CanVisualize => true;

        /// <summary>
        /// 3D points (XYZ) of the featureline vertices.
        /// </summary>
        public IList<Vec3D> Points => _points;

        /// <summary>
        /// Number of elevation points along the featureline
        /// </summary>
		public int ElevationPointsCount { get; set; }

        /// <summary>
        /// Number of PI points along the featureline
        /// </summary>
		public int PiPointsCount { get; set; }

        /// <summary>
        /// 2D length of the featureline
        /// </summary>
		public double Length2D { get; set; }

        /// <summary>
        /// 3D length of the featureline
        /// </summary>
		public double Length3D { get; set; }

		public double MaxElevation { get; set; }
		public double MinElevation { get; set; }

		public double MaxGrade { get; set; }
		public double MinGrade { get; set; }

        /// <summary>
        /// Indicates whether the featureline is closed.
        /// A featureline is closed when the first and last vertex are equal.
        /// </summary>
		public bool IsClosed
        {
            get
            {
                // A featureline with zero or one point never counts as closed, even though a
                // single point equals itself.
                if (_points.Count <= 1)
                {
                    return false;
                }

                // Uses the == operator of Vec3D, e.g. points A, B, C, A give true.
                return _points[0] == _points[^1];
            }
        }

        /// <summary>
        /// Emptied only by Clear, not by Initialize, so Clear(true) both empties the points and
        /// zeroes the statistics.
        /// </summary>
        private readonly List<Vec3D> _points = new List<Vec3D>();

        #region [Initialization]
        public CivSiteFeatureline()
        {
            Initialize();
        }

        private void Initialize()
        {
            ElevationPointsCount = 0;
            PiPointsCount        = 0;
            Length2D             = 0;
            Length3D             = 0;
            MaxElevation         = 0;
            MinElevation         = 0;
            MaxGrade             = 0;
            MinGrade             = 0;

            // Reconstructed and process data are reset before the base initializer runs.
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
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The Disposed flag keeps a second call from repeating the clear.
            if (! Disposed)
            {
                if (disposing)
                {
                    // Clear(false) empties the points without re-running Initialize.
                    Clear(false);
                }

                Disposed = true;
            }
        }

        public override void Clear(bool initialize)
        {
            _points.Clear();

            ClearReconstructedData(initialize);
            ClearProcessData(initialize);

            if (initialize)
            {
                Initialize();
            }

            base.Clear(initialize);
        }

        /// <summary>
        /// Clears the reconstructed data, by emptying collections and calling ClearReconstructedData() on contained
        /// object, to the extent necessary
        /// </summary>
        public override void ClearReconstructedData(bool initialize)
        {
            if (initialize)
            {
                InitializeReconstructedData();
            }

            base.ClearReconstructedData(initialize);
        }

        /// <summary>
        /// Clears the process data, by emptying collections and calling Clear() on contained
        /// objects, to the extent necessary
        /// </summary>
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

            // Two Int32 counts, then six doubles, in the same order Write uses; any change must be
            // made in both methods.
            ElevationPointsCount = br.ReadInt32();
            PiPointsCount        = br.ReadInt32();
            Length2D             = br.ReadDouble();
            Length3D             = br.ReadDouble();
            MaxElevation         = br.ReadDouble();
			MinElevation         = br.ReadDouble();
			MaxGrade             = br.ReadDouble();
            MinGrade             = br.ReadDouble();

            // The points come last, after the statistics.
            IoHelper.Read(br, _points);
        }

        public override void Write(BinaryWriter bw)
        {
            base.Write(bw);

            bw.Write(ElevationPointsCount);
            bw.Write(PiPointsCount);
            bw.Write(Length2D);
            bw.Write(Length3D);
            bw.Write(MaxElevation);
            bw.Write(MinElevation);
            bw.Write(MaxGrade);
            bw.Write(MinGrade);

            IoHelper.Write(bw, _points);
        }

        public override Boundary ComputeBoundary()
        {
            // No points gives a null boundary; otherwise the box grows point by point. The result
            // is also kept in Boundary.
            if (_points.Count == 0)
            {
                Boundary = null;
            }
            else
            {
                Boundary = new Boundary();

                foreach (Vec3D curPoint in _points)
                {
                    Boundary.Apply(curPoint);
                }
            }

            return Boundary;
        }

        public override string AsText()
        {
            var result = new StringBuilder();

            result.Append(base.AsText() + "\n--- Item Data ---\n");

            result.AppendFormat("# Elevation Points  : {0}\n", ElevationPointsCount);
            result.AppendFormat("# PI Points         : {0}\n", PiPointsCount);
            result.AppendFormat("Length 2D/3D        : {0} / {1}\n", Length2D, Length3D);
			result.AppendFormat("Elevation Min/Max   : {0} / {1}\n", MinElevation, MaxElevation);
			result.AppendFormat("Grade Min/Max       : {0} / {1}\n", MinGrade, MaxGrade);
            result.AppendFormat("Grade Min/Max       : {0} / {1}\n", MinGrade, MaxGrade);
            // IsClosed is computed from the points at the time of formatting.
            result.AppendFormat("IsClosed            : {0}\n", IsClosed);

            result.Append("\n--- Points ---\n");

            // features (vertices)

            for (var i = 0; i < _points.Count; i++)
            {
                // Points are listed with their zero-based index.
                result.AppendFormat("[{0}] {1}\n", i, _points[i]);
            }

            return result.ToString();
        }

		public VesperShape AsVesper()
		{
			if (_points.Count == 0)
			{
				return null;
			}

            // IsClosed is evaluated once and reused for both the knot count and the spline flag.
            var isClosed       = IsClosed;
            var pointCountCopy = _points.Count;

            // For a closed line the repeated last point is dropped, since the spline is marked
            // closed instead, e.g. A, B, C, A becomes the knots A, B, C.
            if (isClosed)
            {
                --pointCountCopy;
            }

            // Fewer than two knots cannot form a spline. A single point returns null, and so do
            // two equal points, which count as closed and shrink to one knot.
            if (pointCountCopy < 2)
            {
                return null;
            }

			// The shape takes the featureline's name, and its single spline holds the knots.
			var resultShape = new VesperShape { Name = Head.Name };

			var spline = new VesperSpline { IsClosed = isClosed };

            for (var i = 0; i < pointCountCopy; i++)
			{
                spline.Knots.Add(new VesperSplineKnot(_points[i]));
			}

			resultShape.Splines.Add(spline);

			// The tag copies the head's identifying fields, the parent's name and handle, and all
			// eight statistics. Parent must therefore be set, as CivSite.Read does by passing the
			// site.
			resultShape.AddElement(new VesperTagCivil3DLandFeatureLine(
				Head.UniqueHandleAsHexString,
                Head.Description,
                Head.LayerName,
                Head.Name, 
                Parent.Head.Name, 
                Parent.Head.UniqueHandleAsHexString,
                ElevationPointsCount,
                PiPointsCount,
                Length2D,
                Length3D,
                MaxElevation,
                MinElevation,
                MaxGrade,
                MinGrade));

			return resultShape;
		}
    }
}
