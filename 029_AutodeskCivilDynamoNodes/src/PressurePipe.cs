/*
 * Wraps a Civil 3D pressure pipe for Dynamo and reads every value through ThePressurePipe, which
 * casts the inherited AcObject again on each access. The geometry getters turn AutoCAD points and
 * arcs into DesignScript curves: a line, a plan arc, a three-point vertical arc, or a helix when a
 * pipe curved in plan changes elevation. Station and offset values are null when no reference
 * alignment is set, and curve-only values are null or zero on straight pipes. StartPart and
 * EndPart open the connected part in a read transaction and wrap it in the matching Dynamo class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Geometry;
using DynamoApp = Autodesk.AutoCAD.DynamoApp;
using Dynamo.Graph.Nodes;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Point = Autodesk.DesignScript.Geometry.Point;

namespace Autodesk.Civil.DynamoNodes
{
	[RegisterForTrace]
	public class PressurePipe : PressurePart
	{

		/// <summary>
		/// The as-cast yields null if AcObject holds another type, and every member below would
		/// then throw when it dereferences it.
		/// </summary>
		internal Autodesk.Civil.DatabaseServices.PressurePipe ThePressurePipe => AcObject as Autodesk.Civil.DatabaseServices.PressurePipe;

		internal PressurePipe(Autodesk.Civil.DatabaseServices.PressurePipe pressurePipe, bool isDynamoOwned)
		  : base(pressurePipe, isDynamoOwned)
		{ }
		public Autodesk.DesignScript.Geometry.Curve Centerline2D
		{
			get
			{
				if (ThePressurePipe.IsCurve)
				{
					Point3d startPoint3d = ThePressurePipe.StartPoint;
					// Only X and Y are passed, so the result lies flat at elevation zero.
					Point depStart = Autodesk.DesignScript.Geometry.Point.ByCoordinates(startPoint3d.X, startPoint3d.Y);
					CircularArc2d arc = ThePressurePipe.CurveGeometry.GetArc2d();
					Autodesk.DesignScript.Geometry.Vector orientation;
					// The normal sets the sweep direction, so a clockwise plan arc turns about -Z
					// and a positive sweep still runs from start to end.
					if (arc.IsClockWise)
						orientation = Autodesk.DesignScript.Geometry.Vector.ByCoordinates(0.0, 0.0, -1.0);
					else
						orientation = Autodesk.DesignScript.Geometry.Vector.ByCoordinates(0.0, 0.0, 1.0);
					Point2d point2d = arc.Center;
					Point center = Autodesk.DesignScript.Geometry.Point.ByCoordinates(point2d.X, point2d.Y);
					// The radian difference goes through ToDeg because the Dynamo arc constructor
					// takes degrees; start 0.5 and end 2.0 give 1.5 rad, about 85.9°.
					double angle = arc.EndAngle - arc.StartAngle;
					return Autodesk.DesignScript.Geometry.Arc.ByCenterPointStartPointSweepAngle(center, depStart, angle.ToDeg(), orientation);
				}
				else
				{
					Point3d startPoint3d = ThePressurePipe.StartPoint;
					Point3d endPoint3d = ThePressurePipe.EndPoint;
					Point depStart = Autodesk.DesignScript.Geometry.Point.ByCoordinates(startPoint3d.X, startPoint3d.Y);
					Point EndPoint = Autodesk.DesignScript.Geometry.Point.ByCoordinates(endPoint3d.X, endPoint3d.Y);
					return Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(depStart, EndPoint);
				}
			}
		}
		public Autodesk.DesignScript.Geometry.Curve Centerline3D
		{
			get
			{
				// There are four cases: straight both ways gives a line, curved both ways throws,
				// vertical-only builds a three-point arc, and plan-only falls through to the helix
				// code below.
				if (!ThePressurePipe.IsCurve && !ThePressurePipe.IsVerticalCurve)
					return Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(StartPoint, EndPoint);
				else if (ThePressurePipe.IsVerticalCurve && ThePressurePipe.IsCurve)
					throw new InvalidOperationException(Resources.Resources.CURVED_IN_BOTH_DIRECTIONS_IS_NOT_SUPPORTED);
				else if (!ThePressurePipe.IsCurve && ThePressurePipe.IsVerticalCurve)
				{
					// draw arc
					double radius = ThePressurePipe.VerticalRadius;
					Point3d startPt = ThePressurePipe.StartPoint;
					Point3d endPt = ThePressurePipe.EndPoint;
					double dist = startPt.DistanceTo(endPt);

					// determine amount to move midpoint
					double shift = radius - Math.Sqrt(Math.Pow(radius, 2) - Math.Pow(dist / 2, 2));

					Vector3d line = endPt - startPt;
					// The offset starts straight up, is tilted about Y by the slope angle, then
					// turned about Z to the chord's plan direction.
					Vector3d mid = Vector3d.ZAxis * shift;

					// rotate by vertical angle;
					double vAngle = Math.Asin((endPt.Z - startPt.Z) / line.Length);
					mid = mid.RotateBy(vAngle, Vector3d.YAxis);

					// rotate by rotation angle
					mid = mid.RotateBy(line.AngleOnPlane(new Autodesk.AutoCAD.Geometry.Plane(Point3d.Origin, Vector3d.ZAxis)), Vector3d.ZAxis);

					// if sag flip location
					if (ThePressurePipe.IsVerticalSag)
						mid *= -1;

					// shift initial midpoint
					Point3d arcMid = startPt + line / 2 + mid;

					// create arc
					return Autodesk.DesignScript.Geometry.Arc.ByThreePoints(startPt.ToDyn(), arcMid.ToDyn(), endPt.ToDyn());
				}

				// For a pipe curved only in plan, the arc is rebuilt in XY from three points and
				// then lifted to the start elevation.
				CircularArc2d acadArc = ThePressurePipe.CurveGeometry.GetArc2d();
				Point2d sp = acadArc.StartPoint;
				Point2d ep = acadArc.EndPoint;
				// Half of the end point's parameter is evaluated to get a third point between the
				// ends.
				Point2d mp = acadArc.EvaluatePoint(acadArc.GetParameterOf(ep) / 2);
				Autodesk.DesignScript.Geometry.Arc dynArc = Autodesk.DesignScript.Geometry.Arc.ByThreePoints(sp.ToDyn(), mp.ToDyn(), ep.ToDyn());
				dynArc = (Autodesk.DesignScript.Geometry.Arc)dynArc.Translate(Autodesk.DesignScript.Geometry.Vector.ZAxis(), ThePressurePipe.StartPoint.Z);

				// Ends within 0.0001 units of each other in elevation count as level, and then no
				// helix is needed.
				if (Math.Abs(ThePressurePipe.StartPoint.Z - ThePressurePipe.EndPoint.Z) < 0.0001)
				{
					// if both ends are at the same elevation, the flat arc is the centerline
					return dynArc;
				}

				double heightComponent = ThePressurePipe.EndPoint.Z - ThePressurePipe.StartPoint.Z;
				double sweepAngle = Math.Abs(dynArc.SweepAngle);
				// Helix.ByAxis takes rise per full turn, so the total rise is scaled up to 360°; a
				// rise of 2 over a 90° sweep becomes 8.
				heightComponent *= 360.0 / sweepAngle;

				var floatingAxis = Autodesk.DesignScript.Geometry.Vector.ZAxis();

				// The axis point and start point are placed at the pipe's start elevation so the
				// helix begins at the pipe start.
				Point cp = Autodesk.DesignScript.Geometry.Point.ByCoordinates(dynArc.CenterPoint.X, dynArc.CenterPoint.Y, ThePressurePipe.StartPoint.Z);
				Point ip = Autodesk.DesignScript.Geometry.Point.ByCoordinates(dynArc.StartPoint.X, dynArc.StartPoint.Y, ThePressurePipe.StartPoint.Z);

				// Reversing the axis makes the helix turn the same way as the clockwise plan arc,
				// and negating the pitch keeps the rise heading toward the end elevation along the
				// reversed axis.
				if (acadArc.IsClockWise)
				{
					floatingAxis = floatingAxis.Reverse();
					heightComponent = -heightComponent;
				}

				return Autodesk.DesignScript.Geometry.Helix.ByAxis(cp, floatingAxis, ip, heightComponent, sweepAngle);
			}
		}
		public double Bearing => ThePressurePipe.Bearing.ToDeg();

		public Autodesk.DesignScript.Geometry.Point CenterPoint
		{
			get
			{
				// A straight pipe has no center point, so null is returned.
				if (!ThePressurePipe.IsCurve)
					return null;
				return ThePressurePipe.CenterPointLocation.ToDyn();
			}
		}
		public double ChordLength => ThePressurePipe.ChordLength;

		public double EndElevation => ThePressurePipe.EndElevation;

		/// <summary>
		/// The invert is the centerline Z minus the inner radius; Z 100 with inner diameter 0.5
		/// gives 99.75.
		/// </summary>
		public double EndInvert => ThePressurePipe.EndPoint.Z - ThePressurePipe.InnerDiameter / 2.0;

		public double? EndOffset
		{
			get
			{
				// Without a reference alignment there is no offset, so the empty nullable is
				// returned.
				if (this.ThePressurePipe.ReferenceAlignmentId == ObjectId.Null)
					return new double?();
				return new double?(this.ThePressurePipe.EndOffset);
			}
		}
		public PressurePart EndPart
		{
			get
			{
				// A null id means nothing is connected at this end.
				if (ThePressurePipe.EndPartId == ObjectId.Null)
					return null;

				// The context is disposed when the using block ends, so the object is read only
				// inside it and wrapped before returning.
				using (var context = new DocumentContext(AcDatabase))
				{
					var pressurePart = context.Transaction.GetObject(ThePressurePipe.EndPartId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePart;
					// Each matched type is wrapped with isDynamoOwned false; any other part type,
					// or a failed cast, gives null.
					switch (pressurePart)
					{
						case Autodesk.Civil.DatabaseServices.PressurePipe p:
							return new PressurePipe(p, isDynamoOwned: false);

						case Autodesk.Civil.DatabaseServices.PressureFitting p:
							return new Fitting(p, isDynamoOwned: false);

						case Autodesk.Civil.DatabaseServices.PressureAppurtenance p:
							return new Appurtenance(p, isDynamoOwned: false);

						default:
							return null;
					}
				}
			}
		}
		public Autodesk.DesignScript.Geometry.Point EndPoint => ThePressurePipe.EndPoint.ToDyn();

		public double? EndStation
		{
			get
			{
				if (this.ThePressurePipe.ReferenceAlignmentId == ObjectId.Null)
					return new double?();
				return new double?(this.ThePressurePipe.EndStation);
			}
		}
		public bool HasVerticalSegments => ThePressurePipe.HasVerticalSegments;

		public double? HorizontalRadius
		{
			get
			{
				if (!ThePressurePipe.IsCurve)
					return new double?();
				return new double?(ThePressurePipe.HorizontalRadius);
			}
		}
		public double InnerDiameter => ThePressurePipe.InnerDiameter;
		public bool IsVerticalCurve => ThePressurePipe.IsVerticalCurve;
		public bool IsVerticalSag => ThePressurePipe.IsVerticalSag;
		/// <summary>
		/// The dictionary keys match the MultiReturn names, which Dynamo uses to route each
		/// center-to-center length to its own output port.
		/// </summary>
		[NodeCategory("Query")]
		[MultiReturn(new[] { "Length 2D", "Length 3D" })]
		public Dictionary<string, double> Length()
		{
			var dict = new Dictionary<string, double>();
			var l2d = ThePressurePipe.Length2DCenterToCenter;
			var l3d = ThePressurePipe.Length3DCenterToCenter;
			dict.Add("Length 2D", l2d);
			dict.Add("Length 3D", l3d);
			return dict;
		}
		public double MaxCover => ThePressurePipe.MaximumCover;
		public double MinCover => ThePressurePipe.MinimumCover;
		public double NominalDiameter => ThePressurePipe.NominalDiameter;
		public double OuterDiameter => ThePressurePipe.OuterDiameter;
		public double Slope => ThePressurePipe.Slope;
		public double StartElevation => ThePressurePipe.StartElevation;
		public double StartInvert => ThePressurePipe.StartPoint.Z - ThePressurePipe.InnerDiameter / 2.0;
		public double? StartOffset
		{
			get
			{
				if (ThePressurePipe.ReferenceAlignmentId == ObjectId.Null)
					return new double?();
				return new double?(ThePressurePipe.StartOffset);
			}
		}
		/// <summary>
		/// Mirrors EndPart but follows StartPartId.
		/// </summary>
		public PressurePart StartPart
		{
			get
			{
				if (ThePressurePipe.StartPartId == ObjectId.Null)
					return null;

				using (var context = new DocumentContext(AcDatabase))
				{
					var pressurePart = context.Transaction.GetObject(ThePressurePipe.StartPartId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePart;
					switch (pressurePart)
					{
						case Autodesk.Civil.DatabaseServices.PressurePipe p:
							return new PressurePipe(p, isDynamoOwned: false);

						case Autodesk.Civil.DatabaseServices.PressureFitting p:
							return new Fitting(p, isDynamoOwned: false);

						case Autodesk.Civil.DatabaseServices.PressureAppurtenance p:
							return new Appurtenance(p, isDynamoOwned: false);

						default:
							return null;
					}
				}
			}
		}
		public Autodesk.DesignScript.Geometry.Point StartPoint => ThePressurePipe.StartPoint.ToDyn();

		public double? StartStation
		{
			get
			{
				if (this.ThePressurePipe.ReferenceAlignmentId == ObjectId.Null)
					return new double?();
				return new double?(this.ThePressurePipe.StartStation);
			}
		}
		public double VerticalRadius
		{
			get
			{
				// Non-vertical-curve pipes report 0 here, while HorizontalRadius reports null for
				// straight pipes.
				if (ThePressurePipe.IsVerticalCurve)
					return ThePressurePipe.VerticalRadius;
				return 0.0;
			}
		}
		public double WallThickness => ThePressurePipe.WallThickness;
		/// <summary>
		/// The exported geometry is the pipe's 3D body converted to a Dynamo solid, not its
		/// centerline.
		/// </summary>
		protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
		{
			return AutoCADToDynamo.ToSolid(ThePressurePipe.Get3dBody());
		}
		public override string ToString()
		{
			// N3 prints three decimals with group separators under the current culture, so 1234.5
			// shows as 1,234.500 in an English culture.
			return $"PressurePipe(Name = {Name}, Nominal Diameter = {NominalDiameter:N3})";
		}
	}
}
