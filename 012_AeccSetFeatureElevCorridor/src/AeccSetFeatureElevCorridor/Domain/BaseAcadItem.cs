/*
 * Holds the drawing context an item belongs to: file name, layer, target database file, document,
 * database and object id. SetActiveDoc fills pDoc from the active document only while it is unset,
 * then copies its Name into pDwgFile; SetActiveDatabase calls it when needed and replaces pDb with
 * that document's database.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace AeccSetFeatureElevCorridor.Domain
{
	public class BaseAcadItem : BaseItem
	{
		public string pDwgFile { get; set; }
		public string pLayer { get; set; }
		public string pDestDbFile { get; set; }
		public Autodesk.AutoCAD.DatabaseServices.Database pDb { get; set; }
		public Autodesk.AutoCAD.ApplicationServices.Document pDoc { get; set; }
		public Autodesk.AutoCAD.DatabaseServices.ObjectId pObjectId { get; set; }

		public BaseAcadItem() { }

		public BaseAcadItem(Autodesk.AutoCAD.DatabaseServices.Database db)
		{
			pDb = db;
		}

		protected void SetDatabae(Autodesk.AutoCAD.DatabaseServices.Database db)
		{
		}

		protected void SetActiveDoc()
		{
			if (pDoc == null)
			{
				pDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			}
			pDwgFile = pDoc.Name;
		}

		protected void SetActiveDatabase()
		{
			if (pDoc == null)
			{
				SetActiveDoc();
			}
			pDb = pDoc.Database;
		}
	}
}
