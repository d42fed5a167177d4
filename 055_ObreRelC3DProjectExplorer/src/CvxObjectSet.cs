/*
 * Describes a named object set: an action to run (report generation, DWG export or table
 * insertion), the style files it may override, where output goes and where an inserted table sits.
 * WriteToAcadNOD appends seventeen typed values to a ResultBuffer in a fixed order.
 * ReadFromAcadNOD reads them back from a starting offset in that same order, so the two must
 * change together. ReadFromAcadNODLegacy reads a different, shorter layout that packs the report
 * style and output name into one string. The boolean properties classify Action so callers can
 * tell which styles and outputs a set needs, and Copy duplicates a set under a new name.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using System;

namespace ObreRel.C3D.ProjectExplorer
{
	internal class CvxObjectSet : IDisposable
	{
		#region Constructor(s)
		internal CvxObjectSet(string outputFileName, string titleCellText, ObjectSetAction action)
		{
			this.initialize(outputFileName, titleCellText, action);
		}
		#endregion

		#region Properties
		internal string Name
		{
			get; set;
		}
		internal string Description
		{
			get; set;
		}
		internal ObjectSetAction Action
		{
			get; set;
		}
		internal bool UseSpecificLayoutStyle
		{
			get; set;
		}
		internal bool UseSpecificReportStyle
		{
			get; set;
		}
		internal bool UseSpecificTableStyle
		{
			get; set;
		}
		internal ObjectSetActionType ActionType
		{
			get; set;
		}
		internal bool NeedsUpdating
		{
			get; set;
		}
		internal string LayoutStyleFile
		{
			get; set;
		}
		internal string ReportStyleFile
		{
			get; set;
		}
		internal string TableStyleFile
		{
			get; set;
		}
		internal string OutputPath
		{
			get; set;
		}
		internal string OutputFileName
		{
			get; set;
		}
		internal string OutputTitleCellText
		{
			get; set;
		}
		internal Point3d TableInsertCoordinate
		{
			get; set;
		}
		internal double TableInsertAngle
		{
			get; set;
		}
		internal string TableInsertLayerName
		{
			get; set;
		}
		internal string InsertedTableHandles
		{
			get; set;
		}
		#endregion

		#region Read/Write Methods
		internal void WriteToAcadNOD(ResultBuffer myRb)
		{
			// Positions written: 0 action, 1 name, 2 description, 3 output path, 4 output file
			// name, 5 to 7 the layout, report and table style pairs, 8 to 10 insert X, Y, Z, 11
			// angle, 12 layer, 13 table handles, 14 action type, 15 title text, 16 update flag.
			myRb.Add(new TypedValue((int)DxfCode.Int32, (int)this.Action));
			myRb.Add(new TypedValue((int)DxfCode.Text, this.Name));
			myRb.Add(new TypedValue((int)DxfCode.Text, this.Description));
			myRb.Add(new TypedValue((int)DxfCode.Text, this.OutputPath));
			myRb.Add(new TypedValue((int)DxfCode.Text, this.OutputFileName));
			// Each style file is stored together with its override flag as one text value,
			// "file|flag", for example "road.xml|True", since bool.ToString gives "True" or
			// "False".
			myRb.Add(new TypedValue((int)DxfCode.Text, this.LayoutStyleFile + "|" + this.UseSpecificLayoutStyle.ToString()));
			myRb.Add(new TypedValue((int)DxfCode.Text, this.ReportStyleFile + "|" + this.UseSpecificReportStyle.ToString()));
			myRb.Add(new TypedValue((int)DxfCode.Text, this.TableStyleFile + "|" + this.UseSpecificTableStyle.ToString()));
			myRb.Add(new TypedValue((int)DxfCode.Real, this.TableInsertCoordinate.X));
			myRb.Add(new TypedValue((int)DxfCode.Real, this.TableInsertCoordinate.Y));
			myRb.Add(new TypedValue((int)DxfCode.Real, this.TableInsertCoordinate.Z));
			myRb.Add(new TypedValue((int)DxfCode.Real, this.TableInsertAngle));
			myRb.Add(new TypedValue((int)DxfCode.LayerName, this.TableInsertLayerName));
			myRb.Add(new TypedValue((int)DxfCode.Text, this.InsertedTableHandles));
			myRb.Add(new TypedValue((int)DxfCode.Int32, (int)this.ActionType));
			myRb.Add(new TypedValue((int)DxfCode.Text, this.OutputTitleCellText));
			// NeedsUpdating is stored as an integer, 1 for true and 0 for false, and read back
			// with Convert.ToBoolean, where any nonzero value is true.
			myRb.Add(new TypedValue((int)DxfCode.Int32, Convert.ToInt32(this.NeedsUpdating)));
		}

		internal void ReadFromAcadNODLegacy(TypedValue[] typedValues, int i)
		{
			// This layout has action at i, name at i+1, description at i+2, the layout style pair
			// at i+3, output path at i+4 and a combined report entry at i+5; table placement,
			// table style and handles are not read, so they keep their constructor defaults.
			this.Name = typedValues[i + 1].Value.ToString();
			this.Description = typedValues[i + 2].Value.ToString();
			// The boxed value is unboxed as int before the enum cast, so it must have been stored
			// as a 32-bit integer.
			this.Action = (ObjectSetAction)(int)typedValues[i].Value;
			this.OutputPath = typedValues[i + 4].Value.ToString();

			string[] tempString = typedValues[i + 3].Value.ToString().Split('|');

			this.LayoutStyleFile = tempString[0].ToString();

			// Without a "|" part, or with a flag that does not parse, the override flag keeps its
			// current value (false from the constructor).
			if (tempString.Length == 2)
			{
				if (Boolean.TryParse(tempString[1], out bool result))
				{
					this.UseSpecificLayoutStyle = result;
				}
			}
			string[] tempDwgReportString = typedValues[i + 5].Value.ToString().Split('|');

			//here, we check if we have a non-overridden (with the switch on object set properties panel) described in the .ini file output
			if (tempDwgReportString.Length == 2)
			{
				// With two parts, the second is the output file name; ReportStyleFile is not
				// touched and keeps its current value.
				this.OutputFileName = tempDwgReportString[1];
				this.UseSpecificReportStyle = false;
			}
			//here, we check if the object set uses an overridden report style
			else if (tempDwgReportString.Length == 3)
			{
				// Three parts read as report style file, output file name and override flag, for
				// example "a.xml|out|True"; any other part count leaves the report style, output
				// name and flag unchanged.
				this.ReportStyleFile = tempDwgReportString[0];
				this.OutputFileName = tempDwgReportString[1];

				if (Boolean.TryParse(tempDwgReportString[2], out bool result))
				{
					this.UseSpecificReportStyle = result;
				}
			}
		}

		internal void ReadFromAcadNOD(TypedValue[] typedValues, int i)
		{
			// Offsets here match the order WriteToAcadNOD writes, counted from i.
			this.Action = (ObjectSetAction)(int)typedValues[i].Value;
			this.Name = typedValues[i + 1].Value.ToString();
			this.Description = typedValues[i + 2].Value.ToString();
			this.OutputPath = typedValues[i + 3].Value.ToString();

			this.OutputFileName = typedValues[i + 4].Value.ToString();

			// Splitting on '|' gives the file and the flag; a file name that itself contains '|'
			// splits into more parts, so the flag is not parsed and only the text before the first
			// '|' becomes the file.
			string[] layoutStyle = typedValues[i + 5].Value.ToString().Split('|');

			this.LayoutStyleFile = layoutStyle[0].ToString();

			if (layoutStyle.Length == 2)
			{
				if (Boolean.TryParse(layoutStyle[1], out bool result))
				{
					this.UseSpecificLayoutStyle = result;
				}
			}

			string[] reportStyle = typedValues[i + 6].Value.ToString().Split('|');

			this.ReportStyleFile = reportStyle[0];

			// Both conditions must hold, so a missing or unparsable flag leaves
			// UseSpecificReportStyle at its current value.
			if (reportStyle.Length == 2 && Boolean.TryParse(reportStyle[1], out bool result2))
			{
				this.UseSpecificReportStyle = result2;
			}

			string[] tableStyle = typedValues[i + 7].Value.ToString().Split('|');

			this.TableStyleFile = tableStyle[0];

			if (tableStyle.Length == 2 && Boolean.TryParse(tableStyle[1], out bool result3))
			{
				this.UseSpecificTableStyle = result3;
			}

			// The coordinate and angle are unboxed as double, so these entries must be stored as
			// reals, as WriteToAcadNOD writes them.
			this.TableInsertCoordinate = new Point3d((double)typedValues[i + 8].Value, (double)typedValues[i + 9].Value, (double)typedValues[i + 10].Value);
			this.TableInsertAngle = (double)typedValues[i + 11].Value;
			this.TableInsertLayerName = typedValues[i + 12].Value.ToString();
			this.InsertedTableHandles = typedValues[i + 13].Value.ToString();
			this.ActionType = (ObjectSetActionType)(int)typedValues[i + 14].Value;
			this.OutputTitleCellText = typedValues[i + 15].Value.ToString();
			this.NeedsUpdating = Convert.ToBoolean(typedValues[i + 16].Value);
		}
		#endregion

		#region Public Methods
		private void initialize(string outputFileName, string titleCellText, ObjectSetAction action)
		{
			this.OutputFileName = outputFileName;
			this.OutputTitleCellText = titleCellText;
			this.Action = action;
			// The default name is a localized template filled with a localized counter string.
			this.Name = string.Format(Localizer.GetString("NUI_Default_SelectionSet_Name"), Localizer.GetString("C3D_CounterString"));
			this.Description = string.Empty;
			this.OutputPath = string.Empty;
			// Layer "0" exists in every AutoCAD drawing, so a new set starts with a layer it can
			// insert on.
			this.TableInsertLayerName = "0";

			this.LayoutStyleFile = string.Empty;
			this.ReportStyleFile = string.Empty;
			this.TableStyleFile = string.Empty;
			this.InsertedTableHandles = string.Empty;

			this.UseSpecificLayoutStyle = false;
			this.UseSpecificReportStyle = false;
			this.UseSpecificTableStyle = false;
			this.NeedsUpdating = false;
			this.ActionType = ObjectSetActionType.Manual;

			this.TableInsertCoordinate = new Point3d(0, 0, 0);
			this.TableInsertAngle = 0;
		}

		/// <summary>
		/// Whether this object set's action requires a report style
		/// </summary>
		internal bool RequiresReportStyle
		{
			get
			{
				// These nine report actions match the list in IsReportingAction, and the two
				// properties agree only while both lists stay the same.
				if (this.Action == ObjectSetAction.GenerateReportToCsvFile ||
					this.Action == ObjectSetAction.GenerateReportToDOCXFile ||
					this.Action == ObjectSetAction.GenerateReportToHTMLFile ||
					this.Action == ObjectSetAction.GenerateReportToPDFFile ||
					this.Action == ObjectSetAction.GenerateReportToRTFFile ||
					this.Action == ObjectSetAction.GenerateReportToTextFile ||
					this.Action == ObjectSetAction.GenerateReportToXLSXFile ||
					this.Action == ObjectSetAction.GenerateReportToJSONFile ||
					this.Action == ObjectSetAction.GenerateReportToXMLFile)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Whether this object set's action requires a table style
		/// </summary>
		internal bool RequiresTableStyle
		{
			get
			{
				// These two table actions match IsTableGeneratingAction.
				if (this.Action == ObjectSetAction.ExportToModelSpaceTable ||
					this.Action == ObjectSetAction.ExportToPaperSpaceTable)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Whether this object set's action creates an output file
		/// </summary>
		internal bool CreatesOutputFileAndPath
		{
			get
			{
				// Table actions are excluded: ExportToModelSpaceTable gives false here, while
				// ExportTo2dDWGFile or any report action gives true.
				return this.IsReportingAction || this.IsExportingAction;
			}
		}

		/// <summary>
		/// Whether this object set's action is a data exporting action
		/// </summary>
		internal bool IsExportingAction
		{
			get
			{
				return (this.Action == ObjectSetAction.ExportTo2dDWGFile || this.Action == ObjectSetAction.ExportTo3dDWGFile);
			}
		}

		/// <summary>
		/// Whether this object set's action is a data table generating action
		/// </summary>
		internal bool IsTableGeneratingAction
		{
			get
			{
				if (this.Action == ObjectSetAction.ExportToModelSpaceTable ||
					this.Action == ObjectSetAction.ExportToPaperSpaceTable)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Whether this object set's action is a data reporting action
		/// </summary>
		internal bool IsReportingAction
		{
			get
			{
				if (this.Action == ObjectSetAction.GenerateReportToCsvFile ||
					this.Action == ObjectSetAction.GenerateReportToDOCXFile ||
					this.Action == ObjectSetAction.GenerateReportToHTMLFile ||
					this.Action == ObjectSetAction.GenerateReportToPDFFile ||
					this.Action == ObjectSetAction.GenerateReportToRTFFile ||
					this.Action == ObjectSetAction.GenerateReportToTextFile ||
					this.Action == ObjectSetAction.GenerateReportToXLSXFile ||
					this.Action == ObjectSetAction.GenerateReportToJSONFile ||
					this.Action == ObjectSetAction.GenerateReportToXMLFile)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Creates a copy of this object set
		/// </summary>
		/// <param name="newName">the new name to apply to the copied object set</param>
		/// <param name="copyTableHandles">whether to copy the inserted table handles or not</param>
		/// <returns>the copied object set</returns>
		internal CvxObjectSet Copy(string newName, bool copyTableHandles)
		{
			// The constructor sets every default first, so any property not copied below keeps its
			// default rather than the source's value.
			CvxObjectSet newOs = new CvxObjectSet(this.OutputFileName, this.OutputTitleCellText, this.Action);

			//we just write all the object set properties here

			newOs.Name = newName;
			newOs.Description = this.Description;
			newOs.OutputPath = this.OutputPath;

			newOs.UseSpecificLayoutStyle = this.UseSpecificLayoutStyle;
			newOs.UseSpecificReportStyle = this.UseSpecificReportStyle;
			newOs.UseSpecificTableStyle = this.UseSpecificTableStyle;
			newOs.ActionType = this.ActionType;
			newOs.NeedsUpdating = this.NeedsUpdating;

			newOs.LayoutStyleFile = this.LayoutStyleFile;
			newOs.ReportStyleFile = this.ReportStyleFile;
			newOs.TableStyleFile = this.TableStyleFile;

			newOs.TableInsertCoordinate = this.TableInsertCoordinate;
			newOs.TableInsertAngle = this.TableInsertAngle;
			newOs.TableInsertLayerName = this.TableInsertLayerName;

			// When handles are not copied, InsertedTableHandles stays empty from the constructor,
			// so the copy starts with no table handles.
			if (copyTableHandles)
			{
				newOs.InsertedTableHandles = this.InsertedTableHandles;
			}

			return newOs;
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
			//if disposed is true then return
			if (this.disposed)
			{
				return;
			}

			//if disposing, dispose the managed state
			if (disposing)
			{
				// Explicit disposal resets the insert coordinate to the origin.
				this.TableInsertCoordinate = new Point3d();
			}

			this.disposed = true;
		}

		#endregion
	}
}
