using System;
using System.Drawing;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using AcGe = Autodesk.AutoCAD.Geometry;
using AcColors = Autodesk.AutoCAD.Colors;

using Autodesk.CS.AutoCAD.Geometry;

//-------------------------------------------------------

namespace Autodesk.CS.AutoCAD.Graphics
{
	//-------------------------------------------------------

	public static class TransientGraphics
	{
		#region Transient

		// The purpose of transients is to be able to display graphical objects without
		// adding those objects to the drawing database. This is useful for temporarily
		// displaying information that is relevant only at programtime and doesn't need 
		// to be saved in the drawing.
		//
		//Entities added to the TransientManager are drawn at the top of the graphics stack. 
		//Entities added to the TransientManager are drawn without erasing the rest of 
		//the graphics in the AutoCAD graphics system. 
		//
		//Entering a Transient In Order For Geometry To Be Displayed
		//We recommend that you call the EnterTransient method at the end 
		//of your command. EnterTransient tells AutoCAD that you have finished updating your transients. 
		//There is currently no benefit in terms of performance in doing this. 

		// In the future, though, it is probable that transients that do not have EnterTransient called will be
		// erased at the end of the command. 

		#endregion // Transient

		public struct GlyphProps
		{
			public GlyphShape shape;
			public double size;
			public Color color;
			public LineWeight lineWeight;
			public GlyphProps(GlyphShape sh, double sz, Color cl, LineWeight lw)
			{
				shape = sh;
				size = sz;
				color = cl;
				lineWeight = lw;
			}
		}

		public enum GlyphShape { Circle = 0, Square = 1, Triangle = 2, X = 3 }

		/// <summary>
		/// int.MaxValue means LWDISPLAY has not been saved yet; the first Draw stores the user's
		/// value so that Clear can put it back.
		/// </summary>
		public static int pLwDisplay_Current = int.MaxValue;
		/// <summary>
		/// Every transient drawn is held here so Clear can erase and dispose it; anything that
		/// bypasses this list stays on screen.
		/// </summary>
		public static DBObjectCollection pMarkers { get; set; }

		static TransientGraphics()
		{
			if (pMarkers == null)
			{
				pMarkers = new DBObjectCollection();
			}
		}

		#region Display

		public static void Draw(Entity e, Color color, LineWeight lw)
		{
			if (pLwDisplay_Current == int.MaxValue)
			{
				pLwDisplay_Current = Convert.ToInt32(Application.GetSystemVariable("LWDISPLAY"));
			}

			Document doc = Application.DocumentManager.MdiActiveDocument;

			using (DocumentLock m_doclock = doc.LockDocument())
			{
				try
				{
					// Line weights only show with LWDISPLAY on, so it is forced to 1 while markers
					// are shown.
					Application.SetSystemVariable("LWDISPLAY", 1);

					Database db = doc.Database;

					{
						using (Transaction tr = db.TransactionManager.StartTransaction())
						{
							Entity ed = null;

							// Leaders are exploded and each piece drawn by recursion; the return
							// skips the clone, colour and transient steps for the leader itself.
							if (e is Leader && e.ObjectId != ObjectId.Null)
							{
								//explode the leader obj and draw each component.
								var objColLdr = new DBObjectCollection();
								e.Explode(objColLdr);

								foreach (Entity edL in objColLdr)
								{
									Draw(edL, color, lw);
								}

								return;
							}
							else if (e is BlockReference && e.ObjectId != ObjectId.Null)
							{
								// A block reference is shown by the polyline
								// AcGeom.GetBoundingPolyline returns, not by a clone of the block.
								ed = AcGeom.GetBoundingPolyline(e);

							}
							else if (e.ObjectId != ObjectId.Null)
							{
								// Database-resident entities are cloned so the colour and weight
								// changes never touch the stored object.
								ed = (Entity)e.Clone();
							}
							else if (e.ObjectId == ObjectId.Null) //new entity
							{
								// An entity that is not in a database is drawn as it is, so its
								// own colour and weight are overwritten.
								ed = e;
							}

							if (ed == null)
								return;

							ed.Color = AcColors.Color.FromRgb(color.R, color.G, color.B);
							ed.LineWeight = lw;

							pMarkers.Add(ed);

							var jigeSet = new AcGe.IntegerCollection();

							//add, draw the temp obj
							TransientManager.CurrentTransientManager.AddTransient(ed, TransientDrawingMode.Contrast,
								128, jigeSet);

							//commit, quit
							tr.Commit();
						}
					}
				}
				catch (System.Exception)
				{
				}
			}
		}

