using System;
using System.Windows.Forms;        // needed for ShowCivil3dObjectPropertiesByObjectId()

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Settings;
using Autodesk.Aec.PropertyData.DatabaseServices;      // required for PropertyData

using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

using Autodesk.AutoCAD.Runtime;           // required for RXObject


namespace ObreRel.C3D.ProjectExplorer
{
    static partial class NetApi
    {
        // this region contains all .net-wrapper code only


        // ---------------------------- Highlight cross-hairs and directional arrows

        //---------------------------- Method for drawing and cleaning arrow indicator line ----------------------------//               
        private static void addDimensionLineToTransientGraphics(Transaction ts, TransientManager tm, DBObjectCollection markers, IntegerCollection intCol,
            ref Point3d sourcePoint, ref Point3d targetPoint, System.Drawing.Color highlightColor, double scaleFactor, double offsetValue)
        {
            //arrow line from source point to target point
            Line directionLine = new Line(sourcePoint, targetPoint);

            //arrow head
            Vector2d directionVect = new Vector2d(sourcePoint.X - targetPoint.X, sourcePoint.Y - targetPoint.Y);
            // Angle of the vector pointing from target back to source, measured anticlockwise from
            // the X axis in radians; the text and the arrow head both derive from it.
            double directionAngleRad = directionVect.Angle;
            double crossAngleRad;
            // NaN means no offset value is given, so only the line and the arrow head are drawn,
            // without a label.
            if (!double.IsNaN(offsetValue))
            {
                //find unit vector representing line angle and direction
                Vector3d unitDirectionVect = new Vector3d(Math.Cos(directionAngleRad), Math.Sin(directionAngleRad), 0);

                //calculate start point for text
                Point3d textPoint = sourcePoint - unitDirectionVect * directionVect.Length / 2;

                //create text object with offset value and establish text properties
                DBText textToInsert = new DBText();
                // Invariant culture keeps the decimal point the same regardless of the user's
                // locale, e.g. 1.5 becomes "1.500".
                textToInsert.TextString = offsetValue.ToString("F3", CultureInfo.InvariantCulture);
                textToInsert.Position = textPoint;
                // A scale factor of 1.0 gives a text height of 0.4.
                textToInsert.Height = scaleFactor / 2.5;      // scale factor for font height, found by testing

                //calculate text width for alignment purpose
                double textWidth = textToInsert.GeometricExtents.MaxPoint.X - textToInsert.GeometricExtents.MinPoint.X;
                // Half the text width along the line, used to shift the text so its middle sits at
                // the line's midpoint rather than its start.
                Vector3d textCenterOffset = unitDirectionVect * textWidth / 2;

                //calculate vector perpendicular to the line to place text on top
                Vector3d offset = unitDirectionVect.RotateBy(CvxUtilities.DegreeToRadianWithAzimuth(90, CvxAzimuthType.NorthAzimuthAnticlockwise), new Vector3d(0, 0, 1)) * textToInsert.Height;      //vector perpendicular to arrow with the length of the font size

                //get the direction angle of the line in degree
                double dirDeg = CvxUtilities.RadianToDegreeWithAzimuth(directionAngleRad, CvxAzimuthType.NorthAzimuthClockwise, true);

                // Text for the other half of the directions is turned by 180 degrees and shifted
                // to the opposite side, so the label never reads upside down.
                if (dirDeg <= 180) // for best readability:
                {
                    //text position vector perpendicular to directional arrow with a length of the font size
                    textToInsert.Rotation = directionAngleRad;
                    textToInsert.Position = textPoint - offset - textCenterOffset;
                }
                else
                {
                    // Turning by pi flips the reading direction; the offsets swap sign so the text
                    // stays on the same side of the line.
                    textToInsert.Rotation = directionAngleRad - Math.PI;
                    textToInsert.Position = textPoint + offset + textCenterOffset;
                }

                //add text to transient graphics markers
                markers.Add(textToInsert);
                // The text must already be in markers before it is shown, so
                // ClearTransientGraphics can erase and dispose it later.
                textToInsert.Color = Autodesk.AutoCAD.Colors.Color.FromColor(highlightColor);
                tm.AddTransient(textToInsert, TransientMode, 128, intCol);
            }

            // The head lines sit 15 degrees either side of the reversed line direction, giving a
            // 30 degree arrow head.
            crossAngleRad = CvxUtilities.DegreeToRadianWithAzimuth(15, CvxAzimuthType.NorthAzimuthClockwise);

            //create rotated arrow direction vectors
            Vector3d arrDir1 = new Vector3d(Math.Cos(directionAngleRad + crossAngleRad), Math.Sin(directionAngleRad + crossAngleRad), 0);
            Vector3d arrDir2 = new Vector3d(Math.Cos(directionAngleRad - crossAngleRad), Math.Sin(directionAngleRad - crossAngleRad), 0);

            // scale direction line if too long (avoid ugly weird arrows) 
            if (arrDir1.Length * scaleFactor > directionVect.Length / 4) // restricts max length of arrow to 1/4 of direction line's length 
            {
                // Caps each arrow head line at a quarter of the line length; arrDir1 is a unit
                // vector, so for a 2.0 long line the head becomes at most 0.5 long whatever
                // scaleFactor was passed in.
                scaleFactor = ((directionVect.Length / 4) / arrDir1.Length); // calculate new scale factor
            }

            //calculate end points for arrow head
            Line arrow1 = new Line(targetPoint, targetPoint + arrDir1 * scaleFactor);
            Line arrow2 = new Line(targetPoint, targetPoint + arrDir2 * scaleFactor);

            directionLine.Color = Autodesk.AutoCAD.Colors.Color.FromColor(highlightColor); //setting color of direction line

            arrow1.Color = Autodesk.AutoCAD.Colors.Color.FromColor(highlightColor);          //setting color of arrow head
            arrow2.Color = Autodesk.AutoCAD.Colors.Color.FromColor(highlightColor);          //setting color of arrow head

            //add all new graphics to transient graphics markers, including end points
            markers.Add(directionLine);
            markers.Add(arrow1);
            markers.Add(arrow2);

            // Each entity shown here must also be in markers; anything left out stays on screen
            // after the clear.
            tm.AddTransient(directionLine, TransientMode, 128, intCol);
            tm.AddTransient(arrow1, TransientMode, 128, intCol);
            tm.AddTransient(arrow2, TransientMode, 128, intCol);
        }


