/*
 * Builds the rehab picture of one corridor station. The constructor samples the ground surface
 * across the assembly's width. CreateSubassemblyData and GenerateEdgePointsAndControlPoints then
 * fill a per-subassembly list, which every query method reads. Each entry's Lane must be set
 * before ResetRehabInfoLinks runs; that call builds the slope-adjusted links that
 * getDeltaElevationByOffset needs for level and mill depths. GetGeomModel turns the sampled ground
 * and the subassembly shapes into canvas items in m_geom_model, with offsets measured from the
 * baseline and shape elevations raised by the baseline elevation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using UnitAndFormatSetExtension = Autodesk.Civil.ApplicationServices.UnitAndFormatSetExtension;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    public class RehabInfoAtStation
    {
        private AeccRegionStationData _aeccStationdata;
        public AeccRegionStationData AeccStationdata { get { return _aeccStationdata; } }
        /// <summary>
        /// Filled only by CreateSubassemblyData; every query, count and drawing method below reads
        /// this list.
        /// </summary>
        List<RehabSubassemblyData> rehabSubassemblyDataList = new List<RehabSubassemblyData>();
        public AeccCanvasModel m_geom_model = new AeccCanvasModel();
        /// <summary>
        /// Ground section as (offset from baseline, absolute surface elevation) pairs, in the order
        /// the surface sampling returns them.
        /// </summary>
        public Autodesk.AutoCAD.Geometry.Point2dCollection surfacePoints = new Autodesk.AutoCAD.Geometry.Point2dCollection();

        public RehabInfoAtStation(AeccRegionStationData aeccStationdata)
        {
            this._aeccStationdata = aeccStationdata;
            // The surface is sampled once here, so later changes to the surface are not reflected
            // in surfacePoints.
            BuildSurfaceData(aeccStationdata, ref surfacePoints);
        }

        /// <summary>
        /// Fraction of the assembly's offset range added on each side when the ground is sampled,
        /// so the drawn ground extends past the assembly.
        /// </summary>
        private static double percentageSurfaceOutofAssembly = 0.2;
        private static float percentageTextWidth = 0.3f;
        private static float upperLeftPointPercentageTextHeight=1.2f;
        private static string OVERLAY = "Overlay";
        private static string DATUM = "Datum";
        private static System.Drawing.Color surfaceColor = System.Drawing.Color.Green;
        private static System.Drawing.Color assemblyColor = System.Drawing.Color.Red;
        private static System.Drawing.Color overlayColor = System.Drawing.Color.LightSkyBlue;
        private static System.Drawing.Color levelColor = System.Drawing.Color.Green;
        private static System.Drawing.Color levelFillColor = System.Drawing.Color.LightGreen;
        private static System.Drawing.Color millColor = System.Drawing.Color.Salmon;
        private static System.Drawing.Color millFillColor = System.Drawing.Color.LightSalmon;

        /// <summary>
        /// Both link finders pass the side through, so that when a subassembly has two matching
        /// links the one on the requested side is chosen.
        /// </summary>
        public static CalculatedLink GetOverlayLink(CalculatedLinkCollection linksOverlayCollection, bool leftSide)
        {
            return GetLinkByCode(linksOverlayCollection, leftSide, OVERLAY);
        }

        public static CalculatedLink GetDatumLink(CalculatedLinkCollection linksOverlayCollection, bool leftSide)
        {
            return GetLinkByCode(linksOverlayCollection, leftSide, DATUM);
        }

        /// <summary>
        /// Counts entries by their Lane's side, so every entry's Lane must be set before this is
        /// called.
        /// </summary>
        public int GetRehabLaneNumber(bool isLeft)
        {
            int laneNo;
            if (isLeft)
            {
                laneNo = rehabSubassemblyDataList.Count(p => p.Lane.LaneSide == LaneSideType.LeftSide);
            }
            else
            {
                laneNo = rehabSubassemblyDataList.Count(p => p.Lane.LaneSide == LaneSideType.RightSide);
            }

            return laneNo;
        }

        internal void ResetRehabInfoLinks()
        {
            foreach (RehabSubassemblyData rehabSubassemblyData in rehabSubassemblyDataList)
            {
                rehabSubassemblyData.RecalculateOverlayLinkByAcceptedCrossSlope();
            }
        }

        /// <summary>
        /// Returns true at the first entry whose overlay range contains the offset and that yields
        /// a level or mill depth. A null subAssemblyId matches every entry. The relative outputs
        /// are depths against the ground, or against the datum for the level part of a
        /// level-and-mill subassembly. The absolute outputs add the baseline elevation to the link
        /// elevation. When false is returned, all four outputs are null.
        /// </summary>
        public bool getDeltaElevationByOffset(ObjectId  subAssemblyId, double dOffset, out double? levelElevation,
            out double? millElevation, out double? absLevelElevation, out double? absMillElevation)
        {
            levelElevation = millElevation = absLevelElevation = absMillElevation = null;
            foreach (var item in rehabSubassemblyDataList)
            {
                if (subAssemblyId.IsNull || item.subassemblyId == subAssemblyId)
                {
                    if (item.OffsetInLink(dOffset))

                    {
                        double egSufaceEle;
                        try
                        {
                            // When the ground lookup throws, this entry is skipped and the next
                            // candidate is tried.
                            egSufaceEle = getEGElevation(dOffset);
                        }
                        catch (Exception)
                        {
                            // No ground at this offset (off the surface): no depth is given for it.
                            continue;
                        }
                        levelElevation = item.LevelElevation(dOffset, egSufaceEle, out absLevelElevation);
                        millElevation = item.MillElevation(dOffset, egSufaceEle, out absMillElevation);
                        // Nullable addition: a null absolute elevation stays null rather than
                        // becoming the baseline elevation.
                        absLevelElevation = absLevelElevation + AeccStationdata.BaselineElevation;
                        absMillElevation = absMillElevation + AeccStationdata.BaselineElevation;
                        if (levelElevation != null || millElevation != null)
                        {
                            return true;
                        }
                    }
                    
                }
            }

            return false;
        }

        /// <summary>
        /// Ground elevation at the offset, relative to the baseline elevation. If the lookup
        /// throws, the exception is passed on to the caller.
        /// </summary>
        public double getEGElevation(double dOffset)
        {
            double tempX = 0;
            double tempY = 0;
            double retValue=0;
            double baseLevel=0;
            try
            {
                AeccStationdata.BaselineAlignment.PointLocation(AeccStationdata.Station, dOffset, ref tempX,
                    ref tempY);
                
                retValue = AeccStationdata.TargetSurface.FindElevationAtXY(tempX, tempY);
                baseLevel = AeccStationdata.BaselineElevation;
            }
            catch (Exception e)
            {
                throw;
            }

            retValue -= baseLevel;
            return retValue;
        }

        /// <summary>
        /// Collects the edge points of all subassemblies. Only the first point of each
        /// offset-and-side pair is kept, and the result is sorted in the order EdgePoint defines.
        /// </summary>
        public List<EdgePoint> GetEdgePointsAtStation()
        {
            List<EdgePoint> tempList = new List<EdgePoint>();

            rehabSubassemblyDataList.ForEach(p =>
            {
                p.EdgePoints.ForEach(q =>
                {
                    tempList.Add(q);
                });
            });

            // An item survives only if the first index with its offset and side is its own index,
            // so later duplicates drop out while the original order is kept.
            List<EdgePoint> retList = tempList.Where((x, i) => tempList.FindIndex(z => z.Offset.EqualTo(x.Offset)&& z.Side == x.Side) == i).ToList();;

            retList.Sort();
            return retList;
        }

        /// <summary>
        /// Unlike edge points, control points are not de-duplicated, so two subassemblies that
        /// report the same control point both contribute.
        /// </summary>
        public List<HighLowPoint> GetControlPointsAtStation()
        {
            List<HighLowPoint> controlPoints = new List<HighLowPoint>();
            rehabSubassemblyDataList.ForEach(p =>
            {
                p.HighLowPoints.ForEach(q =>
                {
                    controlPoints.Add(q);
                });
            });
            controlPoints.Sort();
            return controlPoints;
        }

        /// <summary>
        /// Items are appended to m_geom_model, which is not cleared here, so each call adds another
        /// full set.
        /// </summary>
        public void GetGeomModel()
        {
            AeccCanvasModel geom_model = new AeccCanvasModel();
            
            // Consecutive sampled ground points become line segments; fewer than two samples
            // produce no ground line.
            for (int i = 0; i < surfacePoints.Count - 1; i++)
            {
                LineCanvasItem line = new LineCanvasItem(
                    (float)surfacePoints[i].X,
                    (float)surfacePoints[i].Y,
                    (float)surfacePoints[i + 1].X,
                    (float)surfacePoints[i + 1].Y);


                {
                    line.Icolor = surfaceColor;
                    geom_model.Add(line);
                }
            }

            m_geom_model.Add(geom_model);
            if (rehabSubassemblyDataList != null && rehabSubassemblyDataList.Count > 0)
            {
                foreach (RehabSubassemblyData rehabSubassemblyData in rehabSubassemblyDataList)
                {
                    foreach (RehabShapeData shape in rehabSubassemblyData.shapes)
                    {
                        System.Collections.ArrayList ptABuldges = new System.Collections.ArrayList();
                        foreach (SALink saLink in shape.saLinks)
                        {                          
                            // Each link contributes its start and end as a pair of points. Adding
                            // the baseline elevation lifts the shapes to the same absolute
                            // elevations as the sampled ground.
                            System.Drawing.PointF start = new System.Drawing.PointF((float)saLink.StartPoint.Offset, (float)(saLink.StartPoint.Elevation + AeccStationdata.BaselineElevation));
                            System.Drawing.PointF end = new System.Drawing.PointF((float)(saLink.EndPoint.Offset), (float)(saLink.EndPoint.Elevation + AeccStationdata.BaselineElevation));
                            ptABuldges.Add(start);
                            ptABuldges.Add(end);                           
                        }

                        // The shape's first corridor code, compared without case, picks the
                        // drawing: level and mill become filled hatches, overlay becomes a closed
                        // polyline labelled with the lane's cross slope, and any other code
                        // throws.
                        if (shape.codeName.ToLower() == "level")
                        {
                            HatchCanvasItem hatch = new HatchCanvasItem(ptABuldges);
                            hatch.Icolor = levelColor;
                            hatch.FillColor = levelFillColor;
                            m_geom_model.Add(hatch);
                        }
                        else if (shape.codeName.ToLower() == "mill")
                        {
                            HatchCanvasItem hatch = new HatchCanvasItem(ptABuldges);
                            hatch.Icolor = millColor;
                            hatch.FillColor = millFillColor;
                            m_geom_model.Add(hatch);
                        }
                        else if (shape.codeName.ToLower() == "overlay")
                        {
                            PolyCanvasItem polyItem = new PolyCanvasItem(ptABuldges, true);
                            polyItem.Icolor = overlayColor;
                            m_geom_model.Add(polyItem);
                            TextCanvasItem textItem = GetCrossSlopeGeomModel(polyItem, rehabSubassemblyData.CrossSlope);
                            m_geom_model.Add(textItem);
                        }
                        else
                        {
                            throw new Exception("Error corridor code name:" + shape.codeName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Text width is 30% of the polygon's bounding-box width and height is twice the width
        /// divided by the character count. The text is centred horizontally and placed above the
        /// box. Example: box width 10 and text "2.00%" give width 3 and height 1.2, with x at box X
        /// + 3.5 and y at box Y + box height + 1.44.
        /// </summary>
        private TextCanvasItem GetCrossSlopeGeomModel(PolyCanvasItem ploy, string textContent)
        {
            System.Drawing.RectangleF boundingBox = ploy.BoundingBox();
            float width = boundingBox.Width * percentageTextWidth;
            float heigh = width *2/ textContent.Length;
            return new TextCanvasItem(new Point2d(boundingBox.X + boundingBox.Width*(1-percentageTextWidth)/2,
                boundingBox.Y+boundingBox.Height+heigh*upperLeftPointPercentageTextHeight), 
                textContent, width,
                heigh
                );
                
        }


        /// <summary>
        /// The entry is added to the list before it is filled. Lane is not set here, and it must be
        /// assigned before GetRehabLaneNumber, CrossSlope or ResetRehabInfoLinks read it.
        /// </summary>
        public RehabSubassemblyData CreateSubassemblyData(AppliedSubassembly subassembly, SubAssemblyTypeEnum subAssemblyType, bool leftSide)
        {
            RehabSubassemblyData subAssemblyData = new RehabSubassemblyData(subAssemblyType);
            
            rehabSubassemblyDataList.Add(subAssemblyData);

            subAssemblyData.subassemblyId = subassembly.SubassemblyId;
            
            subAssemblyData.baselineHookedTo = subassembly.BaselineHookedTo;
            
            List<RehabShapeData> shapeDataList = new List<RehabShapeData>();
            subAssemblyData.shapes = shapeDataList;
            foreach (CalculatedShape shape in subassembly.Shapes)
            {
                CreateShapeData(shapeDataList, shape,leftSide);      
            }

            CalculatedLink overlay = GetOverlayLink(subassembly.Links, leftSide);

            if (overlay != null)
            {
                // The overlay's two ends define the offset range that OffsetInLink tests. Without
                // an overlay, MinOffset and MaxOffset stay at zero.
                subAssemblyData.OverlayLink = new SALink(overlay.CalculatedPoints[0], overlay.CalculatedPoints[1],
                    leftSide);
                subAssemblyData.MinOffset = Math.Min(overlay.CalculatedPoints[0].StationOffsetElevationToBaseline.Y,
                    overlay.CalculatedPoints[1].StationOffsetElevationToBaseline.Y);
                subAssemblyData.MaxOffset = Math.Max(overlay.CalculatedPoints[0].StationOffsetElevationToBaseline.Y,
                    overlay.CalculatedPoints[1].StationOffsetElevationToBaseline.Y);

            }
            else
            {
                subAssemblyData.OverlayLink = null;
            }

            CalculatedLink datum = GetDatumLink(subassembly.Links, leftSide);

            if (datum != null)
            {
                subAssemblyData.DatumLink = new SALink(datum.CalculatedPoints[0], datum.CalculatedPoints[1], leftSide);
             
            }
            else
            {
                subAssemblyData.DatumLink = null;
            }
            
            return subAssemblyData;
        }

        /// <summary>
        /// Both lists get a placeholder with a null offset when nothing is found, so every
        /// subassembly contributes at least one point of each kind.
        /// </summary>
        public void GenerateEdgePointsAndControlPoints(AppliedSubassembly subassembly, RehabSubassemblyData rehabSubassemblyData, ObjectId subAssemblyId, LaneSideType laneSide)
        {
            rehabSubassemblyData.EdgePoints = GetEdgePoints(subassembly,subAssemblyId, laneSide);
            rehabSubassemblyData.HighLowPoints = GetHighLowPoints(subassembly,subAssemblyId, laneSide);
        }

        private List<EdgePoint> GetEdgePoints(AppliedSubassembly subassembly, ObjectId subAssemblyId, LaneSideType laneSide)
        {
            List<EdgePoint> edgePointList = new List<EdgePoint>();
            // Only the first corridor code of each point is checked, so a Crown or EOV code in a
            // later position is ignored.
            foreach (CalculatedPoint point in subassembly.Points)
            {
                if (point.CorridorCodes.Count != 0)
                {
                    if (point.CorridorCodes[0] == "Crown")
                    {
                        EdgePoint edgePoint =
                            new EdgePoint(subAssemblyId, point.StationOffsetElevationToBaseline.Y, laneSide);
                        edgePointList.Add(edgePoint);
                    }
                    else if (point.CorridorCodes[0] == "EOV")
                    {
                        EdgePoint edgePoint =
                            new EdgePoint(subAssemblyId, point.StationOffsetElevationToBaseline.Y, laneSide);
                        edgePointList.Add(edgePoint);
                    }
                }
            }

            // After sorting, a left lane with three points drops the last one and a right lane
            // drops the first. Example: on the left, points A, B and C keep A and B. Any other
            // count is left unchanged.
            edgePointList.Sort();
            if (laneSide == LaneSideType.LeftSide && edgePointList.Count == 3)
            {
                edgePointList.RemoveAt(2);
            }
            else if (laneSide == LaneSideType.RightSide && edgePointList.Count == 3)
            {
                edgePointList.RemoveAt(0);
            }

            // With no crown or edge found, two null-offset points stand in for the lane's two
            // edges.
            if (edgePointList.Count == 0)
            {
                edgePointList.Add(new EdgePoint(subAssemblyId, default(double?), laneSide));
                edgePointList.Add(new EdgePoint(subAssemblyId, default(double?), laneSide));
            }

            return edgePointList;
        }

      

        private List<HighLowPoint> GetHighLowPoints(AppliedSubassembly subassembly, ObjectId subAssemblyId, LaneSideType laneSide)
        {
            List<HighLowPoint> highLowPointList = new List<HighLowPoint>();
            // A generic control-point index parameter applies to both sides, while the Left and
            // Right variants count only for the matching lane side.
            foreach (IAppliedSubassemblyParam param in subassembly.Parameters)
            {
                if (string.Compare(param.KeyName, "Control Point Index", StringComparison.Ordinal) == 0
                    || (string.Compare(param.KeyName, "Left Control Point Index", StringComparison.Ordinal) == 0&&laneSide==LaneSideType.LeftSide)
                    ||(string.Compare(param.KeyName, "Right Control Point Index", StringComparison.Ordinal) == 0&&laneSide==LaneSideType.RightSide 
                ) )
                {
                    int pointIndex = (int)param.ValueAsObject;
                    // A negative index means no control point; a non-negative index picks that
                    // point of the subassembly and uses its baseline offset.
                    if (pointIndex >= 0)
                    {
                        CalculatedPoint calculatedPoint = subassembly.Points[pointIndex];
                        HighLowPoint highLowPoint = new HighLowPoint(subAssemblyId,
                            calculatedPoint.StationOffsetElevationToBaseline.Y, laneSide);
                        highLowPointList.Add(highLowPoint);
                    }
                }
            }

            if (highLowPointList.Count == 0)
            {
                //the no highlow point is found
                highLowPointList.Add(new HighLowPoint(subAssemblyId, default(double?), laneSide));
            }

            return highLowPointList;
        }

        /// <summary>
        /// Each shape is named by its first corridor code, and each of its links becomes an SALink
        /// from the link's first two calculated points.
        /// </summary>
        private static void CreateShapeData(List<RehabShapeData> shapedataList, CalculatedShape shape, bool leftSdie)
        {
            List<SALink> saLinks = new List<SALink>();
            RehabShapeData shapeData = new RehabShapeData();
            shapedataList.Add(shapeData);
            shapeData.codeName = shape.CorridorCodes[0];
            shapeData.saLinks = saLinks;
            foreach (CalculatedLink calculatedLink in shape.CalculatedLinks)
            {
                SALink link = new SALink(calculatedLink.CalculatedPoints[0], calculatedLink.CalculatedPoints[1],
                    leftSdie);

                saLinks.Add(link);
            }
        }

        /// <summary>
        /// Candidates are links with exactly two points whose subassembly-relative offsets differ,
        /// so vertical links are skipped, and that carry the code. One candidate is returned as is,
        /// and zero or three or more give null. With two, the smaller of each link's baseline
        /// offsets is compared: the left side takes the lower one and the right side the higher
        /// one. Example: minimums of -7 and -3.5 give the first link for the left side and the
        /// second for the right side. When the two are equal, the second link is returned.
        /// </summary>
        private static CalculatedLink GetLinkByCode(CalculatedLinkCollection linksOverlayCollection, bool leftSide, string linkCode)
        {
            List<CalculatedLink> linkByCode = new List<CalculatedLink>();
            foreach (CalculatedLink calculatedItem in linksOverlayCollection)
            {
                if (calculatedItem.CalculatedPoints.Count != 2)
                {
                    continue;
                }
                if (!calculatedItem.CalculatedPoints[0].StationOffsetElevationToSubassembly.Y.EqualTo(
                    calculatedItem.CalculatedPoints[1].StationOffsetElevationToSubassembly.Y)
                    && calculatedItem.CorridorCodes.Contains(linkCode))
                {
                    linkByCode.Add(calculatedItem);
                }
            }

            if (linkByCode.Count == 1)
            {
                return linkByCode[0];
            }
            else if (linkByCode.Count == 2)
            {
                double testleft = Math.Min(linkByCode[0].CalculatedPoints[0].StationOffsetElevationToBaseline.Y,
                    linkByCode[0].CalculatedPoints[1].StationOffsetElevationToBaseline.Y);

                double testright = Math.Min(linkByCode[1].CalculatedPoints[0].StationOffsetElevationToBaseline.Y,
                    linkByCode[1].CalculatedPoints[1].StationOffsetElevationToBaseline.Y);
                if (leftSide && testright.GreaterThan(testleft) || !leftSide && testleft.GreaterThan(testright))
                {
                    return linkByCode[0];
                }

                return linkByCode[1];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The insertion index is the number of links whose start offset is strictly less than the
        /// new link's, so the new link goes before any link with an equal start. Example: starts 1,
        /// 3 and 5 with a new start of 3 insert at index 1.
        /// </summary>
        private void InsertByOrder(SALink link, List<SALink> links)
        {
            if (links.Count == 0)
            {
                links.Add(link);
                return;
            }
            int linkCount = links.Count;
            int insertAtIndex = 0;
            for (int i = 0; i < linkCount; i++)
            {
                SALink sALink = links[i];
                if (link.StartPoint.Offset.GreaterThan(sALink.StartPoint.Offset))
                {
                    insertAtIndex++;
                }
            }

            links.Insert(insertAtIndex, link);
        }

        private static void BuildSurfaceData(AeccRegionStationData stationData, ref Point2dCollection surfacePoints)
        {
            surfacePoints.Clear();
            AppliedSubassemblyCollection subassemblies = stationData.AppliedSubassemblies;
            // Both limits start at zero, so the sampled range always includes the baseline itself.
            double minOffset = 0d;
            double maxOffset = 0d;
            for (int i = 0; i < subassemblies.Count; i++)
            {
                foreach (CalculatedPoint calculatedpoint in subassemblies[i].Points)
                {

                    Point3d point = calculatedpoint.StationOffsetElevationToBaseline;
                    if (minOffset > point.Y)
                    {
                        minOffset = point.Y;
                    }
                    if (maxOffset < point.Y)
                    {
                        maxOffset = point.Y;
                    }

                }
            }
            
            Autodesk.Civil.DatabaseServices.Surface surface = stationData.TargetSurface;
            Alignment alignment = stationData.BaselineAlignment;
            double station = stationData.Station;
            double tempX = 0d;
            double tempY = 0d;
            // The range is widened by 20% of its width on each side. Example: offsets from -6 to 4
            // give a width of 10, so sampling runs from -8 to 6.
            double delta = (maxOffset - minOffset) * percentageSurfaceOutofAssembly;
            minOffset -= delta; 
            maxOffset += delta;

            // Plan positions of both ends are computed even when there is no surface. In that case
            // surfacePoints simply stays empty.
            alignment.PointLocation(station, minOffset, ref tempX, ref tempY);

            Point3d leftEnd = new Point3d(tempX, tempY, 0d);

            alignment.PointLocation(station, maxOffset, ref tempX, ref tempY);

            Point3d rightEnd = new Point3d(tempX, tempY, 0d);
            if (surface != null)
            {
                // Samples lie along the straight plan line between the two ends. Each sample is
                // projected back onto the alignment to get its offset, and only the offset and
                // elevation are kept.
                var triangles = surface.SampleElevations(leftEnd, rightEnd);
                for (int i = 0; i < triangles.Count; i++)
                {
                    Point3d point = triangles[i];
                    
                    double objOffset = 0d, sta = 0d;
                    alignment.StationOffset(point.X, point.Y, ref sta, ref objOffset);
                    surfacePoints.Add(new Point2d(objOffset, point.Z));
                }
            }
        }
    }


}
