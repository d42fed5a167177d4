/*
 * Provides the inverse commands, which draw lines and labels between points the user gives and
 * report bearing, distance, station or offset. Each public command asks for points through
 * SelectPoint. SelectPoint takes a point from typed text (a coordinate pair, a point number or a
 * point name) or from a pick (a screen location or a picked CogoPoint). AddLineBetweenPoints then
 * adds a line and a bearing/distance MText to the working database. The radial and alignment
 * commands add an angular dimension or a station/offset label on top of that line.
 */
using System;
using System.Linq;
using System.Text;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.UiCogo.Properties;
using Autodesk.Civil.Cogo;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.UiCogo
{
    /// <summary>
    /// Holds no fields; every method reads the active document or the working database when it is
    /// called.
    /// </summary>
    public class CogoInverseCommands
    {
        /// <summary>
        /// Scans every CogoPoint in the active civil document and returns the first whose PointName
        /// is exactly equal to the text, or null when none matches.
        /// </summary>
        private Point2d? GetPointFromPointName(string txt)
        {
            CivilDocument civilDocument = CivilApplication.ActiveDocument;
            CogoPointCollection cogoPoints = civilDocument.CogoPoints;
            foreach (dynamic cogoPt in cogoPoints)
            {
                // The comparison runs through dynamic binding, so the match is exact string
                // equality with no trimming or case folding.
                if(cogoPt.PointName == txt)
                {
                    return new Point2d(cogoPt.Easting, cogoPt.Northing);
                }
            }
            return null;
        }
        /// <summary>
        /// Returns null unless the text parses as an unsigned integer and that number is reported
        /// as a valid point number, so text such as "-3" or "12a" falls through to the name lookup.
        /// </summary>
        private Point2d? GetPointFromPointNumber(string txt)
        {
            uint pointNumber = 0;
            if(uint.TryParse(txt, out pointNumber) && pointNumber.CogoPoint_IsValidCogoPointNum())
            {
                double easting = double.NaN, northing = double.NaN;
                // The call takes northing before easting; the arguments are swapped back when the
                // Point2d is built as (easting, northing).
                pointNumber.CogoPoint_GetNorthEast(ref northing, ref easting);
                return new Point2d(easting, northing);
            }
            return null;
        }

        /// <summary>
        /// Only text containing a comma is treated as a coordinate. ParseLocation fills a Point3d
        /// whose Z is then dropped. Null means either no comma or a failed parse.
        /// </summary>
        private Point2d? GetPointFromCoordination(string txt)
        {
            if (txt.Contains(","))
            {
                Point3d pt = new Point3d();
                if (AeccCogoOpUtils.ParseLocation(txt, ref pt))
                {
                    return new Point2d(pt.X, pt.Y);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true and sets pt when a point is obtained. It returns false on any cancelled
        /// prompt or on text that resolves to nothing. When basePt is given, the screen-location
        /// pick draws a rubber band from it.
        /// </summary>
        private bool SelectPoint(out Point2d pt, Point2d? basePt = null)
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor acEd = acDoc.Editor;
            Autodesk.AutoCAD.DatabaseServices.Database acCurDb = acDoc.Database;

            // An out parameter must be assigned on every return path, including the false returns
            // below.
            pt = Point2d.Origin;

            // Ask keymark input through command line
            PromptKeywordOptions promptOption = new PromptKeywordOptions("\n" + Resources.STR_INVERSE_ENTER_OPTION);
            promptOption.Keywords.Add(Resources.STR_INVERSE_KEYWORD_KEY_IN_TEXT);
            promptOption.Keywords.Add(Resources.STR_INVERSE_KEYWORD_PICK_GRAPHICALLY);
            promptOption.Keywords.Default = Resources.STR_INVERSE_KEYWORD_PICK_GRAPHICALLY;
            promptOption.AllowNone = false;
            promptOption.AppendKeywordsToMessage = true;

            PromptResult pResult = acEd.GetKeywords(promptOption);
            if (pResult.Status != PromptStatus.OK)
                return false;
            string pickOption = pResult.StringResult;
            if (pickOption == Resources.STR_INVERSE_KEYWORD_KEY_IN_TEXT)
            {
                PromptStringOptions txtOptions = new PromptStringOptions(Resources.STR_INVERSE_ENTER_TEXT_FOR_POINT);
                txtOptions.AllowSpaces = true;
                PromptResult txtResult = acEd.GetString(txtOptions);
                if (txtResult.Status != PromptStatus.OK)
                    return false;
                string txtInput = txtResult.StringResult;
                if (string.IsNullOrEmpty(txtInput))
                    return false;


                // The order matters. A coordinate is tried first, then a point number, then a
                // point name. For example, "1000" is read as point number 1000 even if some point
                // is also named "1000", and "5,7" never reaches the number or name lookups.
                Point2d? ptResult = null;
                ptResult = GetPointFromCoordination(txtInput);
                if(ptResult == null)
                {
                    ptResult = GetPointFromPointNumber(txtInput);
                    if(ptResult == null)
                    {
                        ptResult = GetPointFromPointName(txtInput);
                    }
                }

                if(ptResult != null)
                {
                    pt = ptResult.Value;
                    return true;
                }
                else
                {
                    acEd.WriteMessage("\n" + Resources.STR_INVERSE_YOUR_INPUT_IS_INVALID);
                    return false;
                }
            }
            else if (pickOption == Resources.STR_INVERSE_KEYWORD_PICK_GRAPHICALLY)
            {
                PromptKeywordOptions subItemOptions = new PromptKeywordOptions("\n" + Resources.STR_INVERSE_ENTER_OPTION);
                subItemOptions.Keywords.Add(Resources.STR_INVERSE_KEYWORD_LOCATION);
                subItemOptions.Keywords.Add(Resources.STR_INVERSE_KEYWORD_COGOPOINT);
                subItemOptions.Keywords.Default = Resources.STR_INVERSE_KEYWORD_LOCATION;
                subItemOptions.AllowNone = false;
                subItemOptions.AppendKeywordsToMessage = true;

                PromptResult subResult = acEd.GetKeywords(subItemOptions);
                if (subResult.Status != PromptStatus.OK)
                    return false;
                string subItem = subResult.StringResult;
                if(subItem == Resources.STR_INVERSE_KEYWORD_LOCATION)
                {
                    PromptPointOptions options = new PromptPointOptions("\n" + Resources.STR_INVERSE_PICK_COORDINATION);
                    if (basePt != null)
                    {
                        options.UseBasePoint = true;
                        options.BasePoint = ToPoint3d(basePt.Value);
                    }
                    PromptPointResult result = acEd.GetPoint(options);
                    if (result.Status != PromptStatus.OK)
                        return false;
                    pt = new Point2d(result.Value.X, result.Value.Y);
                    return true;
                }
                else if(subItem == Resources.STR_INVERSE_KEYWORD_COGOPOINT)
                {
                    PromptEntityOptions options = new PromptEntityOptions("\n" + Resources.STR_INVERSE_PICK_COGOPOINT);
                    options.SetRejectMessage(Resources.STR_INVERSE_PICK_COGOPOINT_REJECTION);
                    options.AddAllowedClass(typeof(CogoPoint), false);
                    PromptEntityResult result = acEd.GetEntity(options);
                    if (result.Status != PromptStatus.OK)
                        return false;
                    // The easting and northing are read through dynamic binding on the picked id,
                    // so the member lookup happens only at run time.
                    dynamic objectId = result.ObjectId;
                    pt = new Point2d(objectId.Easting, objectId.Northing);
                    return true;
                }
            }
            // Reached when the chosen keyword matches neither branch above.
            throw new System.Exception("Select point failed.");
        }

        /// <summary>
        /// Flips a label by adding π when the line angle lies strictly between the offset and π
        /// plus the offset. For example, an angle of 1.0 stays 1.0, while 3.0 becomes about 6.14.
        /// </summary>
        private static double GetTextRotationFromLineAngle(double angle)
        {
            var offset = 1.9198621771937625;
            if (angle > offset && angle < Math.PI + offset)
                return Math.PI+angle;
            return angle;

        }

        /// <summary>
        /// Adds a Z=0 line and a centred two-line MText with the formatted bearing and distance. It
        /// returns both object ids so callers can restyle either one. For start (0,0) and end
        /// (3,4), the text sits at (1.5,2), the distance is 5 and the angle is about 0.927, which
        /// is left unrotated.
        /// </summary>
        private Tuple<ObjectId, ObjectId> AddLineBetweenPoints(Point2d ptStart, Point2d ptEnd)
        {
            Line line = new Line(new Point3d(ptStart.X, ptStart.Y, 0), new Point3d(ptEnd.X, ptEnd.Y, 0));
            DatabaseExtensionClass.AddEntityToDatabase(HostApplicationServices.WorkingDatabase, line);

            MText mText = new MText();
            var vect = ptEnd - ptStart;
            var ptCenter = ptStart + vect/2;
            mText.Location = ToPoint3d(ptCenter);

            var angle = vect.Angle;
            var dist = vect.Length;
            var bearing = AeccCogoOpUtils.FormatBearing(angle);
            var length = AeccCogoOpUtils.FormatDistance(dist);

            mText.Contents = $"{bearing}\n{length}";
            mText.Rotation = GetTextRotationFromLineAngle(angle);
            mText.Attachment = AttachmentPoint.MiddleCenter;
            DatabaseExtensionClass.AddEntityToDatabase(HostApplicationServices.WorkingDatabase, mText);
            return new Tuple<ObjectId, ObjectId>(line.ObjectId, mText.ObjectId);
        }

        private Point2d ToPoint2d(Point3d pt)
        {
            return new Point2d(pt.X, pt.Y);
        }
        private Point3d ToPoint3d(Point2d pt)
        {
            return new Point3d(pt.X, pt.Y, 0);
        }

        /// <summary>
        /// Wraps an angle into the range 0 to 2π. The large multiple of 2π is added first because %
        /// on doubles keeps the dividend's sign. For example, -π/2 becomes 3π/2, which holds for
        /// inputs above -20000π.
        /// </summary>
        private double FormalizeAngle(double angle)
        {
            var doblePI = 2 * Math.PI;
            return (angle + 10000 * doblePI) % doblePI;
        }

        /// <summary>
        /// Places an angular dimension at the centre between the rays to pt and to the backsight.
        /// The arc passes through a point at the given distance from the centre along the bisector.
        /// </summary>
        private void AddArcDimensionBetweenPoints(Point2d ptCenter, Point2d ptBacksight, Point2d pt, double length)
        {
            var vector1 = ptBacksight - ptCenter;
            var vector2 = pt - ptCenter;
            // This is the counterclockwise sweep from the pt ray to the backsight ray. For a
            // backsight at angle 0 and pt at π/2, it is 3π/2, so the arc point lies at π/2 + 3π/4
            // = 5π/4.
            var angle1v2 = FormalizeAngle(vector1.Angle - vector2.Angle);
            var anglev2arcCenter = FormalizeAngle(vector2.Angle + angle1v2 / 2);
            Point2d arcCenter = ptCenter + Vector2d.XAxis.RotateBy(anglev2arcCenter) * length;

            Database acCurDb = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
            ObjectId dimStyleId = acCurDb.Dimstyle;
            var arcBetween = new Point3AngularDimension(ToPoint3d(ptCenter), ToPoint3d(pt), ToPoint3d(ptBacksight), ToPoint3d(arcCenter), "", dimStyleId);
            DatabaseExtensionClass.AddEntityToDatabase(acCurDb, arcBetween);
        }
        /// <summary>
        /// Draws a single inverse line between two points; a cancel at either prompt leaves the
        /// drawing unchanged.
        /// </summary>
        public void AeccCogoInversePP()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor acEd = acDoc.Editor;
            Autodesk.AutoCAD.DatabaseServices.Database acCurDb = acDoc.Database;

            acEd.WriteMessage("\n" + Resources.STR_INVERSE_INPUT_START_POINT);
            Point2d ptStart = Point2d.Origin;
            if (!SelectPoint(out ptStart))
                return;
            acEd.WriteMessage("\n" + Resources.STR_INVERSE_INPUT_END_POINT);

            Point2d ptEnd = Point2d.Origin;
            // Passing the start point gives the end-point screen pick a rubber band from the
            // start.
            if (!SelectPoint(out ptEnd, ptStart))
                return;

            AddLineBetweenPoints(ptStart, ptEnd);
        }

        /// <summary>
        /// Chains inverse lines. Each accepted end point becomes the next start. The loop stops at
        /// the first cancel or unresolvable text input, and lines already added stay.
        /// </summary>
        public void AeccCogoInverseCons()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor acEd = acDoc.Editor;
            Autodesk.AutoCAD.DatabaseServices.Database acCurDb = acDoc.Database;

            acEd.WriteMessage("\n" + Resources.STR_INVERSE_INPUT_START_POINT);
            Point2d ptStart = Point2d.Origin;
            if (!SelectPoint(out ptStart))
                return;
            acEd.WriteMessage("\n" + Resources.STR_INVERSE_INPUT_END_POINT);

            Point2d ptEnd = Point2d.Origin;
            while (SelectPoint(out ptEnd, ptStart))
            {
                AddLineBetweenPoints(ptStart, ptEnd);

                ptStart = ptEnd;
                ptEnd = Point2d.Origin;
            }
        }

        /// <summary>
        /// Draws a red reference line from the centre to the backsight. Each further point then
        /// gets a line from the centre and an angular dimension measured from the backsight.
        /// </summary>
        public void AeccCogoInverseRadial()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor acEd = acDoc.Editor;
            Autodesk.AutoCAD.DatabaseServices.Database acCurDb = acDoc.Database;

            acEd.WriteMessage("\n" + Resources.STR_INVERSE_INPUT_CENTER_POINT);
            Point2d ptCenter = Point2d.Origin;
            if (!SelectPoint(out ptCenter))
                return;
            acEd.WriteMessage("\n" + Resources.STR_INVERSE_INPUT_BACKSIGHT_POINT);

            Point2d ptBacksight = Point2d.Origin;
            if (!SelectPoint(out ptBacksight))
                return;
            ObjectId lineId = AddLineBetweenPoints(ptCenter, ptBacksight).Item1;
            // The colour is set in a separate transaction because the line is already in the
            // database by the time its id is returned.
            using (Transaction trans = acCurDb.TransactionManager.StartTransaction())
            {
                Line line = trans.GetObject(lineId, OpenMode.ForWrite) as Line;
                line.Color = Autodesk.AutoCAD.Colors.Color.FromRgb(255, 0, 0);
                trans.Commit();
            }

            acEd.WriteMessage("\n" + Resources.STR_INVERSE_INPUT_A_POINT);
            Point2d pt = Point2d.Origin;
            int arcIndex = 1;
            // No base point is passed here, so these picks have no rubber band.
            while (SelectPoint(out pt))
            {
                AddLineBetweenPoints(ptCenter, pt);
                // The arc distance grows by 2 per point (2, 4, 6, ...), so successive dimensions
                // sit on separate arcs instead of overlapping.
                AddArcDimensionBetweenPoints(ptCenter, ptBacksight, pt, 2 * arcIndex);
                arcIndex++;
            }
        }

        /// <summary>
        /// Resolves a point against a picked alignment. It draws a line from the alignment to the
        /// point and a red station/offset label.
        /// </summary>
        public void AeccCogoInverseAlignment()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor acEd = acDoc.Editor;
            Autodesk.AutoCAD.DatabaseServices.Database acCurDb = acDoc.Database;

            PromptEntityOptions options = new PromptEntityOptions("\n" + Resources.STR_INVERSE_PICK_ALIGNMENT);
            // The rejection message reused here is the CogoPoint one.
            options.SetRejectMessage(Resources.STR_INVERSE_PICK_COGOPOINT_REJECTION);
            options.AddAllowedClass(typeof(Autodesk.Civil.DatabaseServices.Alignment), false);
            PromptEntityResult result = acEd.GetEntity(options);
            if (result.Status != PromptStatus.OK)
                return;
            ObjectId alignmentId = result.ObjectId;

            acEd.WriteMessage("\n" + Resources.STR_INVERSE_INPUT_POINT_NEAR_ALIGNMENT);
            Point2d pt = Point2d.Origin;
            if (!SelectPoint(out pt))
                return;
            using (Transaction trans = acCurDb.TransactionManager.StartTransaction())
            {
                var alignment = trans.GetObject(alignmentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
                double offset = double.NaN;
                double station = double.NaN;
                try
                {
                    // StationOffset runs first and is the call that can throw, so nothing is drawn
                    // when the point cannot be projected onto the alignment.
                    alignment.StationOffset(pt.X, pt.Y, ref station, ref offset);

                    double dX = double.NaN, dY = double.NaN;
                    // A zero offset at the same station gives the foot point on the alignment,
                    // which becomes the start of the line.
                    alignment.PointLocation(station, 0, ref dX, ref dY);
                    Point2d ptCenter = new Point2d(dX, dY);
                    AddLineBetweenPoints(ptCenter, pt);

                    // Text
                    alignment.PointLocation(station, offset * 1.1, ref dX, ref dY);
                    MText text = new MText();
                    text.Contents = string.Format("STATION {0}\nOFFSET {1}", AeccCogoOpUtils.FormatStation(station), AeccCogoOpUtils.FormatDistance(offset));
                    text.Color = Autodesk.AutoCAD.Colors.Color.FromRgb(255, 0, 0);
                    text.Location = new Point3d(dX, dY, 0);
                    DatabaseExtensionClass.AddEntityToDatabase(acCurDb, text);
                }
                catch(PointNotOnEntityException)
                {
                    acEd.WriteMessage("\n" + Resources.STR_INVERSE_SHOULD_PICK_POINT_NEAR_ALIGNMENT);
                }
                // The transaction is committed on both the success and the exception path. The
                // alignment was opened only for read, and the added entities go through
                // AddEntityToDatabase.
                trans.Commit();
            }
        }
}
}
