/*
 * Holds one point of a corridor line: its index, station, coordinate, baseline offset and bearing,
 * the baseline, region, assembly and code names, and the results of comparing it against another
 * named object. The constructor fills unknown numbers with NaN and names with empty strings.
 * InitializeComparedProperties can be called again to clear an earlier comparison. ToListViewItem
 * formats the point through ToArray, which maps each column index the layout style applies through
 * the private indexer, so cell order follows the style's column order.
 */
using System;
using System.Globalization;
using Autodesk.AutoCAD.Geometry;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
	internal class CvxCorridorLinePoint : IDisposable
	{
		#region Constructor(s)
		internal CvxCorridorLinePoint(uint pointIndex)
		{
			this.initialize(pointIndex);
		}
		#endregion

		#region Properties
		internal uint PointIndex
		{
			get; set;
		}
		internal double Station
		{
			get; set;
		}
		internal string FormattedStationString
		{
			get; set;
		}
		internal Point3d Coordinate
		{
			get; set;
		}
		internal double BaselineOffset
		{
			get; set;
		}
		internal double BaselineBearing
		{
			get; set;
		}
		internal string BaselineName
		{
			get; set;
		}
		internal string RegionName
		{
			get; set;
		}
		internal string AssemblyName
		{
			get; set;
		}
		internal string CodeName
		{
			get; set;
		}
		internal int SegmentIndex
		{
			get; set;
		}
		internal string ComparedName
		{
			get; set;
		}
		internal double ComparedStation
		{
			get; set;
		}
		internal string ComparedFormattedStationString
		{
			get; set;
		}
		internal Point2d ComparedXY
		{
			get; set;
		}
		internal double ComparedZ
		{
			get; set;
		}
		internal double ComparedOffsetXY
		{
			get; set;
		}
		internal double ComparedOffsetZ
		{
			get; set;
		}
		internal double ComparedSlope
		{
			get; set;
		}
		#endregion

		#region Public Methods
		private void initialize(uint pointIndex)
		{
			this.PointIndex = pointIndex;

			// NaN rather than zero marks bearing and offset as not yet known; cases 5 and 6 of the
			// indexer pass them to the NaN-aware formatting helpers instead of formatting them
			// directly.
			this.BaselineBearing = Convert.ToDouble(double.NaN);
			this.BaselineOffset = Convert.ToDouble(double.NaN);

			this.FormattedStationString = string.Empty;
			this.BaselineName = string.Empty;
			this.RegionName = string.Empty;
			this.AssemblyName = string.Empty;
			this.CodeName = string.Empty;

			// Chains into the reset of every compared value, so a new point starts with no
			// comparison data.
			this.InitializeComparedProperties();
		}

		internal void InitializeComparedProperties()
		{
			this.ComparedName = string.Empty;
			// Compared numbers and both compared XY components start as NaN, and columns 13 to 18
			// send them through the NaN-aware helpers.
			this.ComparedStation = double.NaN;
			this.ComparedFormattedStationString = string.Empty;
			this.ComparedXY = new Point2d(double.NaN, double.NaN);
			this.ComparedZ = double.NaN;
			this.ComparedOffsetXY = double.NaN;
			this.ComparedOffsetZ = double.NaN;
			this.ComparedSlope = double.NaN;
		}

		//returns an array of all point data values; Warning: careful when using, this is not quick
		internal string[] ToArray(LayoutStyle lStyle)
		{
			// The result has one entry per applied index, in applied order; for applied indexes
			// {0, 4, 2} it holds the display number, Z and X, in that order.
			int[] appliedIndexes = lStyle.CorridorPointDataColumns.AppliedIndexes;
			string[] result = new string[appliedIndexes.Length];

			for (int i = 0; i < appliedIndexes.Length; i++)
			{
				result[i] = this[appliedIndexes[i], lStyle];
			}

			return result;
		}

		//returns a corridor point as a listviewitem
		internal ListViewItem ToListViewItem(LayoutStyle lStyle, PreferencesStyle pStyle, bool isEditable)
		{
			DataColumnCollection dataColumns = lStyle.CorridorPointDataColumns;

			//we use these indexes to export to csv to ensure that what gets exported is exactly what the user sees
			int[] indexesArray = dataColumns.GetParameterIndexes(isEditable);

			// The formatted cells, the point and segment indexes and the parameter indexes for the
			// editable state all go to the shared list-view builder.
			ListViewItem item = CvxListViewTools.CreateListViewItemForCorridorFeatureLinePoint(this.ToArray(lStyle), pStyle, dataColumns, this.PointIndex, this.SegmentIndex, indexesArray);

			// Tag keeps a reference back to this point, so code handling the row can reach the
			// underlying data.
			item.Tag = this;

			return item;
		}
		#endregion

		#region Private Methods
		//returns a string representation of point data, we use it in the ToArray() overload
		private string this[int i, LayoutStyle lStyle]
		{
			get
			{
				switch (i)
				{
					case 0:

						// Stored indexes are zero-based but shown one-based: a PointIndex of 0
						// displays as "1".
						return (this.PointIndex + 1).ToString();

					case 1:

						return this.FormattedStationString;

					case 2:

						// Invariant culture keeps a period as the decimal separator whatever the
						// machine locale; X and Y use the world format and Z the elevation format.
						return this.Coordinate.X.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);

					case 3:

						return this.Coordinate.Y.ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);

					case 4:

						return this.Coordinate.Z.ToString(lStyle.StrElevationDisplayFormat, CultureInfo.InvariantCulture);

					case 5:

						return CvxUtilities.DoubleValueOrNaNToString(this.BaselineOffset, lStyle.StrWorldDisplayFormat);

					case 6:

						return CvxUtilities.BearingValueOrNaNToString(this.BaselineBearing, lStyle);

					case 7:

						// Empty names are replaced with the style's no-name label, while the code
						// name in case 10 uses the separate "none" label.
						return CvxUtilities.NameToStringWithEmptyReplacement(this.BaselineName, lStyle.GenericLabelNoName);

					case 8:

						return CvxUtilities.NameToStringWithEmptyReplacement(this.RegionName, lStyle.GenericLabelNoName);

					case 9:

						return CvxUtilities.NameToStringWithEmptyReplacement(this.AssemblyName, lStyle.GenericLabelNoName);

					case 10:

						return CvxUtilities.NameToStringWithEmptyReplacement(this.CodeName, lStyle.GenericLabelNone);

					case 11:

						// The compared name and compared formatted station are returned as stored,
						// with no empty-name replacement, so they show blank before any
						// comparison.
						return this.ComparedName;

					case 12:

						return this.ComparedFormattedStationString;

					case 13:

						return CvxUtilities.DoubleValueOrNaNToString(this.ComparedXY.X, lStyle.StrWorldDisplayFormat);

					case 14:

						return CvxUtilities.DoubleValueOrNaNToString(this.ComparedXY.Y, lStyle.StrWorldDisplayFormat);

					case 15:

						return CvxUtilities.DoubleValueOrNaNToString(this.ComparedZ, lStyle.StrElevationDisplayFormat);

					case 16:

						return CvxUtilities.DoubleValueOrNaNToString(this.ComparedOffsetXY, lStyle.StrWorldDisplayFormat);

					case 17:

						return CvxUtilities.DoubleValueOrNaNToString(this.ComparedOffsetZ, lStyle.StrElevationDisplayFormat);

					case 18:

						return CvxUtilities.GradeValueOrNaNToString(this.ComparedSlope, lStyle);

					default:

						// Any index outside 0 to 18 yields an empty cell rather than an exception.
						return string.Empty;
				}
			}
		}
		#endregion

		#region IDisposable

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		bool disposed = false;

		protected virtual void Dispose(bool disposing)
		{
			// The flag makes every Dispose call after the first do nothing.
			if (this.disposed)
			{
				return;
			}

			if (disposing)
			{
				// Only the explicit Dispose path resets the coordinate, to the origin.
				this.Coordinate = new Point3d();
			}

			this.disposed = true;
		}

		#endregion
	}
}
