/*
 * Plugs into AutoCAD: on load it reads the application settings into AppGlobals, and it registers
 * commands that open the exporter dialog, rebuild corridors through NetApi, and list loaded
 * assemblies. A static macro entry point reaches the exporter by sending its command name to the
 * active document's command line rather than calling the method directly.
 */
using System;
using System.Diagnostics;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;
using Lanvitec.Core.Configuration;
using Lanvitec.Core.Extensions.StringExtensions;

using Application = Autodesk.AutoCAD.ApplicationServices.Application;
// ReSharper disable RedundantNameQualifier

namespace Autodesk.Civil.CivilView
{
	public class MainApplication : IExtensionApplication
	{
		#region Implementation of IExtensionApplication and AutoCAD Init

		public void Initialize()
		{
			// AutoCAD calls this when it loads the extension, so the globals hold their settings
			// before any command of this class runs.
			AppGlobals.GetAppGlobalsOverrides();
		}

		public void Terminate()
		{
		}

		// Helper method for generating commands
		private static void RunCommand(string commandString)
		{
			// If a command is still running, a control string is sent first without echo. The
			// command name then follows with a newline, so it is submitted like typed input with
			// echo on.
			Autodesk.AutoCAD.ApplicationServices.Document doc = Application.DocumentManager.MdiActiveDocument;

			if (doc.CommandInProgress.IsNotEmpty())
				Application.DocumentManager.MdiActiveDocument.SendStringToExecute("\x03\x03", true, false, false);

			doc.SendStringToExecute($"{commandString}\n", true, false, true);
		}
		#endregion

		#region AutoCAD commands and methods
		[CommandMethod("VSP3DExport")]
		public void CivilViewExporter()
		{
			Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(Localizer.Get("MsgStartingExporter") + "\n");

			// Shown modally, so the command returns only after the dialog closes.
			Application.ShowModalDialog(new ExporterForm());
		}

		[CommandMethod("CVRebuildOutOfDateCorridors")]
		public void CivilViewRebuildOutOfDateCorridors()
		{
			NetApi netApi = new NetApi();

			netApi.RebuildOutOfDateCorridors();
		}

		[CommandMethod("CVRebuildAllCorridors")]
		public void CivilViewRebuildAllCorridors()
		{
			NetApi netApi = new NetApi();

			netApi.RebuildAllCorridors();
		}

		/// <summary>
		/// Conditional removes calls to this method from C# code built without the Debug symbol.
		/// The method and its command registration stay in the assembly.
		/// </summary>
		[Conditional("Debug")]
		[CommandMethod("CVGetLoadedAssemblies")]
		public void DynGetLoadedAssemblies()
		{
			AppDomain d = AppDomain.CurrentDomain;

			System.Reflection.Assembly[] dassem = d.GetAssemblies();

			foreach (System.Reflection.Assembly a in dassem)
				Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(a.ManifestModule.Name + "\n");
		}
		#endregion

		// AutoCAD command-line and keyboard shortcut macro commands
		public static void CivilViewExporterMacro() => RunCommand("VSP3DExport");
	}
}
