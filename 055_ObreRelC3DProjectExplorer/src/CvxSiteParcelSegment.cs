/*
 * Holds the geometry of one parcel segment (index, loop, endpoints, length and curve values)
 * together with the results of comparing it against another object. ToArray walks the layout
 * style's applied parameter indexes through a private indexer to build one string per visible
 * column. CompareTo and ToListViewItem both build on that array. Compared values start as NaN or
 * empty through InitializeComparedProperties, and are then shown through NaN-aware formatters.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AutoCAD.Geometry;

namespace ObreRel.C3D.ProjectExplorer
{
	// Contains all geometrical data related to parcel segments during ComparePI and Export Parcel Segments
	#region CvxSiteParcelSegment

	internal class CvxSiteParcelSegment : IDisposable
	{
		#region IDisposable members.

		/// <summary>
		/// Makes a second Dispose call a no-op.
		/// </summary>
		private bool disposed = false;
		
		/// <summary>
		/// Dispose of all unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Dispose of all unmanaged resources.
		/// </summary>
		/// <param name="disposing">true if derived from IDisposable.Dispose, otherwise false.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (this.disposed) 
				return;

			// Only the compared XY and the two endpoints are reset, to default points. Lengths,
			// curve values and the other compared fields keep their values.
			if (disposing)
			{
				// Dispose managed resources
				
				this.ComparedXY = new Point2d();
				this.StartCoordinate = new Point3d();
				this.EndCoordinate = new Point3d();
			}
			
			this.disposed = true;
		}

		#endregion // IDisposable members.

		#region Properties.

		/// <summary>
		/// Zero-based. The indexer displays it plus one, so segment 0 shows as "1".
		/// </summary>
		internal uint SegmentIndex { get; set; }

		/// <summary>
		/// Zero-based like SegmentIndex and displayed plus one. The constructor leaves it at 0.
		/// </summary>
		internal uint LoopIndex { get; set; }

		/// <summary>
		/// Controls whether Radius, Tangent, Bulge and Delta are displayed, and which color class
		/// ToListViewItem picks.
		/// </summary>
		internal bool IsCurve { get; set; }

		internal Point3d StartCoordinate { get; set; }

		internal Point3d EndCoordinate { get; set; }

		internal double Length { get; set; }

		internal double Radius { get; set; }

		internal double Tangent { get; set; }

		internal double Bulge { get; set; }

		internal double Delta { get; set; }

		internal string ComparedName { get; set; }

		/// <summary>
		/// Starts as NaN. The station cell shows ComparedFormattedStationString, not this number.
		/// </summary>
		internal double ComparedStation { get; set; }

		internal string ComparedFormattedStationString { get; set; }

		internal Point2d ComparedXY { get; set; }

		internal double ComparedZ { get; set; }

		internal double ComparedOffsetXY { get; set; }

		internal double ComparedOffsetZ { get; set; }

		internal double ComparedSlope { get; set; }

		#endregion // Properties.

		#region Constructors.

		internal CvxSiteParcelSegment(uint segmentIndex)
		{
			this.initialize(segmentIndex);
		}

		#endregion // Constructors.

		#region Private functions.

		private void initialize(uint segmentIndex)
		{
			this.SegmentIndex = segmentIndex;
			this.IsCurve = false;

			// The compared fields start as NaN or empty, so a segment that was never compared
			// still formats cleanly.
			this.InitializeComparedProperties();
		}

		#endregion // Private functions.

		#region Internal functions.

		/// <summary>
		/// Resets only the compared fields, leaving the geometry untouched. A segment can therefore
		/// be cleared and compared again.
		/// </summary>
		internal void InitializeComparedProperties()
		{
			this.ComparedName = string.Empty;
			this.ComparedStation = double.NaN;
			this.ComparedFormattedStationString = string.Empty;
			this.ComparedXY = new Point2d(double.NaN, double.NaN);
			this.ComparedZ = double.NaN;
			this.ComparedOffsetXY = double.NaN;
			this.ComparedOffsetZ = double.NaN;
			this.ComparedSlope = double.NaN;
		}

		/// <summary>
		/// Compares this instance to another one.
		/// </summary>
		/// <param name="other">CvxSiteParcelSegment instance.</param>
		/// <param name="columnIndex">parameter to use as sorting item.</param>
		/// <param name="lStyle">LayoutStyle instance.</param>
		/// <returns>an AlphaNumeric comparison integer result.</returns>
		internal int CompareTo(CvxSiteParcelSegment other, int columnIndex, LayoutStyle lStyle)
		{
			// Both full arrays are rebuilt on every call. columnIndex is a position in the applied
			// index list, not a parameter enum value, so it must be below the number of applied
			// columns or array indexing throws.
			return CvxUtilities.AlphanumericCompare(this.ToArray(lStyle)[columnIndex], other.ToArray(lStyle)[columnIndex]);
		}

		/// <summary>
		/// Converts the CvxSiteParcelSegment instance to a string array.
		/// </summary>
		/// <param name="lStyle">LayoutStyle instance.</param>
		/// <returns>a string array with all the parameters of the parcel segment.</returns>
		internal string[] ToArray(LayoutStyle lStyle)
		{
			// The applied indexes fix both the count and the order of the returned strings.
			int[] myParamIndexes = lStyle.ParcelSegmentDataColumns.AppliedIndexes;
			string[] myStrArr = new string[myParamIndexes.Length];

			for (int i = 0; i < myParamIndexes.Length; i++)
			{
				myStrArr[i] = this[myParamIndexes[i], lStyle];
			}

			return myStrArr;
		}

		/// <summary>
		/// Converts the CvxSiteParcelSegment instance to a ListViewItem.
		/// </summary>
		/// <param name="pStyle">PreferencesStyle instance.</param>
		/// <param name="lStyle">LayoutStyle instance.</param>
		/// <param name="isEditable">specified if the ListViewItem is editable.</param>
		/// <returns>a ListViewItem instance.</returns>
		internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
		{
			var dc = lStyle.ParcelSegmentDataColumns;

			// The editable flag selects which parameter indexes the column collection returns for
			// the list view item.
			int[] myParamIndexes = dc.GetParameterIndexes(isEditable);
			// Curves and lines get different color classes. For example, IsCurve true selects
			// ParcelSegmentItemCurve.
			int classIndex = (this.IsCurve) ? (int)CvxListViewColorCode.ParcelSegmentItemCurve : (int)CvxListViewColorCode.ParcelSegmentItemLine;

			return CvxListViewTools.CreateListViewItemForParcelSegment(this.ToArray(lStyle), pStyle, classIndex, dc, myParamIndexes);
		}

		/// <summary>
		/// Structured property getter.
		/// </summary>
		/// <param name="i">columnIndex of the parameter.</param>
		/// <param name="lStyle">LayoutStyle instance.</param>
		/// <returns>a string.</returns>
		private string this[int i, LayoutStyle lStyle]
		{
			get
			{
				// Coordinates and lengths use the world display format, and elevations use the
				// elevation format. Formatting uses the invariant culture, so output does not vary
				// with the system culture. An index with no case returns an empty string.
				switch (i)
				{
					case (int)ParcelSegmentParameters.Type:
						return this.IsCurve ? Localizer.GetString("EXUI_Parcel_Segment_Curve") : Localizer.GetString("EXUI_Parcel_Segment_Line");

					case (int)ParcelSegmentParameters.Index:
						// Converts the zero-based index to one-based for display.
						return (this.SegmentIndex + 1).ToString();

					case (int)ParcelSegmentParameters.Loop:
						return (this.LoopIndex + 1).ToString();

					case (int)ParcelSegmentParameters.FromNorthing :
						return this.StartCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);

					case (int)ParcelSegmentParameters.FromEasting :
						return this.StartCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);

					case (int)ParcelSegmentParameters.FromElevation:
						return this.StartCoordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);

					case (int)ParcelSegmentParameters.ToNorthing:
						return this.EndCoordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);

					case (int)ParcelSegmentParameters.ToEasting:
						return this.EndCoordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);

					case (int)ParcelSegmentParameters.ToElevation:
						return this.EndCoordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);

					case (int)ParcelSegmentParameters.Length:
						return this.Length.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);

					case (int)ParcelSegmentParameters.Radius :
						// Line segments show empty cells for the curve-only values.
						return this.IsCurve ? this.Radius.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture) : string.Empty;

					case (int)ParcelSegmentParameters.Tangent :
						return this.IsCurve ? this.Tangent.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture) : string.Empty;

					case (int)ParcelSegmentParameters.Bulge :
						return this.IsCurve ? this.Bulge.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture) : string.Empty;

					case (int)ParcelSegmentParameters.Delta :
						// Delta is held in radians and is converted into a formatted local angle
						// string.
						return this.IsCurve ? CvxUtilities.ConvertLocalAngleInRadiansToFormattedString(this.Delta, lStyle) : string.Empty;

					case (int)ParcelSegmentParameters.ComparedName:
						return this.ComparedName;

					case (int)ParcelSegmentParameters.ComparedStation :
						// Shows the preformatted station text rather than ComparedStation.
						return this.ComparedFormattedStationString;

					case (int)ParcelSegmentParameters.ComparedNorthing :
						// Compared values go through a NaN-aware formatter, because they stay NaN
						// until a comparison sets them.
						return CvxUtilities.DoubleValueOrNaNToString(this.ComparedXY.X, lStyle.StrWorldDisplayFormat);

					case (int)ParcelSegmentParameters.ComparedEasting :
						return CvxUtilities.DoubleValueOrNaNToString(this.ComparedXY.Y, lStyle.StrWorldDisplayFormat);

					case (int)ParcelSegmentParameters.ComparedElevation :
						return CvxUtilities.DoubleValueOrNaNToString(this.ComparedZ, lStyle.StrElevationDisplayFormat);

					case (int)ParcelSegmentParameters.ComparedOffsetXY :
						return CvxUtilities.DoubleValueOrNaNToString(this.ComparedOffsetXY, lStyle.StrWorldDisplayFormat);

					case (int)ParcelSegmentParameters.ComparedOffsetZ :
						return CvxUtilities.DoubleValueOrNaNToString(this.ComparedOffsetZ, lStyle.StrElevationDisplayFormat);

					case (int)ParcelSegmentParameters.ComparedSlope :
						// Slope is formatted as a grade using the layout style.
						return CvxUtilities.GradeValueOrNaNToString(this.ComparedSlope, lStyle);

					default:
						return string.Empty;
				}
			}
		}

		#endregion // Internal functions.
	}

	#endregion // CvxSiteParcelSegment
}
