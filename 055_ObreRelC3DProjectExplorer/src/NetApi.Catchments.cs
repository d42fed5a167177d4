/*
 * Reads Civil 3D subassembly, catchment, catchment group and corridor data from the active
 * drawing, turns it into lists, dictionaries and string arrays of display text, and rebuilds
 * corridors on request. The overloads without a Transaction open their own read transaction on the
 * active document's database, never commit it, and delegate to the overloads that take one. The
 * Transaction overload of GetCatchmentGroupDictionary is the shared source of group names and
 * catchment ids, and the counting, sorting and catchment listing code builds on it. Numbers become
 * text through LayoutStyle format strings and the invariant culture. The rebuild methods lock the
 * document and commit a write transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Colors;
using DBColor = Autodesk.AutoCAD.Colors.Color;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Settings;
using Autodesk.Civil.Runtime;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {

        /// <summary>
        /// For each cvxSubassembly in the cvxSubassemblies collection,
        /// compare its cached status to its current actual status.
        /// If needUIupdate is true, exit as soon as possible.
        /// </summary>
        /// <param name="cvxSubassemblies"></param>
        /// <param name="needUIupdate"></param>
        internal static void CheckStatusOfSubassemblies(List<CvxSubassembly> cvxSubassemblies,
            ref bool needUIupdate)
        {
            // The flag is both input and output: once an earlier check has set it, this returns at
            // once without touching the database, so several checks can be chained and the first
            // change found stops the rest.
            if (needUIupdate)
                return;

            // The cached ids are opened in the active document's database, so the list must have
            // been built from that same drawing.
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acDb = acDoc.Database;

            // The transaction only reads and is disposed without a commit, so nothing is written
            // back to the drawing.
            using (Transaction ts = acDb.TransactionManager.StartTransaction())
            {
                foreach (CvxSubassembly cvxSubassembly in cvxSubassemblies)
                {
                    // The as cast yields null for an id that opens to something other than a
                    // Subassembly, and such entries are skipped below rather than treated as
                    // changed.
                    using (Subassembly subassembly = ts.GetObject(cvxSubassembly.Id,
                        OpenMode.ForRead) as Subassembly)
                    {
                        if (subassembly != null)
                        {
                            // One difference is enough to require a refresh, so the first mismatch
                            // sets the flag and returns; the using blocks still dispose the
                            // subassembly and the transaction on that early return.
                            if (subassembly.Status != cvxSubassembly.Status)
                            {
                                needUIupdate = true;
                                return;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns true if out-of-date subassemblies are found in the supplied collection.
        /// </summary>
        /// <param name="cvxSubassemblies"></param>
        /// <returns></returns>
        internal static bool CheckForOutOfDateSubassemblies(List<CvxSubassembly> cvxSubassemblies)
        {
            // Looks only at the cached Status values, with no database access, so the answer
            // reflects the snapshot held in the list; an empty list gives false.
            return cvxSubassemblies.Where(x => x.Status ==
                SubassemblyStatus.OutOfDate).ToList().Count > 0;
        }


        /// <summary>Get all the Catchments in the drawing if not getting Catchment Groups.</summary>
        /// <param name="ts"></param>
        /// <param name="lStyle"></param>
        /// <returns></returns>
        internal static int GetCatchmentsCount(Transaction ts, LayoutStyle lStyle)
        {
            // Sums the size of each group's catchment id collection, and returns 0 when there is
            // no Civil document, because the dictionary is then empty. An id listed by more than
            // one group would be counted once per group here, while GetCatchmentsDictionary keeps
            // only its first occurrence.
            int catchmentsCount = 0;
            Dictionary<ObjectId, KeyValuePair<string, ObjectIdCollection>> cgDictionary
                = GetCatchmentGroupDictionary(ts, lStyle);
            foreach (KeyValuePair<string, ObjectIdCollection> kVP in cgDictionary.Values)
            {
                catchmentsCount += kVP.Value.Count;
            }
            return catchmentsCount;
        }


        /// <summary>Get a sorted List of CatchmentGroups from Document.</summary>
        /// <param name="lStyle"></param>
        /// <param name="addNullItem"></param>
        /// <returns></returns>
        internal static List<KeyValuePair<ObjectId, KeyValuePair<string, ObjectIdCollection>>>
            GetCatchmentGroupDictionary(LayoutStyle lStyle, bool addNullItem)
        {
            // The caller supplies no transaction, so a read transaction is opened here; the
            // ObjectIdCollections it yields hold only ids and remain usable after it is disposed.
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acDb = acDoc.Database;

            List<KeyValuePair<ObjectId, KeyValuePair<string, ObjectIdCollection>>>
                result = new List<KeyValuePair<ObjectId, KeyValuePair<string, ObjectIdCollection>>>();

            using (Transaction ts = acDb.TransactionManager.StartTransaction())
            {
                // Orders by the group's display name with the default string comparer, for example
                // groups named "B" and "A" come back as A, then B; a group without a name sorts
                // under the LayoutStyle no-name label it was given.
                result = GetCatchmentGroupDictionary(ts, lStyle).OrderBy(o => o.Value.Key).ToList();
            }

            // The no-filter entry is inserted after sorting so that it stays first whatever its
            // localized text is. Its key is ObjectId.Null and its id collection is empty, which is
            // the value that the comment in GetCatchmentsDictionary describes as the no-filter
            // selection.
            if (addNullItem)
                result.Insert(0, new KeyValuePair<ObjectId, KeyValuePair<string, ObjectIdCollection>>(
                    ObjectId.Null, new KeyValuePair<string, ObjectIdCollection>(
                        Localizer.GetString("C3D_NoCatchmentGroupFilter"), new ObjectIdCollection())));

            return result;
        }


        /// <summary>Get the name of the CatchmentGroup of the selected Catchment.</summary>
        /// <param name="ts"></param>
        /// <param name="c3dCatchment"></param>
        /// <param name="lStyle"></param>
        /// <returns></returns>
        internal static string GetCatchmentGroupNameFromCatchment(Transaction ts,
            Autodesk.Civil.DatabaseServices.Catchment c3dCatchment, LayoutStyle lStyle)
        {
            string strCatchmentGroupName;
            // A catchment whose ContainingGroupId fails IsValidObjectId belongs to no group and is
            // labelled with GenericLabelNone.
            if (IsValidObjectId(c3dCatchment.ContainingGroupId))
            {
                // If the id opens to something other than a CatchmentGroup the cast gives null,
                // and GetCatchmentGroupName then returns the none label for it.
                using (Autodesk.Civil.DatabaseServices.CatchmentGroup c3dCatchmentGroup
                    = ts.GetObject(c3dCatchment.ContainingGroupId,
                    OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.CatchmentGroup)
                {
                    strCatchmentGroupName = GetCatchmentGroupName(ts, c3dCatchmentGroup, lStyle);
                }
            }
            else
            {
                strCatchmentGroupName = lStyle.GenericLabelNone;
            }

            return strCatchmentGroupName;
        }


        /// <summary>Get the Catchment Group Name.</summary>
        /// <param name="ts"></param>
        /// <param name="c3dCatchmentGroup"></param>
        /// <param name="lStyle"></param>
        /// <returns></returns>
        internal static string GetCatchmentGroupName(Transaction ts,
            CatchmentGroup c3dCatchmentGroup, LayoutStyle lStyle)
        {
            // Three outcomes: a null group gives GenericLabelNone, a group with a null or empty
            // name gives GenericLabelNoName, and any other group gives its own Name.
            string strCatchmentGroupName = lStyle.GenericLabelNone;
            if (c3dCatchmentGroup != null)
            {
                strCatchmentGroupName = c3dCatchmentGroup.Name;
                if (string.IsNullOrEmpty(strCatchmentGroupName))
                    strCatchmentGroupName = lStyle.GenericLabelNoName;
            }
            return strCatchmentGroupName;
        }


        /// <summary>
        /// Gets a dictionary of the document's CatchmentGroup ObjectIds mapped
        /// to a KeyValuePair of (CatchmentGroup Name, ObjectIdCollection{Catchment ObjectIds}).
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="lStyle"></param>
        /// <returns></returns>
        internal static Dictionary<ObjectId, KeyValuePair<string, ObjectIdCollection>>
            GetCatchmentGroupDictionary(Transaction ts, LayoutStyle lStyle)
        {
            Dictionary<ObjectId, KeyValuePair<string, ObjectIdCollection>> result = new Dictionary
                <ObjectId, KeyValuePair<string, ObjectIdCollection>>();

            // Without an active Civil document the result is an empty dictionary, which the
            // callers turn into a count of 0 and an empty group list.
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            if (civilDoc == null)
                return result;

            using (CatchmentGroupCollection cgCollection = civilDoc.GetCatchmentGroups())
            {
                foreach (ObjectId cgID in cgCollection)
                {
                    // Ids that fail IsValidObjectId are skipped, as are ids that do not open as a
                    // CatchmentGroup.
                    if (IsValidObjectId(cgID))
                    {
                        using (CatchmentGroup cg = ts.GetObject(cgID, OpenMode.ForRead) as CatchmentGroup)
                        {
                            if (cg != null)
                            {
                                string strCatchmentGroupName = GetCatchmentGroupName(ts, cg, lStyle);
                                // Dictionary.Add throws if the same group id is enumerated twice.
                                // GetAllCatchmentIds is read here once, while the transaction is
                                // open, and callers later reuse that id collection instead of
                                // opening the group again.
                                result.Add(cgID, new KeyValuePair<string, ObjectIdCollection>(
                                    strCatchmentGroupName, cg.GetAllCatchmentIds()));
                            }
                        }
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Gets a dictionary of each selected Catchment ObjectId mapped to
        /// a KeyValuePair of (Catchment Name, String Array {Catchment Details}).
        /// </summary>
        /// <param name="lStyle"></param>
        /// <param name="catchmentGroupId"></param>
        /// <returns></returns>
        internal static Dictionary<ObjectId, KeyValuePair<string, string[]>>
            GetCatchmentsDictionary(ObjectId catchmentGroupId, LayoutStyle lStyle)
        {
            // This empty dictionary is replaced by the result of the Transaction overload below.
            Dictionary<ObjectId, KeyValuePair<string, string[]>> result
                = new Dictionary<ObjectId, KeyValuePair<string, string[]>>();

            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acDb = acDoc.Database;

            // Read-only transaction for the overload that does the work; it is disposed without a
            // commit.
            using (Transaction ts = acDb.TransactionManager.StartTransaction())
            {
                result = GetCatchmentsDictionary(ts, catchmentGroupId, lStyle);
            }

            return result;
        }


        /// <summary>
        /// Gets a dictionary of each Catchment ObjectId mapped to
        /// a KeyValuePair of (Catchment Name, String Array {Catchment Details}).
        /// If Catchment Group is null, will return all Catchments in the drawing.
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="lStyle"></param>
        /// <param name="catchmentGroupId"></param>
        /// <returns></returns>
        internal static Dictionary<ObjectId, KeyValuePair<string, string[]>>
            GetCatchmentsDictionary(Transaction ts, ObjectId catchmentGroupId, LayoutStyle lStyle)
        {
            Dictionary<ObjectId, KeyValuePair<string, string[]>> result
                = new Dictionary<ObjectId, KeyValuePair<string, string[]>>();

            // Same guard as in GetCatchmentGroupDictionary: with no Civil document the result is
            // empty.
            if (CivilApplication.ActiveDocument == null)
                return result;

            // The group dictionary supplies both the display name and the catchment ids, so each
            // group's name is worked out once and reused for every catchment in that group.
            Dictionary<ObjectId, KeyValuePair<string, ObjectIdCollection>> cgDictionary
                = GetCatchmentGroupDictionary(ts, lStyle);

            // Catchments are reached only through the groups' id lists, so with no filter the
            // result holds every catchment listed by some group, and a catchment that no group
            // lists does not appear.
            foreach(ObjectId cgID in cgDictionary.Keys)
            {
                // catchmentGroupId is going to be ObjectID.Null if "(<No filter>)" was selected
                // in the cmbCatchmentGroupFilter.SelectedItem...
                // or it will be a real CatchmentGroup ObjectID...
                if (!IsValidObjectId(catchmentGroupId) || (catchmentGroupId == cgID))
                {
                    using (CatchmentGroup cg = ts.GetObject(cgID, OpenMode.ForRead) as CatchmentGroup)
                    {
                        // don't need to check for null, because the Dictionary is based on
                        // valid Catchment Group Object Ids...
                        string strCatchmentGroupName = cgDictionary[cgID].Key;
                        // Iterates the id collection captured when the group dictionary was built.
                        foreach (ObjectId catchmentId in cgDictionary[cgID].Value)
                        {
                            // The ContainsKey guard keeps Add from throwing when two groups list
                            // the same catchment, and the group enumerated first supplies the name
                            // stored in column 3. For example, if groups A and B both list one
                            // catchment and A comes first, its details show A.
                            if (IsValidObjectId(catchmentId) && !result.ContainsKey(catchmentId))
                            {
                                using (Autodesk.Civil.DatabaseServices.Catchment c3dCatchment
                                    = ts.GetObject(catchmentId, OpenMode.ForRead)
                                    as Autodesk.Civil.DatabaseServices.Catchment)
                                {
                                    if (c3dCatchment != null)
                                    {
                                        // The group name passed in comes from the dictionary, not
                                        // from the catchment's own ContainingGroupId.
                                        string[] sArray = GetCatchmentDetails(ts, strCatchmentGroupName, c3dCatchment, lStyle);
                                        // The key of the pair is the raw Name, which may be empty,
                                        // whereas element 0 of the array has the no-name label
                                        // substituted.
                                        result.Add(catchmentId, new KeyValuePair<string, string[]>(c3dCatchment.Name, sArray));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Builds a String Array of Catchment properties.
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="strGroupName"></param>
        /// <param name="c3dCatchment"></param>
        /// <param name="lStyle"></param>
        /// <returns></returns>
        internal static string[] GetCatchmentDetails(Transaction ts, string strGroupName,
            Autodesk.Civil.DatabaseServices.Catchment c3dCatchment, LayoutStyle lStyle)
        {
            // sDisplayFormat will never be empty because it's a default-filled control value...
            string sDisplayFormat = lStyle.StrWorldDisplayFormat;
            // Elevations and areas use their own formats; X, Y, lengths, runoff coefficient and
            // time of concentration all use the world format.
            string sElevDisplayFormat = lStyle.StrElevationDisplayFormat;
            string sAreaDisplayFormat = lStyle.StrAreaDisplayFormat;

            // GET THE CATCHMENT PROPERTIES...

            string strName = c3dCatchment.Name;
            // A null or empty name is shown as GenericLabelNoName.
            if (string.IsNullOrEmpty(strName))
                strName = lStyle.GenericLabelNoName;

            // if "(<None>)" or "(<No reference surface>) is returned to the user, that is a string value
            // and will not be used to make calculations or other modifications of other styles...
            string strReferenceSurfaceName = lStyle.GenericLabelNone;
            // Each reference name is read only when its id passes IsValidObjectId; otherwise the
            // none label is shown. The same pattern applies to the structure, network and style
            // names below.
            if (IsValidObjectId(c3dCatchment.ReferenceSurfaceId))
                strReferenceSurfaceName = c3dCatchment.ReferenceSurfaceName;

            // if "(<None>)" or "(<No reference structure>) is returned to the user, that is a string value
            // and will not be used to make calculations or other modifications of other styles...
            string strReferenceStructureName = lStyle.GenericLabelNone;
            if (IsValidObjectId(c3dCatchment.ReferencePipeNetworkStructureId))
                strReferenceStructureName = c3dCatchment.ReferencePipeNetworkStructureName;

            // if "(<None>)" or "(<No reference network>) is returned to the user, that is a string value
            // and will not be used to make calculations or other modifications of other styles...
            string strReferenceNetworkName = lStyle.GenericLabelNone;
            if (IsValidObjectId(c3dCatchment.ReferencePipeNetworkId))
                strReferenceNetworkName = c3dCatchment.ReferencePipeNetworkName;

            string strStyleName = lStyle.GenericLabelNone;
            if (IsValidObjectId(c3dCatchment.StyleId))
                strStyleName = c3dCatchment.StyleName;

            // x, y, z and area receive the hydrologically most distant point's coordinates and
            // length, which go into columns 15 to 18.
            string x, y, z, area, plength;

            // If any of these reads throws a CivilException, all four strings are set to empty
            // together, so columns 15 to 18 are either all filled or all blank even when X was
            // already formatted.
            try
            {
                Point3d hmd = c3dCatchment.HydrologicallyMostDistantPoint;
                // The invariant culture keeps the decimal separator a period whatever the Windows
                // locale is; for example 1234.5 with the format "0.00" becomes "1234.50".
                x = hmd.X.ToString(sDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                y = hmd.Y.ToString(sDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                // Z uses the elevation format, while X and Y use the world format.
                z = hmd.Z.ToString(sElevDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                area = c3dCatchment.HydrologicallyMostDistantLength.ToString(
                    sDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Autodesk.Civil.CivilException)
            {
                x = "";
                y = "";
                z = "";
                area = "";
            }

            string dx, dy, dz;

            // Same all-or-nothing handling as above, for the discharge point that fills columns 6
            // to 8.
            try
            {
                Point3d disp = c3dCatchment.DischargePoint;
                dx = disp.X.ToString(sDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                dy = disp.Y.ToString(sDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
                dz = disp.Z.ToString(sElevDisplayFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Autodesk.Civil.CivilException)
            {
                dx = "";
                dy = "";
                dz = "";
            }

            // The index of each element is the column order that consumers of this array rely on,
            // so inserting or reordering an entry shifts every later column. Column 4 uses the
            // area format, columns 5, 12 and 14 use the world format, column 19 uses the localized
            // yes and no labels, and column 21 holds the property set count.
            string[] sArray = {
                strName,                                                //0
                SanitizeDescriptionValue(c3dCatchment.Description, lStyle),//1
                strStyleName,                                           //2
                strGroupName,                                           //3
                c3dCatchment.Area2d.ToString(sAreaDisplayFormat,System.Globalization.CultureInfo.InvariantCulture),//4
                c3dCatchment.Perimeter2d.ToString(sDisplayFormat,System.Globalization.CultureInfo.InvariantCulture),//5
                dx,                                                     //6
                dy,                                                     //7
                dz,                                                     //8
                strReferenceNetworkName,                                //9
                strReferenceStructureName,                              //10
                strReferenceSurfaceName,                                //11
                c3dCatchment.RunoffCoefficient.ToString(sDisplayFormat,System.Globalization.CultureInfo.InvariantCulture),//12
                CvxLocalize.CatchmentTimeOfConcentrationEnumToText(c3dCatchment.TimeOfConcentrationCalculationMethod),//13
                c3dCatchment.TimeOfConcentration.ToString(sDisplayFormat,System.Globalization.CultureInfo.InvariantCulture),//14
                x,                                                      //15
                y,                                                      //16
                z,                                                      //17
                area,                                                   //18
                c3dCatchment.Exclusionary ? lStyle.GenericLabelBooleanYes : lStyle.GenericLabelBooleanNo,//19
                c3dCatchment.Handle.ToString(),                         //20
                getPropertySetCount(ts, c3dCatchment).ToString(),       //21
                };

            return sArray;
        }


        /// <summary>
        /// Returns a collection of CatchmentFlowSegments supplied with calculated values associated
        /// with a Catchment's TimeOfConcentrationCalculationMethod.
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="catchmentId"></param>
        /// <returns></returns>
        internal static List<CvxCatchmentFlowSegment> GetCatchmentFlowSegments(Transaction ts, ObjectId catchmentId)
        {
            // Stays empty when the id does not open as a Catchment.
            List<CvxCatchmentFlowSegment> listSegments = new List<CvxCatchmentFlowSegment>();

            using (Autodesk.Civil.DatabaseServices.Catchment c3dCatchment
                = ts.GetObject(catchmentId, OpenMode.ForRead)
                as Autodesk.Civil.DatabaseServices.Catchment)
            {
                if (c3dCatchment != null)
                {
                    // Only the TR55 method has a flow path of segments to report; every other
                    // method takes the single-entry branch below.
                    if (c3dCatchment.TimeOfConcentrationCalculationMethod ==
                        TimeOfConcentrationCalculationMethod.TR55)
                    {
                        // Segments are read by position, from 0 to FlowSegmentCount minus 1, and
                        // each one is copied into a CvxCatchmentFlowSegment.
                        FlowPath flowPath = c3dCatchment.FlowPath;
                        for (int ndx = 0; ndx < flowPath.FlowSegmentCount; ndx++)
                        {
                            FlowSegment flowSegment = flowPath.GetFlowSegmentAt(ndx);
                            // The flow type is passed to the constructor as an int. The
                            // Is...Supported members that follow decide which type-specific values
                            // are copied, and values that are not copied keep whatever the
                            // constructor set.
                            CvxCatchmentFlowSegment cvxCatchmentFlowSegment
                                = new CvxCatchmentFlowSegment(
                                    flowSegment.Index,
                                    (int)flowSegment.FlowType)
                                {
                                    Length = flowSegment.Length,
                                    Slope = flowSegment.Slope,
                                };

                            if (cvxCatchmentFlowSegment.IsManningsRoughnessSupported)
                            {
                                cvxCatchmentFlowSegment.ManningRoughness = flowSegment.ManningRoughness;
                            }
                            if (cvxCatchmentFlowSegment.IsRainfallSupported)
                            {
                                cvxCatchmentFlowSegment.Rainfall = flowSegment.Rainfall2yr24hr;
                            }
                            if (cvxCatchmentFlowSegment.IsSurfaceTypeSupported)
                            {
                                cvxCatchmentFlowSegment.SurfaceType = (int)flowSegment.SurfaceType;
                            }
                            if (cvxCatchmentFlowSegment.IsSectionAreaSupported)
                            {
                                cvxCatchmentFlowSegment.SectionArea = flowSegment.CrossSectionArea;
                            }
                            if (cvxCatchmentFlowSegment.IsWettedPerimeterSupported)
                            {
                                cvxCatchmentFlowSegment.WettedPerimeter = flowSegment.WettedPerimeter;
                            }
                            // Whether velocity is copied depends on the flow type and also on
                            // whether travel time was calculated for this segment.
                            if (cvxCatchmentFlowSegment.IsVelocitySupported(flowSegment.IsTravelTimeCalculated))
                            {
                                cvxCatchmentFlowSegment.Velocity = flowSegment.Velocity;
                            }
                            // Travel time is copied only when the segment reports it as
                            // calculated.
                            if (flowSegment.IsTravelTimeCalculated)
                            {
                                cvxCatchmentFlowSegment.TravelTime = flowSegment.TravelTime;
                            }
                            listSegments.Add(cvxCatchmentFlowSegment);
                        }
                    }
                    else
                    {
                        // If the Catchment's time of concentration method is not TR-55, then the
                        // Catchment's Time of Concentration must be provided by the user...
                        CvxCatchmentFlowSegment cvxCatchmentFlowSegment
                            = new CvxCatchmentFlowSegment(0, -1)
                            {
                                TravelTime = c3dCatchment.TimeOfConcentration,
                            };

                        // Add a single "dummy" segment for this function call to distinguish
                        // exactly what "Value Source" the Catchment is using...
                        listSegments.Add(cvxCatchmentFlowSegment);
                    }
                }
            }

            // Possible results: empty for a non-catchment id or a TR55 catchment with no segments,
            // one pseudo-segment with index 0 and type -1 carrying the time of concentration for
            // other methods, or one entry per TR55 segment.
            return listSegments;
        }


        /// <summary>
        /// Returns a collection of boundary points supplied from a CatchmentGroup Catchment.
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="catchmentId"></param>
        /// <returns></returns>
        internal static List<CvxCatchmentBdryPoint> GetCatchmentBoundaryPoints(Transaction ts, ObjectId catchmentId)
        {
            List<CvxCatchmentBdryPoint> listBoundaryPoints = new List<CvxCatchmentBdryPoint>();

            // Gives each boundary vertex a zero-based sequence number in the order the boundary
            // polyline returns the vertices.
            int bdPntCnt = 0;
            using (Autodesk.Civil.DatabaseServices.Catchment c3dCatchment
                = ts.GetObject(catchmentId, OpenMode.ForRead)
                    as Autodesk.Civil.DatabaseServices.Catchment)
            {
                if (c3dCatchment != null)
                {
                    // The vertices are copied as they come, with no closing point added or removed
                    // here.
                    Point3dCollection ptdCollection = c3dCatchment.BoundaryPolyline3d;
                    foreach (Point3d pt in ptdCollection)
                    {
                        listBoundaryPoints.Add(new CvxCatchmentBdryPoint(
                            bdPntCnt, pt.X, pt.Y, pt.Z));
                        bdPntCnt += 1;
                    }
                }
            }
            return listBoundaryPoints;
        }


        /// <summary>
        /// Returns a List of all CatchmentStyle ObjectId/Name pairs in the document.
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="doSort"></param>
        /// <returns></returns>
        internal static List<KeyValuePair<ObjectId, string>> GetCatchmentStylesList(Transaction ts, bool doSort)
        {
            // Empty when there is no active Civil document.
            List<KeyValuePair<ObjectId, string>> result = new List<KeyValuePair<ObjectId, string>>();

            CivilDocument cDoc = CivilApplication.ActiveDocument;
            if (cDoc == null)
                return result;

            using (CatchmentStyleCollection cStyles = cDoc.Styles.CatchmentStyles)
            {
                foreach (ObjectId styleId in cStyles)
                {
                    // Ids that fail IsValidObjectId or that do not open as a CatchmentStyle are
                    // left out.
                    if (NetApi.IsValidObjectId(styleId))
                    {
                        using (CatchmentStyle cStyle = ts.GetObject(styleId, OpenMode.ForRead) as CatchmentStyle)
                        {
                            if (cStyle != null)
                                result.Add(new KeyValuePair<ObjectId, string>(styleId, cStyle.Name));
                        }
                    }
                }

                // Sorts in place with sortByObjectStyleName once the whole list is built; with
                // doSort false the order of the style collection is kept.
                if (doSort)
                    result.Sort(sortByObjectStyleName);
            }

            return result;
        }


        /// <summary>
        /// Rebuild out-of-date Corridors.
        /// </summary>
        internal static void RebuildOutOfDateCorridors()
        {
            // Works on the active document; nothing happens when no Civil document is active.
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            CivilDocument acCivDoc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            if (acCivDoc == null)
                return;

            // Writing to the database from outside a command context requires the document lock,
            // which is held until the transaction has committed and been disposed.
            using (acDoc.LockDocument())
            {
                using (Transaction ts = acDoc.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId id in acCivDoc.CorridorCollection)
                    {
                        if (IsValidObjectId(id))
                        {
                            // Every corridor is opened ForWrite, but only those passing the checks
                            // below are rebuilt; reference objects are skipped.
                            using (Corridor corridor = ts.GetObject(id, OpenMode.ForWrite) as Corridor)
                            {
                                // Corridors that are not flagged IsOutOfDate are left unchanged,
                                // which is the only difference from RebuildAllCorridors.
                                if (corridor != null && !corridor.IsReferenceObject && corridor.IsOutOfDate)
                                {
                                    corridor.Rebuild();
                                }
                            }
                        }
                    }
                    // One commit after the loop keeps every rebuild. If any Rebuild throws, the
                    // commit is never reached and disposal aborts the transaction, undoing the
                    // rebuilds already made in this call.
                    ts.Commit();
                }
            }
        }


        /// <summary>
        /// Rebuild all Document Corridors.
        /// </summary>
        internal static void RebuildAllCorridors()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            CivilDocument acCivDoc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            if (acCivDoc == null)
                return;

            using (acDoc.LockDocument())
            {
                using (Transaction ts = acDoc.Database.TransactionManager.StartTransaction())
                {
                    // Same loop as RebuildOutOfDateCorridors, except that every non-reference
                    // corridor is rebuilt whatever its IsOutOfDate state.
                    foreach (ObjectId id in acCivDoc.CorridorCollection)
                    {
                        if (IsValidObjectId(id))
                        {
                            using (Corridor corridor = ts.GetObject(id, OpenMode.ForWrite) as Corridor)
                            {
                                if (corridor != null && !corridor.IsReferenceObject)
                                {
                                    corridor.Rebuild();
                                }
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }


        /// <summary>
        /// Rebuilds the selected Corridor ObjectId.
        /// </summary>
        /// <param name="corridorId"></param>
        internal static void RebuildSelectedCorridor(object corridorId)
        {
            // The id arrives boxed as object; null returns at once, and any value that is not an
            // ObjectId makes the unboxing cast below throw InvalidCastException.
            if (corridorId == null)
                return;

            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                using (Transaction ts = acDoc.Database.TransactionManager.StartTransaction())
                {
                    using (Corridor corridor = ts.GetObject((ObjectId)corridorId, OpenMode.ForWrite) as Corridor)
                    {
                        if (corridor != null && !corridor.IsReferenceObject)
                        {
                            corridor.Rebuild();
                        }
                        // The commit runs even when nothing was rebuilt, for example when the
                        // corridor is a reference object, in which case it writes nothing.
                        ts.Commit();
                    }
                }
            }
        }


        /// <summary>Builds a String[] of selected Corridor's properties.</summary>
        /// <param name="ts"></param>
        /// <param name="c3dCorridor"></param>
        /// <param name="lStyle"></param>
        /// <returns></returns>
        internal static string[] GetCorridorDetails(Transaction ts,
            Corridor c3dCorridor, LayoutStyle lStyle)
        {
            string strStyleName = string.Empty;

            // ObjectId.GetObject opens through the database's top transaction rather than the ts
            // parameter, so it works only while a transaction such as the caller's is active.
            if (c3dCorridor.StyleId != ObjectId.Null)
            {
                ObjectId corridorStyleId = c3dCorridor.StyleId;
                if (IsValidObjectId(corridorStyleId))
                {
                    using (CorridorStyle corridorStyle = corridorStyleId.GetObject(
                        OpenMode.ForRead) as CorridorStyle)
                    {
                        if (corridorStyle != null)
                        {
                            strStyleName = corridorStyle.Name;
                        }
                    }
                }
            }

            // A missing style or an empty style name is shown as GenericLabelNone; the code set
            // name below follows the same rule.
            if (string.IsNullOrEmpty(strStyleName))
                strStyleName = lStyle.GenericLabelNone;

            string strCodeSetName = string.Empty;

            if (c3dCorridor.CodeSetStyleId != ObjectId.Null)
            {
                ObjectId codeSetStyleId = c3dCorridor.CodeSetStyleId;
                if (IsValidObjectId(codeSetStyleId))
                {
                    using (CodeSetStyle codeSetStyle = codeSetStyleId.GetObject(
                        OpenMode.ForRead) as CodeSetStyle)
                    {
                        if (codeSetStyle != null)
                        {
                            strCodeSetName = codeSetStyle.Name;
                        }
                    }
                }
            }

            if (string.IsNullOrEmpty(strCodeSetName))
                strCodeSetName = lStyle.GenericLabelNone;

            // The region lock mode enum is turned into localized display text.
            string strRegionLockMode = CvxLocalize.GetCorridorRegionLockTypeEnumToText(c3dCorridor.RegionLockMode);

            // Eleven columns, 0 to 10, whose order consumers rely on. The corridor name is used as
            // stored, without the no-name substitution applied to catchments, and RebuildAutomatic
            // becomes text through ConvertBooleanToString.
            string[] sArray = {
                    c3dCorridor.Name,                           // 0
                    SanitizeDescriptionValue(c3dCorridor.Description, lStyle),// 1
                    strStyleName,                               // 2
                    strCodeSetName,                             // 3
                    c3dCorridor.Baselines.Count.ToString(),     // 4
                    CvxStringConversions.ConvertBooleanToString(c3dCorridor.RebuildAutomatic, lStyle),// 5
                    strRegionLockMode,                          // 6
                    c3dCorridor.CorridorSurfaces.Count.ToString(),// 7
                    c3dCorridor.SlopePatterns.Count.ToString(), // 8
                    c3dCorridor.Handle.ToString(),              // 9
                    getPropertySetCount(ts, c3dCorridor).ToString(),// 10
                };

            return sArray;
        }
        

        /// <summary>Builds a String[] of selected Corridor Baseline's properties.</summary>
        /// <param name="ts"></param>
        /// <param name="c3dCorridor"></param>
        /// <param name="c3dBaseline"></param>
        /// <param name="lStyle"></param>
        /// <param name="featurelineCount"></param>
        /// <returns></returns>
        internal static string[] GetCorridorBaselineDetails(Transaction ts,
            Corridor c3dCorridor, Baseline c3dBaseline,
            LayoutStyle lStyle, out int featurelineCount)
        {
            // Falls back to GenericLabelNoName when the baseline has no usable name.
            string strBaselineName = GetCorridorBaselineName(c3dBaseline, lStyle.GenericLabelNoName);

            // One helper call yields the start and end station text together with the alignment
            // and profile names.
            getBaselineAlignmentAndProfileStationRangeAndNames(ts, c3dBaseline,
                out string strStation1, out string strStation2,
                out string strAlignmentName, out string strProfileName, lStyle);

            // The out value is set before the loop so that it is always assigned, then summed
            // across every feature line collection in the map; for example, collections holding 3
            // and 5 feature lines give 8, which goes both into column 7 and back to the caller.
            featurelineCount = 0;
            foreach (FeatureLineCollection featurelines in c3dBaseline.MainBaselineFeatureLines.FeatureLineCollectionMap)
            {
                featurelineCount += featurelines.Count;
            }

            // This column is filled from the number of regions in the baseline.
            int regionCount = c3dBaseline.BaselineRegions.Count;

            // Ten columns, 0 to 9. Column 3 is always an empty string, so that the positions after
            // it keep their meaning.
            string[] sArray = {
                    strBaselineName,                            // 0
                    strAlignmentName,                           // 1
                    strProfileName,                             // 2
                    "",                                         // 3  Region Name is not available
                    strStation1,                                // 4
                    strStation2,                                // 5
                    regionCount.ToString(),                     // 6
                    featurelineCount.ToString(),                // 7                
                    c3dCorridor.Name,                           // 8
                    c3dCorridor.Handle.ToString(),              // 9
                };

            return sArray;
        }

    }
}
