/*
 * Builds display records for Civil 3D pipes and applies edits to pipes in the active drawing.
 * GetPipeDetailsByPipeId reads a pipe inside the caller's transaction and gathers its structure
 * names, rule set, elevations, geometry, hydraulics, alignment stationing and rule violations into
 * one CvxPipe. The caller passes the alignment by reference, so consecutive pipes on the same
 * alignment reuse one opened object. Violation checking walks the pipe's network rule parameters
 * and hands each one to a cover, slope or length checker, and each checker appends localized
 * tooltip text to a shared list. The editing methods lock the active document, change pipes in one
 * transaction, refresh the cached pipe and structure lists, and commit at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Runtime;
using ObreRel.C3D.ProjectExplorer.EditableParams;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        #region PIPES
        /// <summary>
        /// Returns a fully populated CvxPipe for one pipe, using the caller's open transaction for
        /// every nested lookup. c3dCachedAlignment is both input and output: after the call it
        /// holds the alignment this pipe references, so the next call can skip reopening it. lStyle
        /// supplies the elevation and station format strings used for every formatted value.
        /// </summary>
        internal static CvxPipe GetPipeDetailsByPipeId(Transaction ts, Pipe c3dPipe, Dictionary<string, string> partFamilyNameDictionary, LayoutStyle lStyle, ref Alignment c3dCachedAlignment)
        {
            // The supported contexts of the part data decide which optional values apply, such as
            // the render material and the swept shape text.
            PartDataRecord rec = c3dPipe.PartData;
            PartContextType[] contextTypes = rec.GetSupportedContexts();

            string strStructureAName = string.Empty;
            // A pipe with no connected structure at an end keeps an empty name for that end. An id
            // that opens as something other than a Structure also leaves the name empty, because
            // the as-cast yields null.
            if (IsValidObjectId(c3dPipe.StartStructureId))
            {
                using (Structure structureStart = ts.GetObject(c3dPipe.StartStructureId, OpenMode.ForRead) as Structure)
                {
                    if (structureStart != null) strStructureAName = structureStart.Name.ToString();
                }
            }
            string strStructureBName = string.Empty;
            if (IsValidObjectId(c3dPipe.EndStructureId))
            {
                using (Structure structureEnd = ts.GetObject(c3dPipe.EndStructureId, OpenMode.ForRead) as Structure)
                {
                    if (structureEnd != null) strStructureBName = structureEnd.Name.ToString();
                }
            }

            //Get ruleset name
            string strRuleSetName = string.Empty;
            ObjectId idPipeRuleSetStyle = c3dPipe.RuleSetStyleId;
            // The rule set name stays empty when the pipe has no valid rule set style id or the
            // object is not a PipeRuleSetStyle.
            if (IsValidObjectId(idPipeRuleSetStyle))
            {
                using (PipeRuleSetStyle myPipeRuleSetStyle = idPipeRuleSetStyle.GetObject(OpenMode.ForRead) as PipeRuleSetStyle)
                {
                    if (myPipeRuleSetStyle != null) strRuleSetName = myPipeRuleSetStyle.Name;
                }
            }

            string referenceSurfaceName = string.Empty;
            // A null reference surface name is turned into an empty string, so the record never
            // holds null here.
            if (!string.IsNullOrEmpty(c3dPipe.RefSurfaceName))
            {
                referenceSurfaceName = c3dPipe.RefSurfaceName;
            }

            // Invert, centerline and crown elevations at both ends are read through
            // GetPipePropertyDoubleByPipe and not straight from the pipe. The inner width, inner
            // height and wall thickness are strings formatted with the layout's elevation format.
            CvxPipe convexPipe = new CvxPipe(c3dPipe.ObjectId)
            {
                // Basic Infomation
                PipeName = c3dPipe.Name,
                PartType = (int)c3dPipe.PartType,
                SweptShape = CvxLocalize.PipeSweptShapeEnumToText(c3dPipe.CrossSectionalShape, contextTypes),
                ObjectStyleName = c3dPipe.StyleName,
                SubEntityType = (int)c3dPipe.SubEntityType,
                PathRadius = c3dPipe.Radius,

                // Stating Infomation
                StartStructureName = strStructureAName,
                StartCoordinate = new Point2d(c3dPipe.StartPoint.X, c3dPipe.StartPoint.Y),
                StartInvertElevation = GetPipePropertyDoubleByPipe(ts, c3dPipe, PipeParams.StartInvertLevel),
                StartCenterlineElevation = GetPipePropertyDoubleByPipe(ts, c3dPipe, PipeParams.StartCenterlineLevel),
                StartCrownElevation = GetPipePropertyDoubleByPipe(ts, c3dPipe, PipeParams.StartCrownLevel),

                //Ending Infomation
                EndStructureName = strStructureBName,
                EndCoordinate = new Point2d(c3dPipe.EndPoint.X, c3dPipe.EndPoint.Y),
                EndInvertElevation = GetPipePropertyDoubleByPipe(ts, c3dPipe, PipeParams.EndInvertLevel),
                EndCenterlineElevation = GetPipePropertyDoubleByPipe(ts, c3dPipe, PipeParams.EndCenterlineLevel),
                EndCrownElevation = GetPipePropertyDoubleByPipe(ts, c3dPipe, PipeParams.EndCrownLevel),

                // Other Infomation
                RuleSetStyleName = strRuleSetName,
                OverrideRuleSet = c3dPipe.OverrideRuleSet,
                RenderMaterial = contextTypes.Contains(PartContextType.PipesRenderMaterial) ? c3dPipe.Material : string.Empty,
                InnerWidth = getPipeInnerDiameterOrWidthString(ts, lStyle.StrElevationDisplayFormat, rec, contextTypes),
                InnerHeight = getPipeInnerHeightString(ts, lStyle.StrElevationDisplayFormat, rec, contextTypes),
                WallThickness = getPipeWallThicknessString(ts, lStyle.StrElevationDisplayFormat, rec, contextTypes),
                ReferenceSurfaceName = referenceSurfaceName,
                MinimumCover = c3dPipe.MinimumCover,
                MaximumCover = c3dPipe.MaximumCover,
                StartCover = c3dPipe.CoverOfStartPoint,
                EndCover = c3dPipe.CoverOfEndpoint,
                Slope = c3dPipe.Slope,
                TwoDLengthCenterToCenter = c3dPipe.Length2DCenterToCenter,// two-dimensional distance between the centers of the pipe's end areas.
                ThreeDLengthCenterToCenter = c3dPipe.Length3DCenterToCenter,//three-dimensional distance between the centers of the pipe's end areas.
                TwoDLengthToInsideEdge = c3dPipe.Length2DToInsideEdge,//two-dimensional distance between the inside edges of the pipe's end areas.
                ThreeDLengthToInsideEdge = c3dPipe.Length3DToInsideEdge,//three-dimensional distance between the inside edges of the pipe's end areas.
                StartDirection = c3dPipe.Bearing,
                EndDirection = (int)c3dPipe.SubEntityType == 258 ? c3dPipe.Curve2d.EndAngle : c3dPipe.Bearing,
                FlowDirection = (int)c3dPipe.FlowDirection,
                PipeFlowDirectionMethod = (int)c3dPipe.FlowDirectionMethod,
                HydraulicGradeLineUp = c3dPipe.HydraulicGradeLineUp,
                HydraulicGradeLineDown = c3dPipe.HydraulicGradeLineDown,
                EnergyGradeLineUp = c3dPipe.EnergyGradeLineUp,
                EnergyGradeLineDown = c3dPipe.EnergyGradeLineDown,
                FlowRate = c3dPipe.FlowRate,
                JunctionLoss = c3dPipe.JunctionLoss,
                ReturnPeriod = c3dPipe.ReturnPeriod,
                PartDescription = getPipePartDescription(ts, partFamilyNameDictionary, c3dPipe),
                PartSizeName = getPipePartSizeName(ts, c3dPipe),
                AutoCADHandle = c3dPipe.Handle.ToString(),
                PropertySetCount = getPropertySetCount(ts, c3dPipe),
                Violations = getPipeRuleViolations(ts, c3dPipe, lStyle),
                IsReferenceObject = c3dPipe.IsReferenceObject,
                Description = SanitizeDescriptionValue(c3dPipe.Description, lStyle)
            };
            // Only populate Chord Length and Center if the pipe curve is circular arc (i.e., PathRadius not 0)
            if (c3dPipe.Radius != 0)
            {
                // This runs only for curved pipes. The chord is the straight 2D distance between
                // the end points, so a start at (0,0) and an end at (3,4) give a chord of 5,
                // whatever the arc length is. The center comes from the pipe's 2D circular arc.
                CircularArc2d curveInfo = c3dPipe.Curve2d;
                convexPipe.ChordLength = Math.Sqrt(Math.Pow(c3dPipe.EndPoint.X - c3dPipe.StartPoint.X, 2) + Math.Pow(c3dPipe.EndPoint.Y - c3dPipe.StartPoint.Y, 2));
                convexPipe.CenterCoordinate = curveInfo.Center;
            }

            // Get alignment and station info
            if (IsValidObjectId(c3dPipe.RefAlignmentId))
            {
                // The alignment is reopened only when nothing is cached or the cached one belongs
                // to another id. If the id opens as something other than an Alignment, the cache
                // becomes null and the next pipe opens it again.
                if (c3dCachedAlignment == null)
                {
                    c3dCachedAlignment = ts.GetObject(c3dPipe.RefAlignmentId, OpenMode.ForRead) as Alignment;
                }
                else if (c3dPipe.RefAlignmentId != c3dCachedAlignment.ObjectId)
                {
                    c3dCachedAlignment = ts.GetObject(c3dPipe.RefAlignmentId, OpenMode.ForRead) as Alignment;
                }
                if (c3dCachedAlignment != null)
                {
                    convexPipe.ReferenceAlignmentName = c3dCachedAlignment.Name;
                    // Any exception while reading stations, offsets or formatted station strings
                    // is swallowed. Values assigned before the failing step stay set, so a pipe
                    // can end up with a start station and no formatted strings.
                    try
                    {
                        convexPipe.StartStation = c3dPipe.StartStation;
                        convexPipe.EndStation = c3dPipe.EndStation;

                        // Both station strings go through the alignment's range-checked formatter,
                        // using the layout's station display format and the alignment station
                        // format.
                        convexPipe.FormattedStartStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dCachedAlignment, c3dPipe.StartStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                        convexPipe.StartOffset = c3dPipe.StartOffset;

                        convexPipe.EndOffset = c3dPipe.EndOffset;
                        convexPipe.FormattedEndStationString = CvxAlignmentExtensions.GetFormattedStationStringWithRangeChecks(ts, c3dCachedAlignment, c3dPipe.EndStation, lStyle.StrStationDisplayFormat, lStyle.AlignmentStationFormat);
                    }
                    catch { }
                }
            }

            // Fields for chord, center and alignment keep their defaults when the pipe is straight
            // or has no valid reference alignment.
            return convexPipe;
        }

        /// <summary>
        /// Collects localized violation strings for one pipe. The two missing-structure checks
        /// always run, and the rest are driven by the double parameters of the pipe's network
        /// rules. The flags below make cover and slope violations appear at most once, even when
        /// several rules carry the same key, and make the invalid slope and invalid length messages
        /// appear at most once.
        /// </summary>
        private static string[] getPipeRuleViolations(Transaction ts, Pipe myPipe, LayoutStyle lStyle)
        {
            string strElevationDisplayFormat = lStyle.StrElevationDisplayFormat;
            List<string> itmViolations = new List<string>();

            bool unableToFindPipeSlopeViolation_OnlyReportOnce = false;
            bool unableToFindPipeLengthViolation_OnlyReportOnce = false;
            bool minCoverIsAlreadyViolated = false;
            bool maxCoverIsAlreadyViolated = false;
            bool pipeMaxSlopeIsAlreadyViolated = false;
            bool pipeMinSlopeIsAlreadyViolated = false;

            #region No Start or End Structure Violation
            {
                // IsConnected is now confirmed to report "true" for pipes connected already even WITHOUT a network rule applied!
                // So instead we need to see if the structure Ids are null...
                if (!IsValidObjectId(myPipe.StartStructureId))
                {
                    // Each missing end adds its own entry, so a pipe connected to nothing yields
                    // two entries before any rule is read.
                    itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_Violation_no_start_structure")));
                }
                if (!IsValidObjectId(myPipe.EndStructureId))
                {
                    itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_Violation_no_end_structure")));
                }
            }
            #endregion No Start or End Structure Violation

            //Get Rule
            ObjectIdCollection ruleIds = getPipeRuleObbjectIds(ts, myPipe);
            // With no rules, only the structure violations found above are returned.
            if (ruleIds.Count == 0) return itmViolations.ToArray();
            foreach (ObjectId ruleId in ruleIds)
            {
                using (NetworkRule myNetworkRule = ruleId.GetObject(OpenMode.ForRead) as NetworkRule)
                {
                    foreach (ParamDouble myParam in myNetworkRule.ParamsDouble)
                    {
                        CvxNetworkRuleKey convexNetworkRuleKey;
                        // Parameter keys are matched by enum name. A key that is not a
                        // CvxNetworkRuleKey member is skipped without any message.
                        bool convert_success = Enum.TryParse(myParam.Key, out convexNetworkRuleKey);
                        if (convert_success)
                        {
                            //Perform maximum cover first so tell me if cover exceeds maximum
                            if (convexNetworkRuleKey == CvxNetworkRuleKey.PipeMaximumCover && !maxCoverIsAlreadyViolated)
                            {
                                // Once maximum cover has been reported, later maximum cover keys
                                // fall through to the else branch below. There no slope or length
                                // key matches them, so they only trigger the invalid slope or
                                // invalid length notices.
                                GetRulePipeMaximumCover(myPipe, strElevationDisplayFormat, myParam, ref itmViolations, ref maxCoverIsAlreadyViolated);
                            }
                            //Perform minimum cover i.e. after max cover is checked.
                            else if (convexNetworkRuleKey == CvxNetworkRuleKey.PipeMinimumCover && !minCoverIsAlreadyViolated)
                            {
                                GetRulePipeMinimumCover(myPipe, strElevationDisplayFormat, myParam, ref itmViolations, ref minCoverIsAlreadyViolated);
                            }
                            else
                            {
                                // Every key that reaches this branch tests the slope first. A NaN
                                // slope adds the invalid slope notice once, even when the current
                                // key is a length or another unrelated key.
                                if (!double.IsNaN(myPipe.Slope))
                                {
                                    // The slope is taken as an absolute value and rounded to 4
                                    // decimals, so a slope of -0.012345 compares as 0.0123.
                                    decimal pipeSlope = Math.Round(Math.Abs((decimal)myPipe.Slope), 4); //No negative slopes, use the absolute slope here.
                                    if (convexNetworkRuleKey == CvxNetworkRuleKey.PipeMaximumSlope && pipeMaxSlopeIsAlreadyViolated == false)
                                    {
                                        GetRulePipeMaximumSlope(lStyle, myParam, pipeSlope, ref itmViolations, ref pipeMaxSlopeIsAlreadyViolated);
                                        // A slope key that is handled skips the length checks for
                                        // this parameter, which would not match a slope key
                                        // anyway.
                                        continue;
                                    }
                                    if (convexNetworkRuleKey == CvxNetworkRuleKey.PipeMinimumSlope && pipeMinSlopeIsAlreadyViolated == false)
                                    {
                                        GetRulePipeMinimumSlope(lStyle, myParam, pipeSlope, ref itmViolations, ref pipeMinSlopeIsAlreadyViolated);
                                        continue;
                                    }
                                }
                                else if (unableToFindPipeSlopeViolation_OnlyReportOnce == false)
                                {
                                    itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_Violation_Invalid_Pipe_Slope")));
                                    unableToFindPipeSlopeViolation_OnlyReportOnce = true;
                                }

                                // Length is checked against the 3D center-to-center length. These
                                // checks carry no flag, so each matching length parameter across
                                // rules can add its own message.
                                if (!double.IsNaN(myPipe.Length3DCenterToCenter))
                                {
                                    double pipeLength = myPipe.Length3DCenterToCenter;

                                    if (convexNetworkRuleKey == CvxNetworkRuleKey.PipeMaximumLength)
                                        GetRulePipeMaximumLength(strElevationDisplayFormat, myParam, pipeLength, ref itmViolations);

                                    if (convexNetworkRuleKey == CvxNetworkRuleKey.PipeMinimumLength)
                                        GetRulePipeMinimumLength(strElevationDisplayFormat, myParam, pipeLength, ref itmViolations);
                                }
                                else if (unableToFindPipeLengthViolation_OnlyReportOnce == false)
                                {
                                    // A NaN length adds the invalid length notice only once,
                                    // however many parameters reach this point.
                                    itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_Violation_Invalid_Pipe_Length")));
                                    unableToFindPipeLengthViolation_OnlyReportOnce = true;
                                }
                            }
                        }
                    }
                }
            }
            return itmViolations.ToArray();
        }

        /// <summary>
        /// The rule value is the minimum allowed length. The message gets the rule value and the
        /// shortfall, each formatted with the elevation format under the invariant culture. With a
        /// rule of 5.0 and a pipe of 3.2, the shortfall is 1.8.
        /// </summary>
        private static void GetRulePipeMinimumLength(string strElevationDisplayFormat, ParamDouble paramDouble, double pipeLength, ref List<string> itmViolations)
        {
            double maxLength = paramDouble.Value;

            if (pipeLength < maxLength)
            {
                string msg = string.Format(Localizer.GetString("NETA_Violation_Minimum_pipe_length"),
                    maxLength.ToString(strElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture),
                    (maxLength - pipeLength).ToString(strElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture));
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(msg));
            }
        }

        /// <summary>
        /// The message gets the rule maximum and the excess. With a rule of 50 and a pipe of 62.5,
        /// the excess is 12.5.
        /// </summary>
        private static void GetRulePipeMaximumLength(string strElevationDisplayFormat, ParamDouble paramDouble, double pipeLength, ref List<string> itmViolations)
        {
            double maxLength = paramDouble.Value;

            if (pipeLength > maxLength)
            {
                string msg = string.Format(Localizer.GetString("NETA_Violation_Maximum_pipe_length"),
                    maxLength.ToString(strElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture),
                    (pipeLength - maxLength).ToString(strElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture));
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(msg));
            }
        }

        /// <summary>
        /// The rule value is divided by 100 and rounded to 4 decimals so it matches the scale of
        /// the rounded absolute pipe slope. A rule of 0.5 becomes 0.005, and a pipe slope of 0.0030
        /// gives a shortfall of 0.002. Both values are rendered by the slope formatter from the
        /// layout style.
        /// </summary>
        private static void GetRulePipeMinimumSlope(LayoutStyle lStyle, ParamDouble paramDouble, decimal pipeSlope, ref List<string> itmViolations, ref bool minSlopeIsAlreadyViolated)
        {
            decimal minSlopeConverted = Math.Round((decimal)(paramDouble.Value / 100), 4); //convert slopes to decimal for a true comparison
            if (pipeSlope < minSlopeConverted)
            {
                string msg = string.Format(Localizer.GetString("NETA_Violation_Minimum_pipe_slope"),
                    CvxUtilities.ConvertPipeSlopeToFormattedString((double)minSlopeConverted, lStyle),
                    CvxUtilities.ConvertPipeSlopeToFormattedString((double)(minSlopeConverted - pipeSlope), lStyle));
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(msg));
                // Setting the flag stops later minimum slope parameters from adding a duplicate
                // message. A passing check leaves the flag false, so another rule can still test
                // it.
                minSlopeIsAlreadyViolated = true;
            }
        }

        /// <summary>
        /// Uses the same percent-to-fraction step as the minimum check. A rule of 2 becomes 0.02,
        /// and a pipe slope of 0.0275 gives an excess of 0.0075.
        /// </summary>
        private static void GetRulePipeMaximumSlope(LayoutStyle lStyle, ParamDouble paramDouble, decimal pipeSlope, ref List<string> itmViolations, ref bool maxSlopeIsAlreadyViolated)
        {
            decimal maxSlopeConverted = Math.Round((decimal)(paramDouble.Value / 100), 4); //convert slopes to decimal for a true comparison

            if (pipeSlope > maxSlopeConverted)
            {
                string msg = string.Format(Localizer.GetString("NETA_Violation_Maximum_pipe_slope"),
                    CvxUtilities.ConvertPipeSlopeToFormattedString((double)maxSlopeConverted, lStyle),
                    CvxUtilities.ConvertPipeSlopeToFormattedString((double)(pipeSlope - maxSlopeConverted), lStyle));
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(msg));
                maxSlopeIsAlreadyViolated = true;
            }
        }


        /// <summary>
        /// The pipe's own test decides whether the cover is violated. The points, deltas and
        /// stations it fills are not used here. The reported amount is the rule value minus the
        /// pipe's MinimumCover, so a rule of 1.2 with a minimum cover of 0.9 reports 0.3.
        /// </summary>
        private static void GetRulePipeMinimumCover(Pipe c3dPipe, string strElevationDisplayFormat, ParamDouble myParam, ref List<string> itmViolations, ref bool minCoverIsAlreadyViolated)
        {
            double minCover = myParam.Value;
            Point3d[] pts = new Point3d[0];
            double[] deltaCover = new double[0];
            double[] station = new double[0];
            if (c3dPipe.IsMinCoverViolated(minCover, ref pts, ref deltaCover, ref station))
            {
                string msg = string.Format(Localizer.GetString("NETA_Violation_Minimum_pipe_cover"),
                    minCover.ToString(strElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture),
                    (minCover - c3dPipe.MinimumCover).ToString(strElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture));
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(msg));
                minCoverIsAlreadyViolated = true;
            }
        }

        /// <summary>
        /// Reports the pipe's MaximumCover minus the rule value, so a maximum cover of 3.4 against
        /// a rule of 3.0 reports 0.4. The flag is set only when the pipe's test reports a
        /// violation.
        /// </summary>
        private static void GetRulePipeMaximumCover(Pipe c3dPipe, string strElevationDisplayFormat, ParamDouble paramDouble, ref List<string> itmViolations, ref bool maxCoverIsAlreadyViolated)
        {
            double maxCover = paramDouble.Value;
            Point3d[] pts = new Point3d[0];
            double[] deltaCover = new double[0];
            double[] station = new double[0];
            if (c3dPipe.IsMaxCoverViolated(maxCover, ref pts, ref deltaCover, ref station))
            {
                string msg = string.Format(Localizer.GetString("NETA_Violation_Maximum_pipe_cover"),
                    maxCover.ToString(strElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture),
                    (c3dPipe.MaximumCover - maxCover).ToString(strElevationDisplayFormat, System.Globalization.CultureInfo.InvariantCulture));
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(msg));
                maxCoverIsAlreadyViolated = true;
            }
        }
        #endregion PIPES

        /// <summary>
        /// Swaps every listed pipe to one part family and size inside a single committed
        /// transaction, refreshing the cache for each pipe and its connected structures as it goes.
        /// </summary>
        internal static void SetPipesToCommonPartSize(List<ObjectId> pipeIds, ObjectId familyId, ObjectId sizeId, Dictionary<string, string> partFamiliesDict, List<CvxPipe> pipesList, List<CvxStructure> structuresList, LayoutStyle lStyle)
        {
            for (int i = 0; i < pipeIds.Count; i++)
            {
                // If any id is not of the Pipe class, the method returns before opening anything,
                // so no pipe in the batch is changed.
                if (pipeIds[i].ObjectClass != Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Pipe))) return;
            }
            // Both the family id and the size id must be valid. Otherwise nothing is done and the
            // caller is not told.
            if (!IsValidObjectId(familyId) || !IsValidObjectId(sizeId)) return;
            Autodesk.AutoCAD.ApplicationServices.Document myDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The document lock is needed because this may run outside a command context, for
            // example from UI code, while it writes to the database.
            using (myDocument.LockDocument())
            {
                using (Transaction myTransaction = myDocument.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId myPipeId in pipeIds)
                    {
                        using (Pipe myPipe = myTransaction.GetObject(myPipeId, OpenMode.ForWrite) as Pipe)
                        {
                            myPipe.SwapPartFamilyAndSize(familyId, sizeId);
                            // Refresh cache
                            UpdatePipeAndConnectedStructuresInCache(myTransaction, myPipe, pipesList, structuresList, partFamiliesDict, lStyle, false, new List<ObjectId>());
                        }
                    }
                    // Commit happens once after all pipes, so if an exception occurs partway, the
                    // disposed transaction aborts and none of the swaps are kept.
                    myTransaction.Commit();
                }
            }
        }

        /// <summary>
        /// Moves each pipe's end points vertically so that the cover at both ends becomes newDepth,
        /// then refreshes the cache and commits all changes together.
        /// </summary>
        internal static void SetPipesToConstantCover(List<ObjectId> pipeIds, double newDepth, Dictionary<string, string> partFamiliesDict, List<CvxPipe> pipesList, List<CvxStructure> structuresList, LayoutStyle lStyle)
        {
            for (int i = 0; i < pipeIds.Count; i++)
            {
                // A single id of the wrong class cancels the whole batch before any edit.
                if (pipeIds[i].ObjectClass != Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Pipe))) return;
            }
            Autodesk.AutoCAD.ApplicationServices.Document myDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (myDocument.LockDocument())
            {
                using (Transaction myTransaction = myDocument.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId myPipeId in pipeIds)
                    {
                        using (Pipe myPipe = myTransaction.GetObject(myPipeId, OpenMode.ForWrite) as Pipe)
                        {
                            // Constant depth by adjusting the Z value of the start and end points.
                            double newStartZValue = myPipe.StartPoint.Z + myPipe.CoverOfStartPoint - newDepth;
                            // The new Z is the old Z plus the current cover minus the target, so
                            // the point moves by the cover difference. A start at Z 100 with cover
                            // 1.5 and a target of 2 moves to 99.5, which gives cover 2 if the
                            // surface does not change. Each end is handled separately, so the
                            // slope can change.
                            double newEndZValue = myPipe.EndPoint.Z + myPipe.CoverOfEndpoint - newDepth;
                            // StartPoint is assigned before EndPoint is read, but each new Z was
                            // computed beforehand from the original values.
                            myPipe.StartPoint = new Point3d(myPipe.StartPoint.X, myPipe.StartPoint.Y, newStartZValue);
                            myPipe.EndPoint = new Point3d(myPipe.EndPoint.X, myPipe.EndPoint.Y, newEndZValue);
                            // Refresh cache
                            UpdatePipeAndConnectedStructuresInCache(myTransaction, myPipe, pipesList, structuresList, partFamiliesDict, lStyle, false, new List<ObjectId>());
                        }
                    }
                    myTransaction.Commit();
                }
            }
        }

        /// <summary>
        /// Connects the given end of the pipe to a structure inside the caller's transaction. It
        /// returns false only when the structure id is invalid; any exception from the connect call
        /// is caught and discarded, and true is returned.
        /// </summary>
        internal static bool SetPipeConnectToStructure(Transaction ts, ConnectorPositionType positionType, Pipe myPipe, ObjectId myStructureObjectId, bool doForce)
        {
            if (!IsValidObjectId(myStructureObjectId)) return false;

            try
            {
                myPipe.ConnectToStructure(positionType, myStructureObjectId, doForce);
            }
            catch { }

            return true;
        }


        /// <summary>
        /// Returns a two-element collection holding the start structure id at index 0 and the end
        /// structure id at index 1. Both stay ObjectId.Null unless the pipe exists and both ends
        /// are connected.
        /// </summary>
        internal static ObjectIdCollection GetStartAndEndStructureFromPipeObjectId(ObjectId pipeId, ref string startStructureName, ref string endStructureName)
        {
            ObjectIdCollection idCollection = new ObjectIdCollection()
            {
                ObjectId.Null,
                ObjectId.Null
            };
            // The ref name arguments are written only when both ends have valid ids. In every
            // other case they keep whatever the caller passed in.
            if (!IsValidObjectId(pipeId)) return idCollection;

            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // This transaction is only read from and is disposed without a commit, so nothing is
            // written. No document lock is taken for this read.
            using (Transaction myT = acDoc.Database.TransactionManager.StartTransaction())
            {
                // Erased objects are not opened, because of the false argument. An id that does
                // not resolve to a Pipe returns the null pair.
                using (Pipe pipe = myT.GetObject(pipeId, OpenMode.ForRead, false) as Pipe)
                {
                    if (pipe == null)
                    {
                        return idCollection;
                    }

                    // A pipe connected at only one end reports neither id nor name.
                    if (IsValidObjectId(pipe.StartStructureId) && IsValidObjectId(pipe.EndStructureId))
                    {
                        idCollection[0] = pipe.StartStructureId;
                        startStructureName = GetStructureNameByObjectId(myT, pipe.StartStructureId);
                        idCollection[1] = pipe.EndStructureId;
                        endStructureName = GetStructureNameByObjectId(myT, pipe.EndStructureId);
                    }
                    return idCollection;
                }
            }
        }

        /// <summary>
        /// Convenience overload that locks the active document, opens and commits its own
        /// transaction, and delegates to the transaction-taking overload. Use it only when no
        /// caller transaction is already open for this edit.
        /// </summary>
        internal static void SetPipePropertyDouble(ObjectId myObjectId, PipeParams myParamType, double myDoubleValue)
        {
            Autodesk.AutoCAD.ApplicationServices.Document myDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (myDocument.LockDocument())
            {
                using (Transaction myTransaction = myDocument.Database.TransactionManager.StartTransaction())
                {
                    SetPipePropertyDouble(myTransaction, myObjectId, myParamType, myDoubleValue);
                    myTransaction.Commit();
                }
            }
        }
    }
}
