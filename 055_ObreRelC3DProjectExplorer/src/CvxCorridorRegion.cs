/*
 * Holds one region of a corridor baseline: corridor, baseline, region and assembly names,
 * formatted start and end stations, database ids, indexes, an image index and violation messages.
 * ToArray maps the column indexes a column collection applies through the private indexer.
 * CompareTo and ToListViewItem both build on that array, so sorting and display use the same
 * strings.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
	internal class CvxCorridorRegion : IDisposable
	{
		#region Constructor(s)
		internal CvxCorridorRegion()
		{
			this.initialize();
		}
		#endregion

		#region Properties
		internal string CorridorName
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
		internal double StartStation
		{
			get; set;
		}
		internal string FormattedStartStationString
		{
			get; set;
		}
		internal double EndStation
		{
			get; set;
		}
		internal string FormattedEndStationString
		{
			get; set;
		}
		internal ObjectId AssemblyId
		{
			get; set;
		}
		internal ObjectId CorridorId
		{
			get; set;
		}
		internal int BaselineIndex
		{
			get; set;
		}
		internal int RegionIndex
		{
			get; set;
		}
		internal int ImageIndex
		{
			get; set;
		}
		internal string AutoCADHandle
		{
			get; set;
		}
		internal string[] Violations
		{
			get; set;
		}
		#endregion

		#region Public Methods
		private void initialize()
		{
			this.StartStation = 0;
			this.EndStation = 0;

			this.AssemblyId = ObjectId.Null;
			this.CorridorId = ObjectId.Null;

			this.CorridorName = string.Empty;
			this.BaselineName = string.Empty;
			this.RegionName = string.Empty;
			this.AssemblyName = string.Empty;

			// Baseline and region indexes start at -1, outside any zero-based position, until a
			// caller assigns them.
			this.BaselineIndex = -1;
			this.RegionIndex = -1;
			this.ImageIndex = 0;

			// An empty array rather than null lets the list-view builder receive violations even
			// for a region that has none.
			this.Violations = new string[] { };
		}

		internal int CompareTo(CvxCorridorRegion other, int columnIndex, DataColumnCollection dataColumns)
		{
			// columnIndex is a position in the applied-column array, not a raw field index, and
			// must be below AppliedIndexes.Length; both full arrays are rebuilt on every call, so
			// sorting many regions rebuilds them per comparison.
			return CvxUtilities.AlphanumericCompare(this.ToArray(dataColumns)[columnIndex], other.ToArray(dataColumns)[columnIndex]);
		}

		internal string[] ToArray(DataColumnCollection dataColumns)
		{
			int[] appliedIndexes = dataColumns.AppliedIndexes;
			string[] result = new string[appliedIndexes.Length];

			for (int i = 0; i < appliedIndexes.Length; i++)
			{
				// Cell order follows the applied indexes; with applied {3, 0} the row is assembly
				// name, then corridor name.
				result[i] = this[appliedIndexes[i]];
			}

			return result;
		}

		//returns this region as a listviewitem
		internal ListViewItem ToListViewItem(PreferencesStyle pStyle, DataColumnCollection dataColumns, bool isEditable)
		{
			int[] indexesArray = dataColumns.GetParameterIndexes(isEditable);

			// Besides the cells, the row receives the image index, the violations, the corridor
			// name and the parameter indexes chosen by isEditable.
			return CvxListViewTools.CreateListViewItemForAssemblyCorridorReference(this.ToArray(dataColumns), pStyle, this.ImageIndex, this.Violations, this.CorridorName, dataColumns, indexesArray);
		}
		#endregion

		#region Private Methods

		//returns a string representation of region data, we use it in the to arrays
		private string this[int i]
		{
			get
			{
				switch (i)
				{
					case 0:

						return this.CorridorName;

					case 1:

						return this.BaselineName;

					case 2:

						return this.RegionName;

					case 3:

						return this.AssemblyName;

					case 4:

						return this.FormattedStartStationString;

					case 5:

						return this.FormattedEndStationString;

					case 6:

						// AutoCADHandle is not set by the constructor, so this returns null until
						// a caller assigns it.
						return this.AutoCADHandle;

					default:

						// Indexes outside 0 to 6 give an empty cell.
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
			if (this.disposed)
			{
				return;
			}

			if (disposing)
			{
				// Explicit disposal clears both ids to ObjectId.Null and drops the violation
				// messages; the flag keeps later calls from repeating this.
				this.AssemblyId = ObjectId.Null;
				this.CorridorId = ObjectId.Null;
				this.Violations = new string[] { };
			}

			this.disposed = true;
		}

		#endregion
	}
}