        //---------------------------- Method for erasing transient graphics ----------------------------//               
        internal static void ClearTransientGraphics(DBObjectCollection markers)
        {
            // only execute if there is an active document available
            if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Count == 0 || (Autodesk.AutoCAD.Runtime.DisposableWrapper)Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument == null)
                return;

            // get document and database and start transaction
            Document curDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The document lock is needed because this may run from outside a command context,
            // such as a palette or dialog event.
            using (DocumentLock docLock = curDoc.LockDocument())
            {
                using (Transaction ts = curDoc.Database.TransactionManager.StartTransaction())
                {
                    // The transient entities are erased here and not in the database, so the
                    // commit only closes the transaction.
                    using (TransientManager tm = TransientManager.CurrentTransientManager)
                    {
                        // erase all transient graphics of type "marker:"
                        ClearTransientGraphics(ts, tm, markers);
                    }

                    // commit changes and dispose
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Erases every marker from the display and then disposes it; the collection itself keeps
        /// the disposed references, so callers should not reuse it without clearing it.
        /// </summary>
        internal static void ClearTransientGraphics(Transaction ts, TransientManager tm, DBObjectCollection markers)
        {
            // erase all transient graphics of type "marker:"
            IntegerCollection intCol = new IntegerCollection();
            // A null collection is a no-op, so this can be called before anything was ever drawn.
            if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)markers != null)
                foreach (Autodesk.AutoCAD.DatabaseServices.DBObject markerToStop in markers)
                {
                    tm.EraseTransient(markerToStop, intCol);
                    // Markers are never added to the database, so disposing them here is the only
                    // cleanup they get.
                    markerToStop.Dispose();
                }
        }

