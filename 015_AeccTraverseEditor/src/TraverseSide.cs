/*
 * Stores one row of a traverse table: its side type, the parsed direction, distance, location and
 * arc values, and the geometry computed from them. The string setters parse cell text through
 * Utilities and keep fields that belong to other side types cleared. IsValidSide then resolves the
 * row against the point and direction passed in, setting ForePoint, ForeSight, Bulge, Valid and
 * GraphicObject, the preview Line or Arc. Chord and radial arcs go through ArcByChord or
 * ArcByRadial and finish in MakeArc. RowIndex comes from the owning TraverseSideMgr, so row-0
 * handling depends on the side being in that manager's list.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using AeccTraverseEditor.Properties;
using System.Windows.Forms;
using Autodesk.AutoCAD.GraphicsInterface;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;

namespace AeccTraverseEditor
{
	public class TraverseSide
	{
		public int VertexIndex;
		public SideType Side;
		/// <summary>
		/// Preview geometry for the side: a Line for point, line and side-shot rows, an Arc for arc
		/// rows.
		/// </summary>
		public DBObject GraphicObject;
		public Point3d OccupiedPoint;
		/// <summary>
		/// End point of the side, set by IsValidSide, ArcByChord, ArcByRadial or MakeArc.
		/// </summary>
		public Point3d ForePoint;
		public ObjectId ForePoint_CogoPtId;
		public ObjectId SideShotId;
		public double Angle;
		public AngleType AngleType;
		public double Distance;
		public Point3d Location;
		public ObjectId LocationCgPtId;
		/// <summary>
		/// Reverse of the incoming direction (dLastAngle + PI), the base for course and deflection
		/// angles.
		/// </summary>
		public double BackSight;
		/// <summary>
		/// Outgoing direction in radians, written while the side is resolved.
		/// </summary>
		public double ForeSight;
		public double RadialDirection;
		public AngleType RadialAngleType;
		public double Radius;
		public double DeltaAngle;
		public List<Drawable> GraphicList;
		/// <summary>
		/// Polyline bulge for this side; IsValidSide sets it to zero for lines and side shots, and
		/// MakeArc sets it for arcs.
		/// </summary>
		public double Bulge;

		private TraverseSideMgr m_traverSideMgr;

		/// <summary>
		/// Copies every field by assignment, so GraphicObject and GraphicList end up shared with
		/// the source. The manager reference and Valid are not copied.
		/// </summary>
		public void Copy(TraverseSide other)
		{
			VertexIndex = other.VertexIndex;
			Side = other.Side;
			GraphicObject = other.GraphicObject;
			OccupiedPoint = other.OccupiedPoint;
			ForePoint = other.ForePoint;
			ForePoint_CogoPtId = other.ForePoint_CogoPtId;
			SideShotId = other.SideShotId;
			Angle = other.Angle;
			AngleType = other.AngleType;
			Distance = other.Distance;
			Location = other.Location;
			LocationCgPtId = other.LocationCgPtId;
			BackSight = other.BackSight;
			ForeSight = other.ForeSight;
			RadialDirection = other.RadialDirection;
			RadialAngleType = other.RadialAngleType;
			Radius = other.Radius;
			DeltaAngle = other.DeltaAngle;
			GraphicList = other.GraphicList;
			Bulge = other.Bulge;
		}

		public bool Valid = false;

		public TraverseSide(TraverseSideMgr traverSideMgr)
		{
			m_traverSideMgr = traverSideMgr;
			Side = SideType.eLine; //most common.
		}

		public int RowIndex
		{
			get { return m_traverSideMgr.RowIndex(this); }
		}

		/// <summary>
		/// For course and deflection angles this returns the resolved ForeSight instead of the
		/// relative Angle, so it is only meaningful once IsValidSide has run.
		/// </summary>
		public double AngleForExport
		{
			get
			{
				double angle = Angle;
				switch (AngleType)
				{
					case AngleType.eUnknown:
					case AngleType.eBearing:
					case AngleType.eAzimuth:
					case AngleType.eInternalAngle:
						angle = Angle;
						break;
					case AngleType.eCourseAngleRight:
					case AngleType.eCourseAngleLeft:
					case AngleType.eDeflectionAngleRight:
					case AngleType.eDeflectionAngleLeft:
						angle = ForeSight;
						break;
				}

				return angle;
			}
		}

		/// <summary>
		/// Turns a relative radial direction into an absolute one with the same formulas used for
		/// lines. Example: BackSight PI with a course angle of PI/2 gives PI - PI/2 = PI/2.
		/// </summary>
		public double CalculatedRadialAngle
		{
			get
			{
				double value = RadialDirection;

				if (RadialAngleType == AngleType.eCourseAngleRight || RadialAngleType == AngleType.eCourseAngleLeft)
					value = BackSight - RadialDirection;

				else if (RadialAngleType == AngleType.eDeflectionAngleRight || RadialAngleType == AngleType.eDeflectionAngleLeft)
					value = BackSight + Math.PI + RadialDirection;

				return value;
			}
		}

		/// <summary>
		/// An unmatched string leaves Side unchanged, but the cleanup below still runs against that
		/// string and the method still returns true.
		/// </summary>
		public bool SetSideType(string strSide)
		{
			if (strSide == Resources.AECCCGP_STR_SIDE_POINT) Side = SideType.ePoint;
			else if (strSide == Resources.AECCCGP_STR_SIDE_LINE) Side = SideType.eLine;
			else if (strSide == Resources.AECCCGP_STR_SIDE_CHORD_ARC) Side = SideType.eChordArc;
			else if (strSide == Resources.AECCCGP_STR_SIDE_RADIAL_ARC) Side = SideType.eRadialArc;
			else if (strSide == Resources.AECCCGP_STR_SIDE_SIDE_SHOT) Side = SideType.eSideShot;

			// Leaving side-shot mode deletes the side shot already created for this row and resets
			// its id.
			if (SideShotId != new ObjectId() && strSide != Resources.AECCCGP_STR_SIDE_SIDE_SHOT)
			{
				CogoTools.DeleteSideshot(SideShotId);
				SideShotId = new ObjectId();
			}

			// Radius and delta are dropped for any non-arc type, and RadialDirection is dropped
			// for anything but a radial arc.
			if (Radius != 0.0)
			{
				if (strSide != Resources.AECCCGP_STR_SIDE_CHORD_ARC && strSide != Resources.AECCCGP_STR_SIDE_RADIAL_ARC)
				{
					Radius = 0.0;
					DeltaAngle = 0.0;
				}
			}

			if (RadialDirection != 0.0)
			{
				if (strSide != Resources.AECCCGP_STR_SIDE_RADIAL_ARC)
					RadialDirection = 0.0;
			}

			return true;
		}

		public bool SetDirection(string strDirection)
		{
			double dDirection = 0.0;
			AngleType type = AngleType.eBearing;
			if (Utilities.GetAngleFromString(strDirection, ref dDirection, ref type))
			{
				Angle = dDirection;
				AngleType = type;
				return true;
			}
			// On a parse failure the direction is reset to 0 and eUnknown instead of keeping the
			// old value.
			Angle = 0.0;
			AngleType = AngleType.eUnknown;
			return false;
		}

		public bool SetDistance(string strDistance)
		{
			double dDistance = 0.0;
			if (Utilities.GetDistanceFromString(strDistance, out dDistance))
			{
				// Distances under 1e-6 in magnitude are rejected. Negative values are accepted,
				// and ArcByChord uses their sign.
				if (Math.Abs(dDistance) < 0.000001)
					return false;
				Distance = dDistance;
				return true;
			}
			else
			{
				return false;
			}
		}

		internal bool SetLocation(string strValue)
		{
			// Valid becomes true only after a successful parse. A location with no cogo point also
			// clears LocationCgPtId.
			Valid = false;
			Point3d pt = new Point3d();
			ObjectId cpId = ObjectId.Null;
			if (Utilities.GetLocationFromString(strValue, ref pt, ref cpId))
			{
				Location = pt;
				if (cpId != ObjectId.Null)
				{
					LocationCgPtId = cpId;
				}
				else
					LocationCgPtId = ObjectId.Null;
				Valid = true;

				return true;
			}
			return false;
		}

		internal bool SetRadialDirection(string strValue)
		{
			double dAngle = 0.0;
			AngleType type = AngleType.eBearing;
			if (Utilities.GetAngleFromString(strValue, ref dAngle, ref type))
			{
				RadialDirection = dAngle;
				RadialAngleType = type;
				return true;
			}
			return false;
		}

		internal bool SetRadius(string strValue)
		{
			double dDistance = 0.0;
			// Only a positive radius is stored.
			if (Utilities.GetDistanceFromString(strValue, out dDistance) && dDistance > 0.0)
			{
				Radius = dDistance;
				return true;
			}
			return false;
		}

		internal bool SetDeltaAngle(string strValue)
		{
			double dDelta = 0.0;
			if (Utilities.GetDeltaAngleFromString(strValue, ref dDelta))
			{
				// A delta below 1e-6 in magnitude is rejected, so it can't be stored as zero here.
				if (Math.Abs(dDelta) < 0.000001)
					return false;
				DeltaAngle = dDelta;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks a length string by the same positive-distance rule as SetRadius, without storing
		/// anything.
		/// </summary>
		internal bool CheckLength(string strValue)
		{
			double dDistance = 0.0;
			if (Utilities.GetDistanceFromString(strValue, out dDistance) && dDistance > 0.0)
			{
				return true;
			}
			return false;
		}

		public void IsValidSide(Point3d lastPoint, double dLastAngle, TraverseTransientDrawer drawer)
		{
			BackSight = dLastAngle + Math.PI;
			OccupiedPoint = lastPoint;
			// The first row anchors the traverse at Location. Its preview is a 100-unit line from
			// Location, and ForeSight points back along it.
			if (RowIndex == 0)
			{
				Valid = true;

				ForePoint = Location;
				OccupiedPoint = Location;

				if (Angle != 0.0)
				{
					Vector3d vect = new Vector3d(100, 0, 0);
					vect = vect.RotateBy(Angle, Vector3d.ZAxis);
					Line graphicLine = GraphicObject as Line;
					if (graphicLine == null)
						graphicLine = new Line();
					graphicLine = new Line(Location, Location + vect);
					GraphicObject  = graphicLine;
					ForePoint = Location;
					ForeSight = graphicLine.Angle + Math.PI;
					
				}
				else
				{
					Vector3d vect = new Vector3d(100, 0, 0);
					Line graphicLine = GraphicObject as Line;
					if (graphicLine == null)
						graphicLine = new Line();
					graphicLine = new Line(Location, Location + vect);
					GraphicObject  = graphicLine;
					ForePoint = Location;
					// With no angle the preview line runs along +X, ForeSight is PI, and any
					// transient graphics in GraphicList are cleared.
					ForeSight = Math.PI;

					try
					{
						if (GraphicList != null && GraphicList.Count > 0)
						{
							drawer.ClearDrawList(GraphicList);
						}
					}
					catch (Exception ex)
					{
						Utils.WriteDebugLog(ex);
					}
				}
			}
			else
			{
				switch (Side)
				{
					case SideType.ePoint:
						if (RowIndex == 0)
						{
							Valid = true;
							//Nothing to do for first point
						}
						else if (RowIndex > 0)
						{
							// Angle and Distance are derived from the two points. Example:
							// lastPoint (0,0) and Location (3,4) give Distance 5 and Angle about
							// 0.927.
							Vector2d vect = lastPoint.GetVectorTo(Location).Convert2d(Utilities.xyz);
							Angle = vect.Angle;
							Distance = vect.Length;
							Line graphicLine = new Line(lastPoint, Location);
							GraphicObject  = graphicLine;
							ForePoint = Location;
							ForeSight = graphicLine.Angle;
							if (graphicLine.Length > 0.0)
								Valid = true;
							else
								Valid = false;
						}
						else
							Valid = false;
						break;
					case SideType.eLine:
					case SideType.eSideShot:
						Line graphicLine1 = GraphicObject as Line;
						if (graphicLine1 == null)
							graphicLine1 = new Line();

						double angle = Angle;
						Point3d endPt = lastPoint;
						// Course angles are measured from the back sight, and deflections from the
						// straight-ahead direction BackSight + PI. Left and right variants use the
						// same formula here. Example: dLastAngle 0 with a deflection of 0.5 gives
						// 2PI + 0.5, the same as 0.5.
						if (AngleType == AngleType.eCourseAngleRight || AngleType == AngleType.eCourseAngleLeft)
							angle = BackSight - Angle;
						else if (AngleType == AngleType.eDeflectionAngleRight || AngleType == AngleType.eDeflectionAngleLeft)
							angle = BackSight + Math.PI + Angle;

						Vector3d vect1 = new Vector3d(Distance, 0, 0);
						vect1 = vect1.RotateBy(angle, Vector3d.ZAxis);
						endPt = lastPoint + vect1;
						graphicLine1 = new Line(lastPoint, endPt);
						GraphicObject  = graphicLine1;
						ForePoint = endPt;
						ForeSight = graphicLine1.Angle;
						// A zero-length result marks the side invalid.
						if (graphicLine1.Length > 0.0)
							Valid = true;
						else
							Valid = false;
						Bulge = 0;
						break;
					case SideType.eChordArc:
						ArcByChord(lastPoint, dLastAngle);
						break;
					case SideType.eRadialArc:
						ArcByRadial(lastPoint, dLastAngle);
						break;
				}
			}
		}

		private void ArcByChord(Point3d startPt, double dLastAngle)
		{
			double dDistance = Distance;
			double dRadius = Radius;
			double dDeltaAngle = DeltaAngle;

			// A zero radius returns with no field updated.
			if (dRadius == 0.0)
				return;

			// A chord longer than the diameter has no circle through both ends, so the user gets a
			// message and nothing is updated.
			if (dDistance / 2 > Math.Abs(dRadius))
			{
				System.Windows.Forms.MessageBox.Show(Resources.AECCCGP_STR_NO_SOLUTION_RADIUS_SMALL);
				return;
			}

			double dAngle = Angle;
			if (double.IsNaN(dAngle)) return;

			if (AngleType == AngleType.eCourseAngleRight || AngleType == AngleType.eCourseAngleLeft)
				dAngle = BackSight - Angle;
			else if (AngleType == AngleType.eDeflectionAngleRight || AngleType == AngleType.eDeflectionAngleLeft)
				dAngle = BackSight + Math.PI + Angle;

			Vector3d vect = new Vector3d(dDistance, 0, 0);
			vect = vect.RotateBy(dAngle, Vector3d.ZAxis);
			Point3d endPt = startPt + vect;
			Point3d pt;
			pt = new Point3d();
			// A delta of exactly PI is a half circle, so the center is the chord midpoint.
			if (Math.Abs(dDeltaAngle) == Math.PI)
			{
				pt = startPt + vect * 0.5;
			}
			else
			{
				Point3d midPt = startPt + vect * 0.5;
				// The center sits sqrt(R² - (c/2)²) from the chord midpoint, at right angles to
				// the chord. Example: chord 6 and radius 5 put it 4 units away.
				double lenth = Math.Sqrt(Math.Pow(dRadius, 2) - startPt.GetVectorTo(midPt).LengthSqrd);
				vect = new Vector3d(lenth, 0, 0);
				vect = vect.RotateBy(dAngle, Vector3d.ZAxis);
				// The delta sign picks the perpendicular's turn, and a negative distance flips it.
				if (dDeltaAngle > 0)
					vect = vect.RotateBy(Math.PI * 0.5, Vector3d.ZAxis);
				else
					vect = vect.RotateBy(-Math.PI * 0.5, Vector3d.ZAxis);
				if (dDistance < 0)
					vect = -vect;


				// The radius sign and whether |delta| exceeds PI choose the side of the chord for
				// the center, which places the center of a major arc opposite a minor one.
				double dAbsDelAngle = Math.Abs(dDeltaAngle);
				if (dRadius < 0 && dAbsDelAngle.AbsLessThanOrEqualPI())
					pt = midPt + vect;
				else if (dRadius < 0 && dAbsDelAngle.AbsMoreThanPI())
					pt = midPt - vect;
				else if (dRadius > 0 && dAbsDelAngle.AbsLessThanOrEqualPI())
					pt = midPt - vect;
				else
					pt = midPt + vect;
			}

			// ForeSight here is the chord direction, start to end.
			ForeSight = startPt.GetVectorTo(endPt).AngleOnPlane(Utilities.xyz);
			MakeArc(startPt, endPt, pt, dRadius);
		}

		private void ArcByRadial(Point3d lpt, double dLastAngle)
		{
			double dRadius = Radius;
			double dDeltaAngle = DeltaAngle;

			if (double.IsNaN(RadialDirection))
				return;
			// The resolved radial direction points from the previous point to the center. Here
			// startPt is the center, |R| away.
			var dAngle = CalculatedRadialAngle;
			var vect = new Vector3d(Math.Abs(dRadius), 0, 0).RotateBy(dAngle, Vector3d.ZAxis);
			var startPt = lpt + vect;

			var fiDel = dDeltaAngle;
			// Rotating the center-to-start vector by -delta gives the end point. Example: lpt
			// (0,0), direction 0, R 10 and delta PI/2 give center (10,0) and end (10,10).
			Point3d endPt = startPt + vect.Negate().RotateBy(-fiDel, Vector3d.ZAxis);

			// This ForeSight runs from the center to the end point. In the example it is PI/2.
			ForeSight = startPt.GetVectorTo(endPt).AngleOnPlane(Utilities.xyz);
			MakeArc(lpt, endPt, startPt, dRadius);
		}

		private void MakeArc(Point3d startPt, Point3d endPt, Point3d centerPt, double dRadius)
		{
			// An end point equal to the center leaves all fields unchanged.
			if (centerPt == endPt)
				return;
			double startAng = Utilities.PlanarAngleFrom3DPoints(centerPt, startPt);
			double endAng = Utilities.PlanarAngleFrom3DPoints(centerPt, endPt);
			double fiDel = DeltaAngle;
			Arc arc = null;
			// An Arc runs counterclockwise from start angle to end angle. If that gives a major
			// arc when |delta| is not over PI, a minor arc when it is, or delta is exactly PI, the
			// angles are swapped to take the other arc.
			arc = new Arc(centerPt, Math.Abs(dRadius), startAng, endAng);
			if (arc.Length.MoreThan(Math.PI * Math.Abs(dRadius)) && !fiDel.AbsMoreThanPI() ||
				arc.Length.LessThan(Math.PI * Math.Abs(dRadius)) && fiDel.AbsMoreThanPI() ||
				fiDel == Math.PI)
			{
				arc = new Arc(centerPt, Math.Abs(dRadius), endAng, startAng);
			}

			ForePoint = endPt;
			GraphicObject  = arc;
			if (arc.Length > 0.0)
			{
				Valid = true;
				// A zero DeltaAngle is derived from arc length / Radius before computing the
				// bulge.
				if (fiDel == 0)
					fiDel = arc.Length / Radius;
				Bulge = calcBulgeForArcSegement(fiDel, Radius);
			}
			else
			{
				Valid = false;
				Bulge = 0;
			}
		}

		/// <summary>
		/// The bulge magnitude is tan(|delta|/4). Its sign flips for a negative radius and again
		/// for a positive delta. Example: delta PI with a positive radius gives -1.
		/// </summary>
		private static double calcBulgeForArcSegement(double deltaAngle, double dRadius)
		{
			double result = Math.Tan(Math.Abs(deltaAngle) * 0.25);
			if (dRadius < 0)
				result *= -1;
			if (deltaAngle > 0)
				result *= -1;
			return result;
		}

		/// <summary>
		/// Returns the chord directed so it ends at ForePoint. If GraphicObject is not an Arc, the
		/// cast gives null, and the exception is logged and null returned.
		/// </summary>
		internal Line ChordLine()
		{
			try
			{
				Line l = new Line();
				Arc a = GraphicObject as Arc;
				if (a.EndPoint == ForePoint)
					l = new Line(a.StartPoint, a.EndPoint);
				else
					l = new Line(a.EndPoint, a.StartPoint);
				return l;
			}
			catch (Exception ex)
			{
				Utils.WriteDebugLog(ex);
				return null;
			}
		}
	}
}
