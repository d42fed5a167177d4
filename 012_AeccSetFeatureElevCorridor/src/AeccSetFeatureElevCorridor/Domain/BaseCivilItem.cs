/*
 * Adds the Civil 3D document, site, base point and reference flag to the AutoCAD item context.
 * pCvDoc is resolved only while it is still null: the database constructor and SetCvDoc look it up
 * from a database, and SetActiveCvDoc takes the active Civil document.
 */
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;

namespace AeccSetFeatureElevCorridor.Domain
{
	public class BaseCivilItem : BaseAcadItem
	{
		public bool pIsReference { get; set; }
		public CivilDocument pCvDoc { get; set; }
		public Site pSite { get; set; }
		public Autodesk.AutoCAD.Geometry.Point3d pBasePoint { get; set; }

		public BaseCivilItem() { }

		public BaseCivilItem(Autodesk.AutoCAD.DatabaseServices.Database db) : base(db)
		{
			if (pCvDoc == null)
			{
				pCvDoc = CivilDocument.GetCivilDocument(db);
			}
		}

		protected void SetCvDoc(Autodesk.AutoCAD.DatabaseServices.Database db)
		{
			pDb = db;
			if (pCvDoc == null)
			{
				pCvDoc = CivilDocument.GetCivilDocument(db);
			}
		}

		protected void SetActiveCvDoc()
		{
			SetActiveDatabase();
			if (pCvDoc == null)
			{
				pCvDoc = CivilApplication.ActiveDocument;
			}
		}
	}
}