        //---------------------------- Method for drawing a point marker ----------------------------//               
        private static void addPointMarkerToTransientGraphics(Transaction ts, TransientManager tm, IntegerCollection intCol, DBObjectCollection markers,
            Point3d pt1, double myDirection, bool addCross, bool addCircle, System.Drawing.Color highlightColor, double scaleFactor)
        {
            // The cross is built from two diagonals 45 degrees either side of the direction, so
            // the two lines are at right angles to each other.
            if (addCross)
            {
                // create a cross-hair with orthogonal lines - rotated according to the given direction
                double crossAngleRad = CvxUtilities.DegreeToRadianWithAzimuth(45, CvxAzimuthType.NorthAzimuthClockwise);

                //create rotated vectors
                Vector3d arrDir1 = new Vector3d(Math.Cos(-myDirection + crossAngleRad), Math.Sin(-myDirection + crossAngleRad), 0);
                // The direction is negated, so myDirection is taken as clockwise while the math
                // angles run anticlockwise.
                Vector3d arrDir2 = new Vector3d(Math.Cos(-myDirection - crossAngleRad), Math.Sin(-myDirection - crossAngleRad), 0);

                //calculate end points
                Line arrow1 = new Line(pt1 + arrDir1 * scaleFactor, pt1 + -arrDir1 * scaleFactor);
                // Each line runs through pt1 from +scaleFactor to -scaleFactor, so every arm of
                // the cross is 2 x scaleFactor long.
                Line arrow2 = new Line(pt1 + arrDir2 * scaleFactor, pt1 + -arrDir2 * scaleFactor);

                // --------- settings
                arrow1.Color = Autodesk.AutoCAD.Colors.Color.FromColor(highlightColor);
                arrow2.Color = Autodesk.AutoCAD.Colors.Color.FromColor(highlightColor);

                markers.Add(arrow1);
                markers.Add(arrow2);
                tm.AddTransient(arrow1, TransientMode, 128, intCol);
                tm.AddTransient(arrow2, TransientMode, 128, intCol);
            }

            //---------- circle end point
            if (addCircle)
            {
                // The radius is half the scale factor, so a circle drawn with a cross fits inside
                // the cross arms.
                Circle circle = new Circle
                {Center = pt1, Radius = scaleFactor * 0.5 };
                circle.Color = Autodesk.AutoCAD.Colors.Color.FromColor(highlightColor);
                markers.Add(circle);
                tm.AddTransient(circle, TransientMode, 128, intCol);
            }
        }


        //---------------------------- Method for sanitizing a description value ----------------------------//               
        internal static string SanitizeDescriptionValue(string rawDescription, LayoutStyle lStyle)
        {
            // A null or empty description shows the style's placeholder text instead of an empty
            // cell.
            if (string.IsNullOrEmpty(rawDescription))
                return lStyle.GenericLabelNone;

            // replace all escape character sequences, tabs and line breaks with spaces
            string rawDescriptionWithoutEscapech = Regex.Replace(rawDescription, @"\t|\n|\r|\\n|\\P", " ");

            // subsitute multiple consecutive spaces with a single space
            Regex rxDoubleSpace = new Regex(@"[ ]{2,}", RegexOptions.None);
            // This runs after the escape replacement because a removed line break next to a space
            // would otherwise leave a double space.
            rawDescriptionWithoutEscapech = rxDoubleSpace.Replace(rawDescriptionWithoutEscapech, " ");

            // apply maximum character count
            if (rawDescriptionWithoutEscapech.Length > lStyle.DescriptionPropertyTruncationLength)
            {
                // The cut is made after cleaning, so the limit counts visible characters; the "
                // [...]" suffix makes the result longer than the limit.
                rawDescriptionWithoutEscapech = rawDescriptionWithoutEscapech.Substring(0, lStyle.DescriptionPropertyTruncationLength);
                rawDescriptionWithoutEscapech += " [...]";
            }

            return rawDescriptionWithoutEscapech;
        }



        /// <summary>
        /// Tries Civil 3D entity, block table record and property set definition in turn and
        /// returns the first name found; an id that matches none of them, or is invalid, gives an
        /// empty string.
        /// </summary>
        internal static string GetCivil3DObjectNameByObjectId(ObjectId myObjectId)
        {
            string netName = string.Empty;
            if (myObjectId == ObjectId.Null)
                return netName;

            // Requires an active document; it is not checked here.
            using (Transaction myTransaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (!IsValidObjectId(myObjectId))
                    return netName;

                // 'as' gives null for other types, so each try falls through to the next one.
                using (Autodesk.Civil.DatabaseServices.Entity ent = myTransaction.GetObject(myObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Entity)
                {
                    if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)ent != null)
                    {
                        netName = ent.Name;
                        return netName;
                    }
                }

                // Register a BlockTableRecord object in a drawing database - required for naming BlockReference objects
                using (BlockTableRecord myBlockTableRecord = myTransaction.GetObject(myObjectId, OpenMode.ForRead) as BlockTableRecord)
                {
                    if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)myBlockTableRecord != null)
                    {
                        netName = myBlockTableRecord.Name;
                        return netName;
                    }
                }

