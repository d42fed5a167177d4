/*
 * Turns a list of extracted corridor elements into Vesper scene data. Four generator methods each
 * walk the corridors, append shapes or meshes to the caller's VesperData, tag each item with Civil
 * 3D identifiers (corridor handle, name, layer, baseline and region indexes, stations) and return
 * how many items they added. Baselines and offset baselines come from shapes built by the baseline
 * objects themselves, while feature lines and meshes come from corridor strips. The strips are
 * built lazily by whichever of VesperGenFeaturelines or VesperGenCorridorMeshes runs first on a
 * corridor, and later calls reuse them. Every generator applies the ProcessDynamicOffset X and Y
 * from the export parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lanvitec.Math.Core;
using Autodesk.CVE.Data.Civil;
using Autodesk.CVE.Data.Vesper;

namespace Autodesk.Civil.CivilView
{
    public class Dex3ExportContainer
    {
        /// <summary>
        /// Exported elements in extraction order; the generator methods cast each entry to
        /// Dex3ExportCorridor and read its baselines and strips.
        /// </summary>
        readonly List<Dex3ExportElement> elements = new List<Dex3ExportElement>();

        public List<Dex3ExportElement> Elements => elements;

        readonly Hashtable gapAssemblyNames = new Hashtable();

        public Hashtable GapAssemblyNames => gapAssemblyNames;

        readonly Hashtable fingerprintedBaseBaselines = new Hashtable();

        public Hashtable FingerprintedBaseBaselines => fingerprintedBaseBaselines;

        readonly Hashtable uniqueBaseBaselines = new Hashtable();

        public Hashtable UniqueBaseBaselines => uniqueBaseBaselines;

        /// <summary>
        /// Adds one shape per corridor baseline, named "&lt;corridor&gt;,BL&lt;index&gt;", e.g.
        /// "Road1,BL0" for the first baseline of corridor Road1. A baseline whose VesperGenShape
        /// returns null is skipped and not counted, so the result can be smaller than the total
        /// baseline count.
        /// </summary>
        public int VesperGenBaselines(VesperData vData, string topCode, ExportParameters parameters)
        {
            int numGen = 0;
            for (int ix = 0; ix < elements.Count; ix++)
            {
                Dex3ExportCorridor corridor = elements[ix] as Dex3ExportCorridor;
                for (int bl = 0; bl < corridor.BaseLines.Count; bl++)
                {
                    Dex3ExportBaseLine baseLine = corridor.BaseLines[bl];
                    VesperShape shape = baseLine.VesperGenShape(parameters.ProcessDynamicOffset.X, parameters.ProcessDynamicOffset.Y, corridor.Name + ",BL" + bl.ToString());
                    if (shape != null)
                    {
                        // The tag marks this as a main baseline: kind 0, the baseline index, -1
                        // for both the offset-baseline and region indexes, and the region count
                        // that matches the region children added below. The top code fills two of
                        // the tag's slots.
                        VesperTagCivil3DCorridorBaseLine tag = new VesperTagCivil3DCorridorBaseLine(shape.TotalKnotCount, 0, bl, -1, -1, baseLine.UniqueId, baseLine.Name, baseLine.Description, baseLine.AlignmentName, baseLine.ProfileName, corridor.Handle, corridor.Name, corridor.LayerName, topCode, topCode, baseLine.Regions.Count, baseLine.StartStation, baseLine.EndStation);

                        // Regions
                        for (int r = 0; r < baseLine.Regions.Count; r++)
                        {
                            // One child per region, in region order, carrying the number of
                            // applied assemblies and the region's name, description, assembly name
                            // and station range.
                            tag.AddElement(new VesperTagCivil3DCorridorRegion(r, baseLine.Regions[r].AppliedAssemblies.AppliedAssemblies.Count, baseLine.Regions[r].Name, baseLine.Regions[r].Description, baseLine.Regions[r].Assembly.Name, baseLine.Regions[r].StartStation, baseLine.Regions[r].EndStation));
                        }

                        // Attach the tag and add it to the shape element.
                        shape.AddElement(tag);
                        // The shape is added to the output only after its tag is attached.
                        vData.Elements.Add(shape);
                        numGen++;
                    }
                }
            }
            return numGen;
        }

        /// <summary>
        /// Walks every corridor, baseline and region and exports the region's base baselines whose
        /// element type is C3DOffsetBaseLine; entries of any other type, such as hardcoded offset
        /// baselines, are left out. Shapes are named "&lt;corridor&gt;,OBL&lt;index&gt;", using the
        /// index inside that region's list, and null shapes are skipped and not counted.
        /// </summary>
        public int VesperGenOffsetBaselines(VesperData vData, string topCode, ExportParameters parameters)
        {
            int numGen = 0;
            for (int ix = 0; ix < elements.Count; ix++)
            {
                Dex3ExportCorridor corridor = elements[ix] as Dex3ExportCorridor;
                for (int bl = 0; bl < corridor.BaseLines.Count; bl++)
                {
                    for (int r = 0; r < corridor.BaseLines[bl].Regions.Count; r++)
                    {
                        for (int ob = 0; ob < corridor.BaseLines[bl].Regions[r].OffsetBaselines.BaseBaseLines.Count; ob++)
                        {
                            // The type check guards the cast on the next line, since the list can
                            // hold other baseline kinds.
                            if (corridor.BaseLines[bl].Regions[r].OffsetBaselines.BaseBaseLines[ob].ElementType == Dex3ExportElementType.C3DOffsetBaseLine)
                            {
                                Dex3ExportOffsetBaseLine db = corridor.BaseLines[bl].Regions[r].OffsetBaselines.BaseBaseLines[ob] as Dex3ExportOffsetBaseLine;
                                VesperShape shape = db.VesperGenShape(parameters.ProcessDynamicOffset.X, parameters.ProcessDynamicOffset.Y, corridor.Name + ",OBL" + ob.ToString());
                                if (shape != null)
                                {
                                    // Kind 1 marks an offset baseline. The tag records the
                                    // baseline, offset-baseline and region indexes, and a region
                                    // count of 0 because no region children are attached.
                                    VesperTagCivil3DCorridorBaseLine tag = new VesperTagCivil3DCorridorBaseLine(shape.TotalKnotCount, 1, bl, ob, r, db.UniqueId, db.Name, db.Description, db.AlignmentName, db.ProfileName, corridor.Handle, corridor.Name, corridor.LayerName, topCode, topCode, 0, db.StartStation, db.EndStation);

                                    // Attach the tag and add it to the shape element.
                                    shape.AddElement(tag);
                                    vData.Elements.Add(shape);
                                    numGen++;
                                }
                            }
                        }
                    }
                }
            }
            return numGen;
        }

        /// <summary>
        /// Builds one shape per feature-line group of each corridor strip, holding one spline per
        /// unbroken run of points. Shapes are named
        /// "&lt;corridor&gt;,FL,ST&lt;strip&gt;,G&lt;group&gt;,&lt;point code&gt;", and a group
        /// that yields no spline is dropped and not counted.
        /// </summary>
        public int VesperGenFeaturelines(VesperData vData, string topCode, ExportParameters parameters)
        {
            int numGen = 0;
            for (int ix = 0; ix < elements.Count; ix++)
            {
                Dex3ExportCorridor corridor = elements[ix] as Dex3ExportCorridor;

                // Strips are generated only when the corridor has none, using this call's top code
                // and the parameters' materials. If VesperGenCorridorMeshes already built them,
                // they are reused as they are, whatever top code is passed here.
                if (corridor.Strips.Count == 0)
                {
                    corridor.GenerateStrips(topCode, parameters.Materials);
                }

                for (int s = 0; s < corridor.Strips.Count; s++)
                {
                    for (int fg = 0; fg < corridor.Strips[s].RawFeatureLineGroups.Count; fg++)
                    {
                        VesperShape shape = new VesperShape();
                        shape.Name = corridor.Name + ",FL,ST" + s.ToString() + ",G" + fg.ToString() + "," + corridor.Strips[s].RawFeatureLineGroups[fg].PointCode;

                        for (int rfl = 0; rfl < corridor.Strips[s].RawFeatureLineGroups[fg].RawFeatureLines.Count; rfl++)
                        {
                            // Lines that carry a DuplicateReference are skipped, and lines with
                            // fewer than two points cannot form a spline.
                            if (corridor.Strips[s].RawFeatureLineGroups[fg].RawFeatureLines[rfl].DuplicateReference == null && corridor.Strips[s].RawFeatureLineGroups[fg].RawFeatureLines[rfl].Points.Count > 1)
                            {
                                VesperSpline spline = new VesperSpline(false);

                                for (int pt = 0; pt < corridor.Strips[s].RawFeatureLineGroups[fg].RawFeatureLines[rfl].Points.Count; pt++)
                                {
                                    Dex3RawFeatureLinePoint ptx = corridor.Strips[s].RawFeatureLineGroups[fg].RawFeatureLines[rfl].Points[pt];

                                    // A gap point ends the current run. The run is kept only if it
                                    // has at least two knots, and then a new spline starts. For
                                    // points P0, P1, gap, P2, P3, P4 this gives splines of 2 and 3
                                    // knots; for P0, gap, P1, P2 the one-knot run is dropped and
                                    // only one spline is added.
                                    if (ptx.IsGap)
                                    {
                                        if (spline.Knots.Count > 1)
                                        {
                                            shape.Splines.Add(spline);
                                        }
                                        spline = new VesperSpline(false);
                                    }
                                    else
                                    {
                                        // Knots take the baseline XYZ of the calculated point,
                                        // with the dynamic X and Y offset handed to the knot
                                        // constructor.
                                        spline.Knots.Add(new VesperSplineKnot(new Vec3D(ptx.Point.BaselineXYZ[0], ptx.Point.BaselineXYZ[1], ptx.Point.BaselineXYZ[2]), parameters.ProcessDynamicOffset.X, parameters.ProcessDynamicOffset.Y));
                                    }
                                }

                                // Flushes the last run after the loop, under the same two-knot
                                // minimum.
                                if (spline.Knots.Count > 1)
                                {
                                    shape.Splines.Add(spline);
                                }
                            }
                        }

                        if (shape.Splines.Count > 0)
                        {
                            // Encodes the kind of baseline the strip was built on: 0 for a
                            // baseline, 1 for an offset baseline, 2 for a hardcoded offset
                            // baseline, and -1 for any other type.
                            int typeBase = -1;
                            switch (corridor.Strips[s].BaseLine.ElementType)
                            {
                                case Dex3ExportElementType.C3DBaseLine:
                                    typeBase = 0;
                                    break;
                                case Dex3ExportElementType.C3DOffsetBaseLine:
                                    typeBase = 1;
                                    break;
                                case Dex3ExportElementType.C3DHardcodedOffsetBaseLine:
                                    typeBase = 2;
                                    break;
                            }
                            // The assembly name is looked up through the corridor's baseline and
                            // region lists using the strip's indexes, while the stations come from
                            // the strip's own Region.
                            VesperTagCivil3DCorridorFeatureLine tag = new VesperTagCivil3DCorridorFeatureLine(shape.TotalKnotCount, corridor.Strips[s].RawFeatureLineGroups[fg].PointCode, typeBase, corridor.Strips[s].BaseLineIndex, corridor.Strips[s].OffsetBaseLineIndex, corridor.Strips[s].RegionIndex, corridor.BaseLines[corridor.Strips[s].BaseLineIndex].Regions[corridor.Strips[s].RegionIndex].Assembly.Name, corridor.Handle, corridor.Name, corridor.LayerName, topCode, topCode, corridor.Strips[s].Region.StartStation, corridor.Strips[s].Region.EndStation);
                            shape.AddElement(tag);
                            vData.Elements.Add(shape);
                            numGen++;
                        }
                    }
                }
            }
            return numGen;
        }

        /// <summary>
        /// Builds one triangle mesh per corridor strip that has link-strip faces, named
        /// "&lt;corridor&gt;,ST&lt;strip&gt;", and returns how many meshes were added. Each quad
        /// becomes two triangles, and the face status and face data lists get one entry per
        /// triangle, so they stay index-aligned with mesh.Faces.
        /// </summary>
        public int VesperGenCorridorMeshes(VesperData vData, string topCode, ExportParameters parameters)
        {
            int numGen = 0;
            for (int ix = 0; ix < elements.Count; ix++)
            {
                Dex3ExportCorridor corridor = elements[ix] as Dex3ExportCorridor;

                // Same lazy strip generation as in VesperGenFeaturelines; whichever method runs
                // first on a corridor fixes the strips both use.
                if (corridor.Strips.Count == 0)
                {
                    corridor.GenerateStrips(topCode, parameters.Materials);
                }

                for (int s = 0; s < corridor.Strips.Count; s++)
                {
                    Dex3ExportCorridorStrip strip = corridor.Strips[s];

                    if (strip.GetTotalLinkStripFaceCount() != 0)
                    {
                        VesperTriangleMesh mesh = new VesperTriangleMesh();
                        mesh.Name = corridor.Name + ",ST" + s.ToString();

                        // Step 1 - Extract vertex and texture vertex data
                        IList<Dex3ExportCalculatedPoint> vertices = strip.MeshPoints;
                        for (int p = 0; p < vertices.Count; p++)
                        {
                            // Vertices get the dynamic X and Y offset added here, while Z is kept
                            // as extracted. Their order follows MeshPoints, which the faces' point
                            // indexes refer to.
                            mesh.Vertices.Add(new Vec3D(vertices[p].BaselineXYZ[0] + parameters.ProcessDynamicOffset.X, vertices[p].BaselineXYZ[1] + parameters.ProcessDynamicOffset.Y, vertices[p].BaselineXYZ[2]));
                        }
                        IList<Vec2D> tvertices = strip.MapPoints;
                        for (int p = 0; p < tvertices.Count; p++)
                        {
                            // Map points are 2D, so each texture vertex is stored with a zero
                            // third component; the faces' map indexes refer to this order.
                            mesh.TextureVertices.Add(new Vec3D(tvertices[p].X, tvertices[p].Y, 0d));
                        }

                        // Step 2 - Extract face data and generate the face tags
                        // Create and populate our tag children.
                        VesperTagCivil3DCorridorSurfaceFaceData faceData = new VesperTagCivil3DCorridorSurfaceFaceData();
                        VesperTagCivil3DCorridorSurfaceFaceStatus faceStatus = new VesperTagCivil3DCorridorSurfaceFaceStatus();

                        // Link faces are quads A, B, C, D, split along the A to C diagonal into
                        // triangles A-B-C and C-D-A. This is why every list below gets two entries
                        // per face.
                        for (int lg = 0; lg < strip.LinkGroups.Count; lg++)
                        {
                            for (int ls = 0; ls < strip.LinkGroups[lg].Strips.Count; ls++)
                            {
                                for (int f = 0; f < strip.LinkGroups[lg].Strips[ls].Faces.Count; f++)
                                {
                                    Dex3RawLinkFace face = strip.LinkGroups[lg].Strips[ls].Faces[f];

                                    // Status is -1 for both triangles when the face's first link
                                    // is overshadowed, otherwise 1.
                                    if (face.Link1.IsOvershadowed)
                                    {
                                        faceStatus.Status.Add(-1);
                                        faceStatus.Status.Add(-1);
                                    }
                                    else
                                    {
                                        faceStatus.Status.Add(1);
                                        faceStatus.Status.Add(1);
                                    }

                                    // The face data keeps the signed material id, while the mesh
                                    // faces get its absolute value. An id of -3 is stored as -3
                                    // twice in AppliedMaterialId and as 3 on both triangles.
                                    int mid = face.Link1.MaterialId;
                                    faceData.AppliedMaterialId.Add(mid);
                                    faceData.AppliedMaterialId.Add(mid);
                                    mid = System.Math.Abs(mid);
                                    faceData.LinkCodes.Add(face.Link1.GetCodesAsDelimitedString());
                                    faceData.LinkCodes.Add(face.Link1.GetCodesAsDelimitedString());
                                    faceData.Station.Add(face.Station);
                                    faceData.Station.Add(face.Station);
                                    faceData.SubAssemblyName.Add(face.SubAssemblyName);
                                    faceData.SubAssemblyName.Add(face.SubAssemblyName);
                                    faceData.SubAssemblyClassName.Add(face.SubAssemblyClassName);
                                    faceData.SubAssemblyClassName.Add(face.SubAssemblyClassName);
                                    faceData.IsSpanMapped.Add(face.IsSpanMapped);
                                    faceData.IsSpanMapped.Add(face.IsSpanMapped);
                                    // Tiling is the one list that takes the first triangle's
                                    // values from Link1 and the second's from Link2; the other
                                    // lists repeat the same value for both.
                                    faceData.Tiling.Add(new Vec2D(face.Link1.UTile, face.Link1.VTile));
                                    faceData.Tiling.Add(new Vec2D(face.Link2.UTile, face.Link2.VTile));

                                    mesh.Faces.Add(new VesperTriangleFace(face.PointIndexA, face.PointIndexB, face.PointIndexC, mid));
                                    mesh.Faces.Add(new VesperTriangleFace(face.PointIndexC, face.PointIndexD, face.PointIndexA, mid));
                                    mesh.TextureFaces.Add(new VesperTextureFace(face.MapIndexA, face.MapIndexB, face.MapIndexC));
                                    mesh.TextureFaces.Add(new VesperTextureFace(face.MapIndexC, face.MapIndexD, face.MapIndexA));
                                }
                            }
                        }

                        // Filler faces can be triangles or quads, so each list gets one entry for
                        // a triangle and two for a quad, keeping the lists aligned with
                        // mesh.Faces.
                        for (int f = 0; f < strip.FillerFaces.Count; f++)
                        {
                            Dex3RawLinkFace face = strip.FillerFaces[f];
                            // The status code is 2 for a quad and 3 for a triangle, plus 2 for a
                            // region fill face, negated when Link1 is overshadowed. A region-fill
                            // triangle under an overshadowed link gives 3 + 2 = 5, stored as -5; a
                            // plain visible quad stores 2 for each of its two triangles.
                            int istri = 2;
                            if (face.IsTriangle)
                            {
                                istri = 3;
                            }

                            if (face.IsRegionFillFace)
                            {
                                istri += 2;
                            }

                            if (face.Link1.IsOvershadowed)
                            {
                                istri = -istri;
                            }

                            faceStatus.Status.Add(istri);
                            if (!face.IsTriangle)
                            {
                                faceStatus.Status.Add(istri);
                            }

                            int mid = face.Link1.MaterialId;
                            faceData.AppliedMaterialId.Add(mid);
                            if (!face.IsTriangle)
                            {
                                faceData.AppliedMaterialId.Add(mid);
                            }

                            // As with the link faces, the face data keeps the signed id and the
                            // triangles use its absolute value.
                            mid = System.Math.Abs(mid);
                            faceData.LinkCodes.Add(face.Link1.GetCodesAsDelimitedString());
                            if (!face.IsTriangle)
                            {
                                // For a filler quad the second entry takes Link2's codes.
                                faceData.LinkCodes.Add(face.Link2.GetCodesAsDelimitedString());
                            }

                            faceData.Station.Add(face.Station);
                            if (!face.IsTriangle)
                            {
                                faceData.Station.Add(face.Station);
                            }

                            faceData.SubAssemblyName.Add(face.SubAssemblyName);
                            if (!face.IsTriangle)
                            {
                                faceData.SubAssemblyName.Add(face.SubAssemblyName);
                            }

                            faceData.SubAssemblyClassName.Add(face.SubAssemblyClassName);
                            if (!face.IsTriangle)
                            {
                                faceData.SubAssemblyClassName.Add(face.SubAssemblyClassName);
                            }

                            faceData.IsSpanMapped.Add(face.IsSpanMapped);
                            if (!face.IsTriangle)
                            {
                                faceData.IsSpanMapped.Add(face.IsSpanMapped);
                            }

                            faceData.Tiling.Add(new Vec2D(face.Link1.UTile, face.Link1.VTile));
                            if (!face.IsTriangle)
                            {
                                faceData.Tiling.Add(new Vec2D(face.Link2.UTile, face.Link2.VTile));
                            }

                            mesh.Faces.Add(new VesperTriangleFace(face.PointIndexA, face.PointIndexB, face.PointIndexC, mid));
                            mesh.TextureFaces.Add(new VesperTextureFace(face.MapIndexA, face.MapIndexB, face.MapIndexC));
                            if (!face.IsTriangle)
                            {
                                mesh.Faces.Add(new VesperTriangleFace(face.PointIndexC, face.PointIndexD, face.PointIndexA, mid));
                                mesh.TextureFaces.Add(new VesperTextureFace(face.MapIndexC, face.MapIndexD, face.MapIndexA));
                            }
                        }

                        // Same baseline-kind code as for feature lines: 0 baseline, 1 offset
                        // baseline, 2 hardcoded offset baseline, -1 otherwise.
                        int typeBase = -1;
                        switch (strip.BaseLine.ElementType)
                        {
                            case Dex3ExportElementType.C3DBaseLine:
                                typeBase = 0;
                                break;
                            case Dex3ExportElementType.C3DOffsetBaseLine:
                                typeBase = 1;
                                break;
                            case Dex3ExportElementType.C3DHardcodedOffsetBaseLine:
                                typeBase = 2;
                                break;
                        }
                        // The surface tag records the strip's station count, the corridor's strip
                        // count, and the region, baseline and offset-baseline indexes, together
                        // with the baseline's id, alignment, profile and the region's station
                        // range.
                        VesperTagCivil3DCorridorSurface tagsur = new VesperTagCivil3DCorridorSurface(strip.Stations.Count, corridor.Strips.Count, strip.RegionIndex, typeBase, strip.BaseLineIndex, strip.OffsetBaseLineIndex, strip.BaseLine.UniqueId, corridor.Handle, corridor.Name, corridor.Description, strip.BaseLine.AlignmentName, strip.BaseLine.ProfileName, corridor.LayerName, topCode, strip.Region.Assembly.Name, strip.Region.StartStation, strip.Region.EndStation);
                        // Tags are attached in a fixed order: the surface tag, the strip's SoeTag
                        // and PointCodesTag, then face status and face data.
                        mesh.Elements.Add(tagsur);
                        mesh.Elements.Add(strip.SoeTag);
                        mesh.Elements.Add(strip.PointCodesTag);
                        mesh.Elements.Add(faceStatus);
                        mesh.Elements.Add(faceData);
                        vData.Elements.Add(mesh);
                        numGen++;
                    }
                }
            }
            return numGen;
        }
    }
}