		public static void Draw(List<Entity> ents, Color color, LineWeight lw)
		{
			try
			{
				foreach (Entity e in ents)
				{
					Draw(e, color, lw);
				}
			}
			catch (System.Exception)
			{
			}
		}

		public static Entity DrawGlyph(AcGe.Point3d ptCen, GlyphProps glyph)
		{
			Entity e = null;

			// Half of the size: the radius of the circle and the distance from the centre to each
			// triangle vertex.
			double szGlyph = glyph.size / 2;

			try
			{
				switch (glyph.shape)
				{
					case GlyphShape.Circle:
						e = new Circle { Center = ptCen, Radius = szGlyph };
						break;

					case GlyphShape.Square:
					case GlyphShape.X:
						// Half side length of the square and X; with size 2 the radius is 1 and
						// halfSide is 0.707, so the corners sit on the circle of radius 1.
						double halfSide = szGlyph / Math.Sqrt(2);

						var topPt = new AcGe.Point3d(ptCen.X, ptCen.Y + halfSide, ptCen.Z);
						var lftPt = new AcGe.Point3d(topPt.X - halfSide, topPt.Y, ptCen.Z);
						var rhtPt = new AcGe.Point3d(topPt.X + halfSide, topPt.Y, ptCen.Z);
						var botPt = new AcGe.Point3d(ptCen.X, ptCen.Y - halfSide, ptCen.Z);
						var lftBotPt = new AcGe.Point3d(botPt.X - halfSide, botPt.Y, ptCen.Z);
						var rhtBotPt = new AcGe.Point3d(botPt.X + halfSide, botPt.Y, ptCen.Z);

						Autodesk.AutoCAD.DatabaseServices.Polyline ply = null;

						if (glyph.shape == GlyphShape.Square)
						{
							var pts = new AcGe.Point3dCollection();
							pts.Add(lftPt);
							pts.Add(rhtPt);
							pts.Add(rhtBotPt);
							pts.Add(lftBotPt);
							ply = AcGeom.CreatePolyline(pts, true);
						}
						else //X
						{
							var pts = new AcGe.Point3dCollection();
							// Drawn as one open polyline from top left to bottom right, through
							// the centre, to bottom left and top right, which makes the two
							// crossing strokes.
							pts.Add(lftPt);
							pts.Add(rhtBotPt);
							pts.Add(ptCen);
							pts.Add(lftBotPt);
							pts.Add(rhtPt);
							ply = AcGeom.CreatePolyline(pts, false);
						}

						e = ply;
						break;

					case GlyphShape.Triangle:
						// Create a vector 1 unit long, at 90ยบ (i.e. along the y-axis). 
						var vec = new AcGe.Vector3d(0, 1, 0);

						var pts2 = new AcGe.Point3d[3];

						// We can't see this in our test drawing, but 1 unit = 1 drawing 
						// unit, e.g. metre, inch, mile, etc. 

						// Rotate our line by 120ยบ three times, starting at the end of our 
						// first line 
						for (int i = 0; i < pts2.Length; i++)
						{
							pts2[i] = ptCen + (vec * szGlyph);

							// Only two rotations are needed; the third point already holds the
							// last direction.
							if (i < 2)
								vec = vec.RotateBy(Math.PI * (2.0 / 3.0), AcGe.Vector3d.ZAxis);
						}

						e = AcGeom.CreatePolyline(new AcGe.Point3dCollection(pts2), true);
						break;
				}

				// Exceptions, including an unhandled shape value that leaves e null, are
				// swallowed, and e is returned whatever happened.
				Draw(e, glyph.color, glyph.lineWeight);

			}
			catch (System.Exception)
			{
			}
			return e;
		}

		public static void Clear()
		{
			try
			{
				Document doc = Application.DocumentManager.MdiActiveDocument;
				using (DocumentLock m_doclock = doc.LockDocument())
				{

					if (pLwDisplay_Current != int.MaxValue)
					{
						// LWDISPLAY is restored but the saved value is kept, so later Draw calls
						// do not read it again.
						Application.SetSystemVariable("LWDISPLAY", pLwDisplay_Current);
					}
				}

				//erase all the transients
				TransientManager tm = TransientManager.CurrentTransientManager;
				var intCol = new AcGe.IntegerCollection();

				if (pMarkers != null)
				{
					foreach (DBObject ent in pMarkers)
					{
						tm.EraseTransient(ent, intCol);
						ent.Dispose(); //jic
					}

					// A new collection replaces the old one, so markers drawn after this start a
					// fresh list.
					pMarkers = new DBObjectCollection(); //and clear the list
				}

			}
			catch (System.Exception)
			{
			}
		}

		#endregion // Display

	}
	//-------------------------------------------------------
}
