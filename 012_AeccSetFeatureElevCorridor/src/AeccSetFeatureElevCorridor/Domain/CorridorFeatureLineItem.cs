using Autodesk.AutoCAD.Geometry;
using Autodesk.CS.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using System.Collections.Generic;
using System.Linq;

namespace AeccSetFeatureElevCorridor.Domain
{
	public class CorridorFeatureLineItem : BaseCivilItem
	{
		public CorridorFeatureLine pCorridorFeatureLine { get; set; }
		public string pCode { get; set; }

		public CorridorFeatureLineItem() { }

		public CorridorFeatureLineItem(CorridorFeatureLine cfl, string sCode = null)
		{
			pCode = sCode;
			pCorridorFeatureLine = cfl;
		}

		/// <summary>
		/// Gets the closest vertex in a Corridor Feature Line relative to a given (user specified) point
		/// </summary>
		/// <returns>boolean</returns>
		public bool GetClosestPoint(Point3d p3dRef)
		{
			bool bGot = false;

			try
			{
				SortedDictionary<double, Point3d> sdict = new SortedDictionary<double, Point3d>();

				foreach (FeatureLinePoint flp in this.pCorridorFeatureLine.FeatureLinePoints)
				{
					//Get Distance between a Vertice and a given (user specified) point
					double dDist = AcGeom.Distance2D(flp.XYZ, p3dRef);
					try
					{
						// SortedDictionary rejects duplicate keys. If two vertices are at the same
						// distance, the first one met is kept and the others are dropped by the
						// empty catch.
						sdict.Add(dDist, flp.XYZ);
					}
					catch
					{
					}
				}

				// With no vertices, pBasePoint keeps its previous value and false is returned.
				if (sdict.Count > 0)
				{
					bGot = true;

					// Sorted the closest point to the given point
					double[] distance = sdict.Keys.ToArray();
					// Keys are held in ascending order, so index 0 is the smallest distance.
					this.pBasePoint = sdict[distance[0]];
				}
			}
			catch (System.Exception ex)
			{
				bGot = false;
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.ToString());
			}
			return bGot;
		}
	}



}
