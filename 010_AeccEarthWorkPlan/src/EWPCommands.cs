/*
 * Registers the two earthwork commands in the EWPCommands group. Adding hands control to
 * EntryClass, and removing opens a modal dialog built from settings read from file. DoAddEarthwork
 * starts the add command by queuing its name to the active document.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace AeccEarthWorkPlan
{
	public class EWPCommands
	{
		public const string EWPCommandGroup = "EWPCommands";

		public static void DoAddEarthwork()
		{
			RunCommand("AECCADDEARTHWORK");
		}

		[CommandMethod("EWPCommands", "AECCADDEARTHWORK", CommandFlags.Modal)]
		public static void AddEarthwork()
		{
			EntryClass.AddEarthwork();
		}

		[CommandMethod("EWPCommands", "AECCREMOVEEARTHWORK", CommandFlags.Modal)]
		public static void RemoveEarthwork()
		{
			Application.ShowModalDialog(new RemoveDialog(EO_Setting.ReadFromFile()));
		}

		private static void RunCommand(string commandString)
		{
			Document acadXDocument = EWPApplication.ActiveAcadDocument;
			// A command already in progress is cancelled first by sending two cancel characters,
			// so the queued command is not taken as input to it.
			if (!string.IsNullOrEmpty(acadXDocument.CommandInProgress))
			{
				EWPApplication.AeccXDocument.SendCommand("\x0003\x0003");
			}
			acadXDocument.SendStringToExecute(commandString + "\n", true, false, true);
		}
	}
}
