/*
 * Reads and writes Civil 3D pipe values for the explorer: start and end coordinates, invert,
 * centerline and crown levels, hydraulic and energy grade lines, flow, slope, junction loss,
 * return period, and reference surface or alignment. It also formats part-size strings from part
 * data records, collects minimum and maximum cover from a pipe's rules, and finds the shortest
 * pipe run between two structures. Methods that take a Transaction work inside the caller's
 * transaction and never commit it. The others open their own transaction on the active document,
 * and the writing ones also lock that document first. Levels are stored as the centerline Z of the
 * end points and shifted by half the inner height for invert and crown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Runtime;
using Acap = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Writes one value, chosen by myParamType, into the pipe opened for write in the caller's
        /// transaction; the caller must commit for the change to persist.
        /// </summary>
        internal static void SetPipePropertyDouble(Transaction ts, ObjectId pipeId, EditableParams.PipeParams myParamType, double myDoubleValue)
        {
            using (Pipe c3dPipe = ts.GetObject(pipeId, OpenMode.ForWrite) as Pipe)
            {
                // An id that does not resolve to a Pipe is ignored without error.
                if (c3dPipe != null)
                {
                    // Half of InnerHeight is the offset between centerline and invert or crown:
                    // with InnerHeight 0.6, setting an invert of 9.7 stores Z = 10.0 and setting a
                    // crown of 10.3 also stores Z = 10.0.
                    double halfPipeRadius = c3dPipe.InnerHeight * 0.5;
                    // Each test is independent, but an enum value matches at most one branch;
                    // Length2D and Length3D have no branch here, so setting them changes nothing.
                    if (myParamType == EditableParams.PipeParams.StartEasting)
                        c3dPipe.StartPoint = new Point3d(myDoubleValue, c3dPipe.StartPoint.Y, c3dPipe.StartPoint.Z);
                    if (myParamType == EditableParams.PipeParams.StartNorthing)
                        c3dPipe.StartPoint = new Point3d(c3dPipe.StartPoint.X, myDoubleValue, c3dPipe.StartPoint.Z);
                    if (myParamType == EditableParams.PipeParams.StartInvertLevel)
                        c3dPipe.StartPoint = new Point3d(c3dPipe.StartPoint.X, c3dPipe.StartPoint.Y, myDoubleValue + halfPipeRadius);
                    if (myParamType == EditableParams.PipeParams.StartCenterlineLevel)
                        c3dPipe.StartPoint = new Point3d(c3dPipe.StartPoint.X, c3dPipe.StartPoint.Y, myDoubleValue);
                    if (myParamType == EditableParams.PipeParams.StartCrownLevel)
                        c3dPipe.StartPoint = new Point3d(c3dPipe.StartPoint.X, c3dPipe.StartPoint.Y, myDoubleValue - halfPipeRadius);
                    if (myParamType == EditableParams.PipeParams.EndEasting)
                        c3dPipe.EndPoint = new Point3d(myDoubleValue, c3dPipe.EndPoint.Y, c3dPipe.EndPoint.Z);
                    if (myParamType == EditableParams.PipeParams.EndNorthing)
                        c3dPipe.EndPoint = new Point3d(c3dPipe.EndPoint.X, myDoubleValue, c3dPipe.EndPoint.Z);
                    if (myParamType == EditableParams.PipeParams.EndInvertLevel)
                        c3dPipe.EndPoint = new Point3d(c3dPipe.EndPoint.X, c3dPipe.EndPoint.Y, myDoubleValue + halfPipeRadius);
                    if (myParamType == EditableParams.PipeParams.EndCenterlineLevel)
                        c3dPipe.EndPoint = new Point3d(c3dPipe.EndPoint.X, c3dPipe.EndPoint.Y, myDoubleValue);
                    if (myParamType == EditableParams.PipeParams.EndCrownLevel)
                        c3dPipe.EndPoint = new Point3d(c3dPipe.EndPoint.X, c3dPipe.EndPoint.Y, myDoubleValue - halfPipeRadius);
                    if (myParamType == EditableParams.PipeParams.HydraulicGradeLineUp)
                        c3dPipe.HydraulicGradeLineUp = myDoubleValue;
                    if (myParamType == EditableParams.PipeParams.HydraulicGradeLineDown)
                        c3dPipe.HydraulicGradeLineDown = myDoubleValue;
                    if (myParamType == EditableParams.PipeParams.EnergyGradeLineUp)
                        c3dPipe.EnergyGradeLineUp = myDoubleValue;
                    if (myParamType == EditableParams.PipeParams.EnergyGradeLineDown)
                        c3dPipe.EnergyGradeLineDown = myDoubleValue;
                    if (myParamType == EditableParams.PipeParams.FlowRate)
                        c3dPipe.FlowRate = myDoubleValue;
                    // Slope is applied through SetSlopeHoldStart, so the start point is kept and
                    // the end elevation moves to meet the new slope.
                    if (myParamType == EditableParams.PipeParams.Slope)
                        c3dPipe.SetSlopeHoldStart(myDoubleValue);
                    if (myParamType == EditableParams.PipeParams.JunctionLoss)
                        c3dPipe.JunctionLoss = myDoubleValue;
                }
            }
        }
        /// <summary>
        /// Stand-alone write of the return period in its own locked transaction.
        /// </summary>
        internal static void SetPipeReturnPeriod(ObjectId pipeId, int myValue)
        {
            Document doc = Acap.DocumentManager.MdiActiveDocument;
            // The document lock is taken before the transaction because the write happens outside
            // the caller's command context.
            using (doc.LockDocument())
            {
                using (Transaction trns = doc.Database.TransactionManager.StartTransaction())
                {
                    using (Pipe c3dPipe = trns.GetObject(pipeId, OpenMode.ForWrite) as Pipe)
                    {
                        if (c3dPipe != null)
                        {
                            c3dPipe.ReturnPeriod = myValue;
                            // Commit happens only when the id is a pipe; otherwise the transaction
                            // is disposed uncommitted and nothing changes.
                            trns.Commit();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Points every valid pipe in pipeIds at one reference surface, then refreshes each pipe
        /// and its connected structures in pipesList and structuresList so the cached explorer data
        /// matches the drawing.
        /// </summary>
        internal static void SetPipesReferenceSurface(List<ObjectId> pipeIds, ObjectId refSurfaceId, Dictionary<string, string> partFamiliesDict, List<CvxPipe> pipesList, List<CvxStructure> structuresList, LayoutStyle lStyle)
        {
            Document doc = Acap.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                using (Transaction trns = doc.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId id in pipeIds)
                    {
                        // Ids that fail IsValidObjectId are skipped, so a stale id in the list
                        // does not stop the others.
                        if (IsValidObjectId(id))
                        {
                            using (Pipe c3dPipe = trns.GetObject(id, OpenMode.ForWrite) as Pipe)
                            {
                                c3dPipe.RefSurfaceId = refSurfaceId;
                                // A fresh empty id list is passed for every pipe, so no state is
                                // carried from one pipe's update to the next.
                                UpdatePipeAndConnectedStructuresInCache(trns, c3dPipe, pipesList, structuresList, partFamiliesDict, lStyle, false, new List<ObjectId>());
                            }
                        }
                    }
                    // A single commit after the loop applies all pipes together; an exception
                    // before it leaves every pipe unchanged.
                    trns.Commit();
                }
            }
        }

        /// <summary>
        /// Same flow as SetPipesReferenceSurface, but sets the reference alignment of each valid
        /// pipe and refreshes the caches.
        /// </summary>
        internal static void SetPipesReferenceAlignment(List<ObjectId> pipeIds, ObjectId refAlignmentId, Dictionary<string, string> partFamiliesDict, List<CvxPipe> pipesList, List<CvxStructure> structuresList, LayoutStyle lStyle)
        {
            Document doc = Acap.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                using (Transaction trns = doc.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId id in pipeIds)
                    {
                        if (IsValidObjectId(id))
                        {
                            using (Pipe c3dPipe = trns.GetObject(id, OpenMode.ForWrite) as Pipe)
                            {
                                c3dPipe.RefAlignmentId = refAlignmentId;
                                UpdatePipeAndConnectedStructuresInCache(trns, c3dPipe, pipesList, structuresList, partFamiliesDict, lStyle, false, new List<ObjectId>());
                            }
                        }
                    }
                    trns.Commit();
                }
            }
        }






        /// <summary>
        /// Reads one value from a pipe in its own transaction, which is never committed because
        /// nothing is written.
        /// </summary>
        internal static double GetPipePropertyDoubleByPipeObjectId(ObjectId pipeId, EditableParams.PipeParams myParamType)
        {
            double value = 0;
            // Returns 0 for an invalid id or a non-pipe object, so callers cannot tell these cases
            // from a real value of 0.
            if (!IsValidObjectId(pipeId))
                return value;

            Document doc = Acap.DocumentManager.MdiActiveDocument;
            using (Transaction trns = doc.Database.TransactionManager.StartTransaction())
            {
                using (Pipe c3dPipe = trns.GetObject(pipeId, OpenMode.ForRead) as Pipe)
                {
                    if (c3dPipe != null)
                    {
                        value = GetPipePropertyDoubleByPipe(trns, c3dPipe, myParamType);
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Overload for callers that already hold a transaction; it neither starts nor ends one.
        /// </summary>
        internal static double GetPipePropertyDoubleByPipeObjectId(Transaction ts, ObjectId pipeId, EditableParams.PipeParams myParamType)
        {
            double value = 0;
            if (!IsValidObjectId(pipeId))
                return value;

            using (Pipe c3dPipe = ts.GetObject(pipeId, OpenMode.ForRead) as Pipe)
            {
                if (c3dPipe != null)
                {
                    value = GetPipePropertyDoubleByPipe(ts, c3dPipe, myParamType);
                }
            }
            return value;
        }
        /// <summary>
        /// Maps myParamType to a pipe value; an unmatched type, or a null pipe, yields 0.
        /// </summary>
        internal static double GetPipePropertyDoubleByPipe(Transaction ts, Pipe myPipe, EditableParams.PipeParams myParamType)
        {
            double value = 0;
            if (myPipe == null)
                return value;

            // Reverse of the setter's offset: with centerline Z 10.0 and InnerHeight 0.6, invert
            // reads 9.7 and crown reads 10.3.
            double halfPipeRadius = myPipe.InnerHeight * 0.5;
            if (myParamType == EditableParams.PipeParams.StartEasting)
                value = myPipe.StartPoint.X;
            if (myParamType == EditableParams.PipeParams.StartNorthing)
                value = myPipe.StartPoint.Y;
            if (myParamType == EditableParams.PipeParams.StartInvertLevel)
                value = myPipe.StartPoint.Z - halfPipeRadius;
            if (myParamType == EditableParams.PipeParams.StartCenterlineLevel)
                value = myPipe.StartPoint.Z;
            if (myParamType == EditableParams.PipeParams.StartCrownLevel)
                value = myPipe.StartPoint.Z + halfPipeRadius;
            if (myParamType == EditableParams.PipeParams.EndEasting)
                value = myPipe.EndPoint.X;
            if (myParamType == EditableParams.PipeParams.EndNorthing)
                value = myPipe.EndPoint.Y;
            if (myParamType == EditableParams.PipeParams.EndInvertLevel)
                value = myPipe.EndPoint.Z - halfPipeRadius;
            if (myParamType == EditableParams.PipeParams.EndCenterlineLevel)
                value = myPipe.EndPoint.Z;
            if (myParamType == EditableParams.PipeParams.EndCrownLevel)
                value = myPipe.EndPoint.Z + halfPipeRadius;
            if (myParamType == EditableParams.PipeParams.HydraulicGradeLineUp)
                value = myPipe.HydraulicGradeLineUp;
            if (myParamType == EditableParams.PipeParams.HydraulicGradeLineDown)
                value = myPipe.HydraulicGradeLineDown;
            if (myParamType == EditableParams.PipeParams.EnergyGradeLineUp)
                value = myPipe.EnergyGradeLineUp;
            if (myParamType == EditableParams.PipeParams.EnergyGradeLineDown)
                value = myPipe.EnergyGradeLineDown;
            if (myParamType == EditableParams.PipeParams.FlowRate)
                value = myPipe.FlowRate;
            if (myParamType == EditableParams.PipeParams.Slope)
                value = myPipe.Slope;
            if (myParamType == EditableParams.PipeParams.JunctionLoss)
                value = myPipe.JunctionLoss;
            // Both lengths are measured center to center and are read-only here.
            if (myParamType == EditableParams.PipeParams.Length2D)
                value = myPipe.Length2DCenterToCenter;
            if (myParamType == EditableParams.PipeParams.Length3D)
                value = myPipe.Length3DCenterToCenter;
            return value;
        }
        /// <summary>
        /// Returns 0 when the id is invalid or not a pipe.
        /// </summary>
        internal static int GetPipeReturnPeriod(ObjectId pipeId)
        {
            int value = 0;
            if (!IsValidObjectId(pipeId))
                return value;

            Document doc = Acap.DocumentManager.MdiActiveDocument;
            using (Transaction trns = doc.Database.TransactionManager.StartTransaction())
            {
                using (Pipe c3dPipe = trns.GetObject(pipeId, OpenMode.ForRead) as Pipe)
                {
                    if (c3dPipe != null)
                    {
                        value = c3dPipe.ReturnPeriod;
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Returns the pipe's reference surface, opened for read in the caller's transaction, or
        /// null when none is set, the id is invalid, the object is not a Surface, or any exception
        /// occurs.
        /// </summary>
        private static Surface getPipeReferenceSurface(Transaction ts, Pipe c3dPipe)
        {
            try
            {
                // ObjectId.Null is tested first so a pipe without a reference surface never
                // reaches GetObject.
                if (c3dPipe.RefSurfaceId != ObjectId.Null)
                {
                    if (IsValidObjectId(c3dPipe.RefSurfaceId))
                    {
                        Surface referenceSurface = ts.GetObject(c3dPipe.RefSurfaceId, OpenMode.ForRead) as Surface;
                        if (referenceSurface != null)
                            return referenceSurface;
                    }
                }
            }
            catch
            {

            }
            return null;
        }
        /// <summary>
        /// Formats the radius with the invariant culture so the decimal separator does not follow
        /// the user's locale, e.g. 12.5 with "F2" gives "12.50".
        /// </summary>
        internal static string GetPipePathRadiusString(string strNumberFormat, double myPipeRadius)
        {
            string strRadius = string.Empty;
            // NaN and an exact 0 both give an empty string rather than a number.
            if (double.IsNaN(myPipeRadius))
                return strRadius;

            if (myPipeRadius != 0)
                strRadius = myPipeRadius.ToString(strNumberFormat, CultureInfo.InvariantCulture);
            return strRadius;
        }
        /// <summary>
        /// Returns the formatted inside wall thickness, or an empty string when the record has no
        /// field of that context.
        /// </summary>
        private static string getPipeWallThicknessString(Transaction ts, string strElevationFormat, PartDataRecord myRecord, PartContextType[] myContextTypes)
        {
            string strValue = string.Empty;
            if (myContextTypes.Contains(PartContextType.InsideWallThickness))
            {
                PartDataField wallThicknessDataField = myRecord.GetDataFieldBy(PartContextType.InsideWallThickness);
                strValue = GetPartDataFieldCurrentValue(ts, wallThicknessDataField, strElevationFormat);
            }
            return strValue;
        }
        /// <summary>
        /// Prefers the InnerHeight field and falls back to InnerDiameterOrWidth; empty when neither
        /// context is present.
        /// </summary>
        private static string getPipeInnerHeightString(Transaction ts, string strElevationFormat, PartDataRecord myRecord, PartContextType[] myContextTypes)
        {
            string strValue = string.Empty;
            if (myContextTypes.Contains(PartContextType.InnerHeight))
            {
                PartDataField innerHeightDataField = myRecord.GetDataFieldBy(PartContextType.InnerHeight);
                strValue = GetPartDataFieldCurrentValue(ts, innerHeightDataField, strElevationFormat);
            }
            else if (myContextTypes.Contains(PartContextType.InnerDiameterOrWidth))
            {
                PartDataField innerDiameterOrWidthDataField = myRecord.GetDataFieldBy(PartContextType.InnerDiameterOrWidth);
                strValue = GetPartDataFieldCurrentValue(ts, innerDiameterOrWidthDataField, strElevationFormat);
            }
            return strValue;
        }
        /// <summary>
        /// Prefers the InnerDiameterOrWidth field and falls back to InnerWidth; empty when neither
        /// context is present.
        /// </summary>
        private static string getPipeInnerDiameterOrWidthString(Transaction ts, string strElevationFormat, PartDataRecord myRecord, PartContextType[] myContextTypes)
        {
            string strValue = string.Empty;
            if (myContextTypes.Contains(PartContextType.InnerDiameterOrWidth))
            {
                PartDataField innerDiameterOrWidthDataField = myRecord.GetDataFieldBy(PartContextType.InnerDiameterOrWidth);
                strValue = GetPartDataFieldCurrentValue(ts, innerDiameterOrWidthDataField, strElevationFormat);
            }
            else if (myContextTypes.Contains(PartContextType.InnerWidth))
            {
                PartDataField innerWidthDataField = myRecord.GetDataFieldBy(PartContextType.InnerWidth);
                strValue = GetPartDataFieldCurrentValue(ts, innerWidthDataField, strElevationFormat);
            }
            return strValue;
        }
        /// <summary>
        /// Resolves the description through the dictionary: with {"A" → "B"}, description "A" gives
        /// "B", "B" gives "B" because it is already a value, and "C" gives an empty string.
        /// </summary>
        private static string getPipePartDescription(Transaction ts, Dictionary<string, string> partFamilyNameDictionary, Pipe myPipe)
        {
            if (partFamilyNameDictionary.ContainsKey(myPipe.PartDescription))
                return partFamilyNameDictionary[myPipe.PartDescription];
            if (partFamilyNameDictionary.ContainsValue(myPipe.PartDescription))
                return myPipe.PartDescription;
            return "";
        }

        /// <summary>
        /// Returns the rule ids that apply to the pipe: its own overridden rules when
        /// OverrideRuleSet is set, otherwise those of its rule set style, or an empty collection
        /// when neither is available.
        /// </summary>
        private static ObjectIdCollection getPipeRuleObbjectIds(Transaction ts, Pipe c3dPipe)
        {
            ObjectIdCollection ruleObjectIds = new ObjectIdCollection();
            // ObjectId.GetObject opens through the database's top transaction, not through ts, so
            // a transaction must be active when this runs.
            PipeRuleSetStyle pipeRuleSetStyle = c3dPipe.RuleSetStyleId.GetObject(OpenMode.ForRead) as PipeRuleSetStyle;
            try
            {
                if (c3dPipe.OverrideRuleSet)
                {
                    ruleObjectIds = c3dPipe.GetOverriddenRuleIds();
                }
                else
                {
                    if (pipeRuleSetStyle != null)
                    {
                        ruleObjectIds = pipeRuleSetStyle.GetRuleIds();
                    }
                }
            }
            finally
            {
                // Disposing in finally releases the style even if reading the rule ids throws.
                pipeRuleSetStyle?.Dispose();
            }
            return ruleObjectIds;
        }
        /// <summary>
        /// Collects cover limits from the pipe's rules and returns them as a Point2d, with minimum
        /// cover in X and maximum cover in Y.
        /// </summary>
        private static Point2d getPipeMinMaxCover(Transaction ts, Pipe myPipe)
        {
            double min = 0;
            double max = 0;
            bool isMinOk = false;
            bool isMaxOk = false;
            foreach (ObjectId myId in getPipeRuleObbjectIds(ts, myPipe))
            {
                using (NetworkRule pipeRule = myId.GetObject(OpenMode.ForRead) as NetworkRule)
                {
                    foreach (ParamDouble myParam in pipeRule.ParamsDouble)
                    {
                        // Parameter keys are matched to CvxNetworkRuleKey by name; keys that do
                        // not parse are skipped.
                        if (Enum.TryParse(myParam.Key, out CvxNetworkRuleKey ruleKey))
                        {
                            // The flags keep the first value found in rule order: if one rule
                            // gives minimum cover 0.9 and a later one 1.2, X stays 0.9. A limit no
                            // rule supplies stays 0.
                            if (ruleKey == CvxNetworkRuleKey.PipeMinimumCover && !isMinOk)
                            {
                                min = myParam.Value;
                                isMinOk = true;
                            }
                            if (ruleKey == CvxNetworkRuleKey.PipeMaximumCover && !isMaxOk)
                            {
                                max = myParam.Value;
                                isMaxOk = true;
                            }
                        }
                    }
                }
            }
            return new Point2d(min, max);
        }

        /// <summary>
        /// Finds the shortest pipe path from the start structure to the end structure and returns
        /// its ids, with the path length written to myShortestNetworkPathLength.
        /// </summary>
        internal static List<ObjectId> SetPipeNetworkPipeRunPath(Transaction ts, ObjectId startStructureId, ObjectId endStructureId, ref double myShortestNetworkPathLength)
        {
            myShortestNetworkPathLength = 0;
            ObjectIdCollection osPipeRunPath;
            try
            {
                // The network call fills the path length through the ref argument while returning
                // the ids along the path.
                osPipeRunPath = Network.FindShortestNetworkPath(startStructureId, endStructureId, ref myShortestNetworkPathLength);
            }
            catch
            {
                osPipeRunPath = new ObjectIdCollection();
                // When the search throws, the result is an empty list and the length is set to -1,
                // which separates failure from a valid length.
                myShortestNetworkPathLength = -1;
            }

            // The end structure is appended only to a non-empty path, so a failed or empty search
            // still returns an empty list.
            if (osPipeRunPath.Count > 0)
                osPipeRunPath.Add(endStructureId);

            // The ObjectIdCollection is copied into a List so callers get a standard generic
            // collection in path order.
            List<ObjectId> myPipeIds = new List<ObjectId>();
            foreach (ObjectId myId in osPipeRunPath)
            {
                myPipeIds.Add(myId);
            }
            return myPipeIds;
        }
    }
}