                // Register PropertySetDefinition
                using (PropertySetDefinition myPropertySetDefinition = myTransaction.GetObject(myObjectId, OpenMode.ForRead) as PropertySetDefinition)
                {
                    if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)myPropertySetDefinition != null)
                    {
                        netName = myPropertySetDefinition.Name;
                        return netName;
                    }
                }
            }
            return netName;
        }


        internal static string GetPointGroupNameByObjectId(ObjectId myObjectId)
        {
            string netName = string.Empty;
            if (myObjectId == ObjectId.Null)
                return netName;

            using (Transaction myTransaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (!IsValidObjectId(myObjectId))
                    return netName;

                using (PointGroup pointGrp = myTransaction.GetObject(myObjectId, OpenMode.ForRead) as PointGroup)
                {
                    if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)pointGrp != null)
                    {
                        netName = pointGrp.Name;
                        return netName;
                    }
                }
            }
            return netName;
        }


        internal static string GetBlockTableRecordNameByObjectId(ObjectId myObjectId)
        {
            string netName = string.Empty;
            if (myObjectId == ObjectId.Null)
                return netName;

            using (Transaction myTransaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (!IsValidObjectId(myObjectId))
                    return netName;

                using (BlockTableRecord bt = myTransaction.GetObject(myObjectId, OpenMode.ForRead) as BlockTableRecord)
                {
                    if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)bt != null)
                    {
                        netName = bt.Name;
                        return netName;
                    }
                }
            }
            return netName;
        }

        internal static string GetAcadDocumentName()
        {
            return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name.ToString();
        }

        internal static string GetAcadDocumentNameNoExtensionOrPath()
        {
            return Path.GetFileNameWithoutExtension(GetAcadDocumentName());
        }

        internal static bool IsValidObjectId(this ObjectId _objectId)
        {
            // Test if ObjectId  is null, erased or otherwise invalid
            if (_objectId.IsNull || _objectId.IsErased || !_objectId.IsValid)
                return false;

            return true;
        }

        /// <summary>
        /// Always returns exactly four strings; any failure or missing record gives four empty
        /// strings, so callers can index without a length check.
        /// </summary>
        internal static string[] GetImportXrecordsByObjectId(Transaction ts, ObjectId entityId)
        {
            if (!IsValidObjectId(entityId))
                return new string[] { "", "", "", "" };

            // check whether any of relevant keys exist in the extension dictionary
            Autodesk.AutoCAD.DatabaseServices.Entity ent = ts.GetObject(entityId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.Entity;
            if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)ent == null)
                return new string[] { "", "", "", "" };

            // quit if no valid Extension Dictionary exists for this entity
            if (!IsValidObjectId(ent.ExtensionDictionary))
                return new string[] { "", "", "", "" };  //operation successful, but no XRecord retrieved

            //DBDictionary
            List<string> XRecord = new List<string>();
            using (DBDictionary myEXTDic = ts.GetObject(ent.ExtensionDictionary, OpenMode.ForRead, false) as DBDictionary)
            {
                if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)myEXTDic == null)
                    return new string[] { "", "", "", "" };

                // extract data from one XRecord: MXGENIO1 (this is supposed to be the most recent and hence the most important one)
                if (myEXTDic.Contains("MXGENIO1"))
                {
                    using (Xrecord myXREC = (Xrecord)ts.GetObject(myEXTDic.GetAt("MXGENIO1"), OpenMode.ForRead, false))
                    {
                        if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)myXREC != null)
                        {
                            var buffer = myXREC.Data.GetEnumerator();
                            while (buffer.MoveNext())
                            {
                                TypedValue aRecord = buffer.Current;
                                XRecord.Add(aRecord.Value.ToString());
                            }
                        }
                    }
                }
                // if no MXGENIO1 relict is found, extract date from one XRecord: 12D1 (this is supposed to be the second-most recent and hence the next most important one)

                else if (myEXTDic.Contains("12D1"))
                {
                    using (Xrecord myXREC = (Xrecord)ts.GetObject(myEXTDic.GetAt("12D1"), OpenMode.ForRead, false))
                    {
                        if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)myXREC != null)
                        {
                            var buffer = myXREC.Data.GetEnumerator();
                            while (buffer.MoveNext())
                            {
                                TypedValue aRecord = buffer.Current;
                                XRecord.Add(aRecord.Value.ToString());
                            }
                        }
                    }
                }
            }

            // Fewer than four values are treated as no usable record.
            if (XRecord.Count >= 4)
            {
                if (!string.IsNullOrEmpty(XRecord[0]))
                {
                    // The first value is read as month/day/year, e.g. "3/14/2021" gives year 2021,
                    // month 3, day 14, and is then shown in the current culture's short date
                    // format.
                    string[] dateArray = XRecord[0].Split('/');
                    if (dateArray.Length == 3)
                    {
                        // Non-numeric parts or an out-of-range date give four empty strings.
                        try
                        {
                            XRecord[0] = new DateTime(
                                System.Int32.Parse(dateArray[2]), // Year
                                System.Int32.Parse(dateArray[0]), // Month
                                System.Int32.Parse(dateArray[1])).ToShortDateString();  // Day
                        }
                        catch (System.Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentOutOfRangeException)
                        {
                            return new string[] { "", "", "", "" };
                        }
                    }
                }
                return new string[] { XRecord[0], XRecord[1], XRecord[2], XRecord[3] };
            }
            else
                return new string[] { "", "", "", "" };    //operation successful, but no XRecord retrieved

        }

        /// <summary>
        /// Converts a hexadecimal handle string such as "1A3F" into an object id in the active
        /// drawing; an empty string, an unknown handle or an erased object gives ObjectId.Null.
        /// </summary>
        internal static ObjectId ConvertHandleAsHexStringToObjectId(Transaction ts, string myHandleString)
        {
            ObjectId retObjectId = ObjectId.Null;
            if (string.IsNullOrEmpty(myHandleString))
                return retObjectId;

            // ---------------------------- convert string to principle entityId
            long eventId = Convert.ToInt64(myHandleString, 16);
            Handle eventIdHandle = new Handle(eventId);

            // convert eventIdHandle to eventId            
            try
            {
                retObjectId = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.GetObjectId(
                      false,
                      eventIdHandle,
                      0);
            }
            catch { }
            finally
            {
                // GetObjectId can succeed for a handle whose object is erased, so the id is
                // checked again and reset to null when it is not usable.
                if (!IsValidObjectId(retObjectId))
                    retObjectId = ObjectId.Null;
            }

            return retObjectId;
        }

        /// <summary>
        /// Returns null both for an invalid id and for objects that are not Civil 3D entities.
        /// </summary>
        internal static Autodesk.Civil.DatabaseServices.Entity ConvertObjectIdToEntity(Transaction ts, ObjectId entityId)
        {
            if (IsValidObjectId(entityId))
                return ts.GetObject(entityId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Entity;
            else
                return null;
        }

        /// <summary>
        /// Zooms to the object and selects it, then opens the properties dialog; the dialog is
        /// opened only after the transaction and lock are released.
        /// </summary>
        internal static void ShowCivil3dObjectPropertiesByObjectId(ObjectId entityId)
        {
            int pointGroupCount = 0;

            if (!IsValidObjectId(entityId))
                return;

            //   1) zoom to entity
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock doclock = doc.LockDocument())
            {
                using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
                {

                    // special handling for pointGroup
                    if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)entityId.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PointGroup)))
                        pointGroupCount = SelectAllPointsInPointGroups(new List<ObjectId> { entityId });

                    // special handling for BlockReference
                    else if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)entityId.ObjectClass == RXObject.GetClass(typeof(BlockReference)))
                    {
                        // Quit function if this block doesn't contain any attributes
                        if (GetBlockReferenceAttributeCount(ts, entityId) == 0)
                        {
                            // corresponds to: "This block doesn't contain any editable attributes (such as notes or remarks)"
                            System.Windows.Forms.MessageBox.Show(
                                Localizer.GetString("ERR_NoEditableBlockAttributes"),
                                Localizer.GetString("AAA_ProductName"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // A block reference without attributes ends here, so neither the zoom
                            // nor the dialog happens.
                            return;
                        }
                    }

                    // check whether the drawing entity is related to Pressure network and if it has been root from an alignment
                    // then, we will most likely be interested inthe alignment rather than the network part on its own
                    else if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)entityId.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PressurePipe)) ||
                        (Autodesk.AutoCAD.Runtime.DisposableWrapper)entityId.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PressureFitting)) ||
                        (Autodesk.AutoCAD.Runtime.DisposableWrapper)entityId.ObjectClass == RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.PressureAppurtenance)))
                    {
                        // When the pressure part belongs to a run with an alignment, both are
                        // selected together.
                        if (GetAlignmentIdFromPressurePipeRunByPartId(entityId, out ObjectId alignObjectId))
                            CvxZoomTools.SelectAcadEntitiesByObjectIds(ts, 
                                new List<ObjectId> { alignObjectId, entityId });
                        else
                            CvxZoomTools.SelectAcadEntitiesByObjectIds(ts, new List<ObjectId> { entityId });
                    }

                    // for any other entity - including surfaces
                    else
                        CvxZoomTools.SelectAcadEntitiesByObjectIds(ts, new List<ObjectId> { entityId });

                    // Committing ends the transaction cleanly even though only the selection
                    // changed.
                    ts.Commit();
                }
            }

            //   2) open civil 3d properties dialog
            OpenCivil3dPropertiesDialog(entityId, pointGroupCount);

        }
    }
}
