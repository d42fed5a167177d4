/*
 * Reads sizes, elevations and rule checks for Civil 3D pipe-network structures and turns them into
 * display strings or numbers, and builds sorted pipe details for a whole network. The size helpers
 * share one pattern: they read a part data field only when the supplied context-type array lists
 * its context, and otherwise return an empty string. getStructureRuleViolations gathers localized
 * tooltip messages in three stages: a rim-versus-surface check, a connected-pipe check, then each
 * network rule's limits tested against values from getStructureMaxPipeDrop and
 * getStructureMaxPipeDiameterOrWidth. GetPipeCollectionDetailsByNetworkObjectId passes one
 * alignment reference through every per-pipe call and disposes it once at the end.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Civil = Autodesk.Civil.DatabaseServices;
using System.Globalization;

namespace ObreRel.C3D.ProjectExplorer;

internal static partial class NetApi
{
    #region GetStructureInfo

    /// <summary>
    /// An empty result means the structure's part data has no OuterLength context, which keeps "not
    /// applicable" apart from a real value; a present field is formatted with the elevation format.
    /// </summary>
    private static string getStructureOuterLength(Transaction ts,
                                                  string strElevationFormat,
                                                  Civil.PartDataRecord myRecord,
                                                  Civil.PartContextType[] myContextTypes)
    {
        string strRetVal = string.Empty;
        if (myContextTypes.Contains(Civil.PartContextType.OuterLength))
        {
            Civil.PartDataField field = myRecord.GetDataFieldBy(Civil.PartContextType.OuterLength);
            strRetVal = GetPartDataFieldCurrentValue(ts, field, strElevationFormat);
        }

        return strRetVal;
    }   // getStructureOuterLength

    /// <summary>
    /// Same pattern as getStructureOuterLength, keyed on InnerLength; an empty string means the
    /// context is absent.
    /// </summary>
    private static string getStructureInnerLength(Transaction ts,
                                                  string strElevationFormat,
                                                  Civil.PartDataRecord myRecord,
                                                  Civil.PartContextType[] myContextTypes)
    {
        string strRetVal = string.Empty;
        if (myContextTypes.Contains(Civil.PartContextType.InnerLength))
        {
            Civil.PartDataField field = myRecord.GetDataFieldBy(Civil.PartContextType.InnerLength);
            strRetVal = GetPartDataFieldCurrentValue(ts, field, strElevationFormat);
        }

        return strRetVal;
    }   // getStructureInnerLength

    /// <summary>
    /// InnerDiameterOrWidth is preferred, and InnerHeight is used only when that context is
    /// missing, so a structure that exposes just InnerHeight still fills this value; empty when
    /// neither is listed.
    /// </summary>
    private static string getStructureInnerDiameterOrWidth(Transaction ts,
                                                            string strElevationFormat,
                                                            Civil.PartDataRecord myRecord,
                                                            Civil.PartContextType[] myContextTypes)
    {
        string strRetVal = string.Empty;
        if (myContextTypes.Contains(Civil.PartContextType.InnerDiameterOrWidth))
        {
            Civil.PartDataField field = myRecord.GetDataFieldBy(Civil.PartContextType.InnerDiameterOrWidth);
            strRetVal = GetPartDataFieldCurrentValue(ts, field, strElevationFormat);
        }
        else if (myContextTypes.Contains(Civil.PartContextType.InnerHeight))
        {
            Civil.PartDataField field = myRecord.GetDataFieldBy(Civil.PartContextType.InnerHeight);
            strRetVal = GetPartDataFieldCurrentValue(ts, field, strElevationFormat);
        }

        return strRetVal;
    }   // getStructureInnerDiameterOrWidth

    /// <summary>
    /// Same pattern, keyed on Thickness; an empty string means the context is absent.
    /// </summary>
    private static string getStructureWallThickness(Transaction ts,
                                                    string strElevationFormat,
                                                    Civil.PartDataRecord myRecord,
                                                    Civil.PartContextType[] myContextTypes)
    {
        string strRetVal = string.Empty;
        if (myContextTypes.Contains(Civil.PartContextType.Thickness))
        {
            Civil.PartDataField field = myRecord.GetDataFieldBy(Civil.PartContextType.Thickness);
            strRetVal = GetPartDataFieldCurrentValue(ts, field, strElevationFormat);
        }

        return strRetVal;
    }   // getStructureWallThickness

    /// <summary>
    /// Gets the ground elevation of a given structure (or 'NaN' if one could not be determined) using a given surface
    /// </summary>
    /// <param name="mySurface">The surface to use to get the elevation</param>
    /// <param name="myStructure">The structure used as the center for the ground elevation</param>
    /// <returns>Returns the ground elevation as a double, 'NaN' if elevation could not be determined</returns>
    internal static double GetStructureSurfaceElevation(Transaction ts,
                                                        Civil.Surface mySurface,
                                                        Civil.Structure myStructure)
    {
        // NaN is the result both when no surface is given and when the surface has no elevation at
        // the structure's XY.
        double dRetVal = double.NaN;

        if (null == mySurface)
        {
            return dRetVal;
        }

        try
        {
            // A structure location outside the surface raises PointNotOnEntityException, which is
            // swallowed so the method returns NaN instead of failing.
            dRetVal = mySurface.FindElevationAtXY(myStructure.Location.X, myStructure.Location.Y);
        }
        catch (Autodesk.Civil.PointNotOnEntityException)
        {

        }
        return dRetVal;
    }

    /// <summary>
    /// Unlike the other size helpers, this reads the height from the structure itself rather than
    /// from a part data field, but it still returns an empty string unless the context array lists
    /// StructureRimToSumpHeight.
    /// </summary>
    private static string getStructureRimToSumpHeight(Transaction ts,
                                                      string strNumberFormat,
                                                      Civil.Structure myStructure,
                                                      Civil.PartContextType[] myContextTypes)
    {
        string strRetVal = string.Empty;
        if (myContextTypes.Contains(Civil.PartContextType.StructureRimToSumpHeight))
        {
            // Invariant culture keeps the decimal separator as '.' whatever the user's locale.
            strRetVal = myStructure.RimToSumpHeight.Value.ToString(strNumberFormat, CultureInfo.InvariantCulture);
        }

        return strRetVal;
    }   // getStructureRimToSumpHeight

    /// <summary>
    /// Returns an array of messages already formatted for a tooltip, in the order rim check,
    /// pipe-count check, then rule limits; an empty array means no violation was found.
    /// </summary>
    private static string[] getStructureRuleViolations(Transaction ts,
                                                       Civil.Structure c3dStructure,
                                                       string strElevationDisplayFormat,
                                                       int elevationRounding)
    {
        List<string> lstErrors = new();

        // Check the rim elevation against the surface elevation
        try
        {
            // The rim target is the surface elevation at the insertion point plus the structure's
            // surface adjustment.
            double surfaceElevation = c3dStructure.SurfaceElevationAtInsertionPoint + c3dStructure.SurfaceAdjustmentValue;
            // Both sides are rounded to elevationRounding decimals before the exact compare, so
            // tiny floating differences raise nothing; with rounding 2, 100.004 and 100.001 both
            // become 100.00 (no message), while 100.006 and 100.001 become 100.01 and 100.00
            // (message).
            double structureRordElev = Math.Round(c3dStructure.RimElevation.Value, elevationRounding);
            double surfaceElev = Math.Round(surfaceElevation, elevationRounding);

            if (structureRordElev != surfaceElev)
            {
                string errorValue = string.Empty;

                // A nonzero adjustment selects the message wording that refers to the adjusted
                // surface.
                if (c3dStructure.SurfaceAdjustmentValue != 0.0)
                {
                    errorValue = Localizer.GetString("NETA_Violation_rim_elevation_does_not_match_adjusted_reference_surface");
                }
                else
                {
                    errorValue = Localizer.GetString("NETA_Violation_rim_elevation_does_not_match_reference_surface");
                }

                // The message shows the unrounded rim and surface values, so they can differ from
                // what was compared.
                errorValue = string.Format(errorValue,
                                        c3dStructure.RimElevation.Value.ToString(strElevationDisplayFormat, CultureInfo.InvariantCulture),
                                        surfaceElevation.ToString(strElevationDisplayFormat, CultureInfo.InvariantCulture));
                lstErrors.Add(CvxListViewTools.FormatStringForViolationToolTip(errorValue));
            }
        }
        catch { }

        // An exception anywhere in the rim check is swallowed above, so the later checks still
        // run.
        int pipeCount = c3dStructure.ConnectedPipesCount;

        // A structure with no pipes gets only this message and returns early, which also keeps the
        // later Max and drop calculations away from an empty pipe set.
        if (pipeCount == 0)
        {
            lstErrors.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("NETA_Violation_no_pipes_connected_to_structure")));
            return lstErrors.ToArray();
        }

        ObjectIdCollection structureRuleIds = new();
        ObjectId styleId = c3dStructure.RuleSetStyleId;
        using Civil.Styles.StructureRuleSetStyle? structureRuleSet = styleId.GetObject(OpenMode.ForRead) as Civil.Styles.StructureRuleSetStyle;
        // An overridden rule list on the structure takes precedence over the rule set style; with
        // neither, only the messages gathered so far are returned.
        if (c3dStructure.OverrideRuleSet)
        {
            structureRuleIds = c3dStructure.GetOverriddenRuleIds();
        }
        else if (null != structureRuleSet)
        {
            structureRuleIds = structureRuleSet.GetRuleIds();
        }
        else
        {
            return lstErrors.ToArray();
        }

        if (structureRuleIds.Count == 0)
        {
            return lstErrors.ToArray();
        }

        // The drop triple and the largest pipe size are computed once, before the loop, and shared
        // by every rule.
        double[] maxDrops = getStructureMaxPipeDrop(ts, c3dStructure, pipeCount);
        double maxPipeDia = getStructureMaxPipeDiameterOrWidth(ts, c3dStructure, pipeCount);

        foreach (ObjectId ruleId in structureRuleIds)
        {
            using Civil.NetworkRule? networkRule = ruleId.GetObject(OpenMode.ForRead) as Civil.NetworkRule;
            Autodesk.Civil.Runtime.ParamLongCollection longCollection = networkRule!.ParamsLong;
            // The reference location defaults to 0 when a rule has no
            // StructureDropReferenceLocation key; it indexes the drop triple (0 outer top, 1
            // center, 2 invert).
            int refValue = 0;

            // Keys that do not parse as CvxNetworkRuleKey are ignored; if the key repeats, the
            // last value wins.
            foreach (Autodesk.Civil.Runtime.ParamLong value in longCollection)
            {
                // Get the Reference Value
                if (Enum.TryParse(value.Key, out CvxNetworkRuleKey enumKey))
                {
                    if (enumKey == CvxNetworkRuleKey.StructureDropReferenceLocation)
                    {
                        refValue = value.Value;
                    }
                }
            }

            // Only StructureMaximumPipeSize and StructureMaximumDrop produce messages; every other
            // double parameter is skipped.
            foreach (Autodesk.Civil.Runtime.ParamDouble dubValue in networkRule.ParamsDouble)
            {
                if (Enum.TryParse(dubValue.Key, out CvxNetworkRuleKey enumKey))
                {
                    if (enumKey == CvxNetworkRuleKey.StructureMaximumPipeSize)
                    {
                        double maxSizeValue = dubValue.Value;

                        // Example: largest pipe 0.90 with a limit of 0.75 gives a message carrying
                        // the limit 0.75 and the excess 0.15.
                        if (maxPipeDia > maxSizeValue)
                        {
                            string maxSize = maxSizeValue.ToString(strElevationDisplayFormat, CultureInfo.InvariantCulture);
                            string dif = (maxPipeDia - maxSizeValue).ToString(strElevationDisplayFormat, CultureInfo.InvariantCulture);
                            string errorValue = string.Format(Localizer.GetString("NETA_Violation_Maximum_pipe_diameter"), maxSize, dif);
                            lstErrors.Add(CvxListViewTools.FormatStringForViolationToolTip(errorValue));
                        }
                    }
                    else if (c3dStructure.PartType == Civil.PartType.DropStructure && enumKey == CvxNetworkRuleKey.StructureMaximumDrop)
                    {
                        // Drop limits are tested only for drop structures, since
                        // getStructureMaxPipeDrop returns zeros for other part types.
                        double maxSizeValue = dubValue.Value;
                        // The rule's reference location picks which drop is compared; for example,
                        // refValue 2 compares the invert drop.
                        double mDrop = maxDrops[refValue];

                        if (mDrop > maxSizeValue)
                        {
                            string errorvalue = string.Format(Localizer.GetString("NETA_Violation_maximum_pipe_drop"),
                                                              maxSizeValue.ToString(strElevationDisplayFormat, CultureInfo.InvariantCulture),
                                                              (mDrop - maxSizeValue).ToString(strElevationDisplayFormat, CultureInfo.InvariantCulture));
                            lstErrors.Add(CvxListViewTools.FormatStringForViolationToolTip(errorvalue));
                        }
                    }
                }
            }
        }

        return lstErrors.ToArray();
    }   // getStructureRuleViolations

    /// <summary>
    /// Maps each pipe that the structure does not report as flowing out to {invert − half inner
    /// height, invert, invert + half inner height}, so pipes flagged neither way count as inbound.
    /// </summary>
    private static Dictionary<ObjectId, double[]> getStructureInboundPipes(Transaction ts, Civil.Structure myStructure)
    {
        Dictionary<ObjectId, double[]> dicInboundPipes = new();

        int iPipes = myStructure.ConnectedPipesCount;
        for (int i = 0; i < iPipes; i++)
        {
            if (!myStructure.IsConnectedPipeFlowingOut(i))
            {
                ObjectId pipeId = myStructure.get_ConnectedPipe(i);

                if (IsValidObjectId(pipeId))
                {
                    using Civil.Pipe? myPipe = ts.GetObject(pipeId, OpenMode.ForRead) as Civil.Pipe;
                    if (null != myPipe)
                    {
                        double pipeInvert = 0;
                        // The invert is the Z of whichever pipe end is attached to this structure;
                        // if neither end matches, it stays 0.
                        if (myPipe.StartStructureId == myStructure.ObjectId)
                        {
                            pipeInvert = myPipe.StartPoint.Z;
                        }
                        else if (myPipe.EndStructureId == myStructure.ObjectId)
                        {
                            pipeInvert = myPipe.EndPoint.Z;
                        }
                        // Example: an end Z of 10.0 and an InnerHeight of 0.6 give {9.7, 10.0,
                        // 10.3}.
                        double pipeRadius = myPipe.InnerHeight * 0.5;
                        double dMinInvert = pipeInvert - pipeRadius;
                        double dMaxInvert = pipeInvert + pipeRadius;
                        double[] values = { dMinInvert, pipeInvert, dMaxInvert };
                        dicInboundPipes.Add(myPipe.ObjectId, values);
                    }
                }
            }
        }
        return dicInboundPipes;

    }   // getStructureInboundPipes

    /// <summary>
    /// Mirror of getStructureInboundPipes: it keeps each pipe not reported as flowing in, with the
    /// same invert triple built from the attached end.
    /// </summary>
    private static Dictionary<ObjectId, double[]> getStructureOutboundPipes(Transaction ts, Civil.Structure myStructure)
    {
        Dictionary<ObjectId, double[]> dicOutboundPipes = new();

        int iPipes = myStructure.ConnectedPipesCount;
        for (int i = 0; i < iPipes; i++)
        {
            if (!myStructure.IsConnectedPipeFlowingIn(i))
            {
                ObjectId pipeId = myStructure.get_ConnectedPipe(i);

                if (IsValidObjectId(pipeId))
                {
                    using Civil.Pipe? myPipe = ts.GetObject(pipeId, OpenMode.ForRead) as Civil.Pipe;
                    if (null != myPipe)
                    {
                        double pipeInvert = 0;
                        if (myPipe.StartStructureId == myStructure.ObjectId)
                        {
                            pipeInvert = myPipe.StartPoint.Z;
                        }
                        else if (myPipe.EndStructureId == myStructure.ObjectId)
                        {
                            pipeInvert = myPipe.EndPoint.Z;
                        }
                        double pipeRadius = myPipe.InnerHeight * 0.5;
                        double dMinInvert = pipeInvert - pipeRadius;
                        double dMaxInvert = pipeInvert + pipeRadius;
                        double[] values = { dMinInvert, pipeInvert, dMaxInvert };
                        dicOutboundPipes.Add(myPipe.ObjectId, values);
                    }
                }
            }
        }
        return dicOutboundPipes;

    }   // getStructureOutboundPipes

    /// <summary>
    /// Returns the largest inner diameter or width among connected pipes whose id opens as a Pipe;
    /// the caller calls it only after confirming pipeCount is above zero.
    /// </summary>
    private static double getStructureMaxPipeDiameterOrWidth(Transaction ts, Civil.Structure myStructure, int pipeCount)
    {
        List<double> lstDias = new();
        for (int i = 0; i < pipeCount; i++)
        {
            double pipeSizeValue = double.NaN;
            ObjectId pipeId = myStructure.get_ConnectedPipe(i);

            if (IsValidObjectId(pipeId))
            {
                using Civil.Pipe? connectedPipe = ts.GetObject(pipeId, OpenMode.ForRead) as Civil.Pipe;
                if (null != connectedPipe)
                {
                    // The size is read from the structure by connection index, not from the opened
                    // pipe, which serves only to confirm that the connection is a real pipe.
                    pipeSizeValue = myStructure.get_PipeInnerDiameterOrWidth(i);
                }
            }

            if (!double.IsNaN(pipeSizeValue))
            {
                lstDias.Add(pipeSizeValue);
            }
        }
        return lstDias.Max();

    }   // getStructureMaxPipeDiameterOrWidth

    /// <summary>
    /// Returns drops in the order outer top, center, invert, each the shallowest outbound depth
    /// minus the shallowest inbound depth; all stay 0 for non-drop structures or when either
    /// direction has no pipes.
    /// </summary>
    private static double[] getStructureMaxPipeDrop(Transaction ts, Civil.Structure myStructure, int pipeCount)
    {
        List<double> dIn = new();
        List<double> dInOuterTop = new();
        List<double> dInCenter = new();

        List<double> dOut = new();
        List<double> outOuterTop = new();
        List<double> outCenter = new();

        double dIMaxDrop = 0.0;
        double dCMaxDrop = 0.0;
        double dOMaxDrop = 0.0;

        try
        {
            if (myStructure.PartType != Civil.PartType.DropStructure)
                return new double[] { dIMaxDrop, dCMaxDrop, dOMaxDrop };

            // Depths, not elevations, are gathered per direction, so one pass over the connections
            // fills three parallel lists for each side.
            for (int i = 0; i < pipeCount; i++)
            {
                if (myStructure.IsConnectedPipeFlowingIn(i))
                {
                    dInOuterTop.Add(myStructure.get_PipeOuterTopDepth(i));
                    dInCenter.Add(myStructure.get_PipeCenterDepth(i));
                    dIn.Add(myStructure.get_PipeInvertDepth(i));
                }
            }
            for (int i = 0; i < pipeCount; i++)
            {
                if (myStructure.IsConnectedPipeFlowingOut(i))
                {
                    outOuterTop.Add(myStructure.get_PipeOuterTopDepth(i));
                    outCenter.Add(myStructure.get_PipeCenterDepth(i));
                    dOut.Add(myStructure.get_PipeInvertDepth(i));
                }
            }

            // Example: inbound invert depths 2.0 and 2.5 with one outbound depth of 4.0 give an
            // invert drop of 4.0 − 2.0 = 2.0; if an exception is swallowed, any drop not yet
            // computed stays 0.
            if (dIn.Count == 0 || dOut.Count == 0)
            {
                return new double[] { dIMaxDrop, dCMaxDrop, dOMaxDrop };
            }

            // Outer top
            dIMaxDrop = outOuterTop.Min() - dInOuterTop.Min();

            // Center
            dCMaxDrop = outCenter.Min() - dInCenter.Min();

            // Invert
            dOMaxDrop = dOut.Min() - dIn.Min();
        }
        catch { }

        return new double[] { dIMaxDrop, dCMaxDrop, dOMaxDrop };
    }

    #endregion GetStructureInfo

    #region GetPipeCollectionDetailsByNetworkObjectId

    /// <summary>
    /// Returns an empty list for an invalid id or an id that does not open as a Network; otherwise
    /// it returns one CvxPipe per valid pipe, sorted by name.
    /// </summary>
    internal static List<CvxPipe> GetPipeCollectionDetailsByNetworkObjectId(Transaction ts,
                                                                            Dictionary<string, string> partFamilyNameDictionary,
                                                                            LayoutStyle lStyle,
                                                                            ObjectId networkId)
    {
        List<CvxPipe> returnValues = new();

        if (!IsValidObjectId(networkId))
        {
            return returnValues;
        }

        using Civil.Network? myPipeNetwork = ts.GetObject(networkId, OpenMode.ForRead) as Civil.Network;
        if (null != myPipeNetwork)
        {
            // Passed by ref so GetPipeDetailsByPipeId can open the alignment once and reuse it for
            // later pipes; this method disposes it after the loop.
            Civil.Alignment? pipeNetworkAlignment = null;

            ObjectIdCollection outPipeIDs = myPipeNetwork.GetPipeIds();
            foreach (ObjectId pId in outPipeIDs)
            {
                if (IsValidObjectId(pId))
                {
                    using Civil.Pipe? myPipe = ts.GetObject(pId, OpenMode.ForRead) as Civil.Pipe;
                    if (null != myPipe)
                    {
                        CvxPipe cvxPipe = GetPipeDetailsByPipeId(ts, myPipe, partFamilyNameDictionary, lStyle, ref pipeNetworkAlignment);
                        returnValues.Add(cvxPipe);
                    }
                }
            }
            if (null != pipeNetworkAlignment)
            {
                pipeNetworkAlignment.Dispose();
            }
        }

        // The alphanumeric comparer orders names such as "Pipe 2" before "Pipe 10".
        returnValues.Sort(new CvxPipeNameAlphanumericComparer());

        return returnValues;
    }

    #endregion GetPipeCollectionDetailsByNetworkObjectId
}
