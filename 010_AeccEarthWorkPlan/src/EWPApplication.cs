/*
 * Serves as the extension's load and unload hook and a static access point to the host. When the
 * extension loads, Initialize stores the host's COM application and creates and initializes the
 * Civil interop application from it. The static properties expose these objects, and they also
 * expose the active document, database and editor, which are read fresh from the document manager
 * on each access. Helpers show message boxes under one shared resource title and start
 * transactions on the active document.
 */
using System.Windows.Forms;
using AeccDb = Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using AcadInterop = Autodesk.AutoCAD.Interop;
using AeccXUiLand = Autodesk.AECC.Interop.UiLand;

namespace AeccEarthWorkPlan
{
	public class EWPApplication : IExtensionApplication
	{
		private static Autodesk.AutoCAD.Interop.IAcadApplication _acadApp;

		private static Autodesk.AECC.Interop.UiLand.IAeccApplication _aeccApp;

		public static AeccXUiLand.IAeccApplication AeccXApplication
		{
			get
			{
				return _aeccApp;
			}
			private set
			{
				_aeccApp = value;
			}
		}

		/// <summary>
		/// Reads ActiveDocument on every access, so it follows document switches; both this getter
		/// and AeccXDocuments throw if Initialize has not yet set the interop application.
		/// </summary>
		public static AeccXUiLand.IAeccDocument AeccXDocument
		{
			get
			{
				return (AeccXUiLand.IAeccDocument)(object)_aeccApp.ActiveDocument;
			}
		}

		public static AeccXUiLand.IAeccDocuments AeccXDocuments
		{
			get
			{
				return (AeccXUiLand.IAeccDocuments)(object)_aeccApp.Documents;
			}
		}

		public static AcadInterop.IAcadApplication AcadXApplication
		{
			get
			{
				return _acadApp;
			}
			private set
			{
				_acadApp = value;
			}
		}

		/// <summary>
		/// Re-reads MdiActiveDocument on each access; this getter and ActiveAcadEditor throw a null
		/// reference error when no drawing is active.
		/// </summary>
		public static Database ActiveAcadDatabase
		{
			get
			{
				return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			}
		}

		public static Document ActiveAcadDocument
		{
			get
			{
				return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			}
		}

		public static Editor ActiveAcadEditor
		{
			get
			{
				return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
			}
		}

		public static DialogResult MessageBox(string message)
		{
			return System.Windows.Forms.MessageBox.Show(message, Properties.Resources.str_App_MessageTitle);
		}

		public static DialogResult MessageBox(string message, MessageBoxButtons buttons)
		{
			return System.Windows.Forms.MessageBox.Show(message, Properties.Resources.str_App_MessageTitle, buttons);
		}

		public static DialogResult MessageBox(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return System.Windows.Forms.MessageBox.Show(message, Properties.Resources.str_App_MessageTitle, buttons, icon);
		}

		/// <summary>
		/// The transaction comes from the active document's manager, and the caller owns it and
		/// must commit or dispose it.
		/// </summary>
		public static Transaction StartTransaction()
		{
			return ((Autodesk.AutoCAD.DatabaseServices.TransactionManager)ActiveAcadDocument.TransactionManager).StartTransaction();
		}

		public void Initialize()
		{
			AcadInterop.AcadApplication acadApp = Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication as AcadInterop.AcadApplication;
			AcadXApplication = acadApp;
			// The interop application must be created and given the host object here before any
			// AeccX property or SendCommand call is used.
			AeccXApplication = new AeccXUiLand.AeccApplicationClass();
			AeccXApplication.Init(acadApp);
		}

		public void Terminate()
		{
			// Writes changed user settings back to storage when the host unloads the extension.
			Properties.Settings.Default.Save();
		}
	}
}
