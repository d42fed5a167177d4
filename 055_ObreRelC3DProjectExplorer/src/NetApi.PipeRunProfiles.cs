/*
 * Builds the 2D long-section data for a run of pipe network parts: station/elevation outlines for
 * pipes and sump manholes, a reference-surface profile with an allowed cover band per pipe, and a
 * profile on a second surface. The three profile methods walk the same ordered part id list. Each
 * advances a running station only by each pipe's Length2DCenterToCenter. Each asks
 * DecidePipeDirectionOnPipeRun, given the preceding part id, which pipe end lies on the left, so
 * all results share one horizontal axis. The remaining methods read parts lists, part data field
 * value lists and style collections into name, index or id pairs for display.
 */
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
	internal static partial class NetApi
	{
        /// <summary>
        /// Fills one outline list per part id. Pipes get four two-point lines, sump manholes get
        /// three point lists, and other structures get an empty list. The station resets to zero
        /// and, through ref, hands the run's total pipe length back to the caller. Each id may
        /// appear only once in myParts, because a second Dictionary.Add with the same key throws.
        /// </summary>
        private static void getPipeNetworkProfileForPipeRun(Transaction ts, List<ObjectId> myParts, ref double myCurrentDistanceAlongNetworkPath, ref Dictionary<ObjectId, List<Point2d[]>> pipeOutlines, ref Dictionary<ObjectId, List<Point2d[]>> structureOutlines)
        {
            // Structures sit at the station reached by the pipes before them, so a structure at
            // the head of the list is drawn at station zero.
            myCurrentDistanceAlongNetworkPath = 0;

            for (int i = 0; i < myParts.Count; i++)
            {
                ObjectId profileObjId = myParts[i];

                // Ids that fail IsValidObjectId are skipped without moving the station.
                if (IsValidObjectId(profileObjId))
                {
                    // Each id is tried first as Structure and then as Pipe; the as-cast yields
                    // null for the other type, so only one of the two blocks draws anything.
                    using (Structure structure = ts.GetObject(profileObjId, OpenMode.ForRead) as Structure)
                    {
                        if (structure != null)
                        {
                            // Jetzt sichergestellt, dass es ein Bauwerk ist
                            List<Point2d[]> outlines = new List<Point2d[]>();
                            // Only sump manholes get a drawn shape. Any other structure is still
                            // registered with an empty list, so every structure id gets a key.
                            if (structure.PartType != PartType.SumpManhole)
                            {
                                structureOutlines.Add(profileObjId, outlines);
                                // Skips the Pipe attempt for this id; the station stays unchanged
                                // because only pipes advance it.
                                continue;
                            }
                        
                            // Werte zum Aufbau des Profiles holen
                            double mhDeckelOben = structure.RimElevation.Value;
                            // Elevations stack downward from the rim. Example: rim 100,
                            // FrameHeight 0.2, ConeHeight 0.6, sump 97, FloorThickness 0.3 give
                            // frame bottom 99.8, cone bottom 99.2 and floor underside 96.7.
                            double mhDeckelUnten = structure.RimElevation.Value - structure.FrameHeight;
                            double mhKonusUnten = structure.RimElevation.Value - structure.FrameHeight - structure.ConeHeight;
                            double mhSchachtkesselOben = structure.SumpElevation.Value;
                            double mhSchachtkesselUnten = structure.SumpElevation.Value - structure.FloorThickness;

                            // Horizontal edges are centred on the current station. Example:
                            // station 10, FrameDiameter 0.6, WallThickness 0.1 give frame opening
                            // 9.7 to 10.3 and frame outside 9.6 to 10.4.
                            double stahlDeckelInnenLinks = myCurrentDistanceAlongNetworkPath - structure.FrameDiameter / 2.0;
                            double stahlDeckelInnenRechts = myCurrentDistanceAlongNetworkPath + structure.FrameDiameter / 2.0;
                            double stahlDeckelAussenLinks = myCurrentDistanceAlongNetworkPath - (structure.FrameDiameter / 2.0 + structure.WallThickness);
                            double stahlDeckelAussenRechts = myCurrentDistanceAlongNetworkPath + (structure.FrameDiameter / 2.0 + structure.WallThickness);

                            double schachtInnenLinks = myCurrentDistanceAlongNetworkPath;
                            // Chamber edges use half of InnerDiameterOrWidth, and the pair below
                            // adds WallThickness on top. With width 1.0 and wall 0.1 at station 10
                            // this gives 9.5/10.5 and 9.4/10.6.
                            double schachtKessellinks = myCurrentDistanceAlongNetworkPath - structure.InnerDiameterOrWidth.Value * 0.50;
                            double schachtKessellrechts = myCurrentDistanceAlongNetworkPath + structure.InnerDiameterOrWidth.Value * 0.50;
                            double schachtkesselInnenLinks = myCurrentDistanceAlongNetworkPath - (structure.InnerDiameterOrWidth.Value * 0.50 + structure.WallThickness);
                            double schachtkesselInnenRechts = myCurrentDistanceAlongNetworkPath + (structure.InnerDiameterOrWidth.Value * 0.50 + structure.WallThickness);

                            // Frame cross-section, traced left to right: down the outer left side
                            // to the frame bottom, back up, across the opening at rim level
                            // through the station centre, then down and up the right side.
                            Point2d[] deckelAussenBereich = { new(stahlDeckelAussenLinks, mhDeckelOben),
                                                             new(stahlDeckelAussenLinks, mhDeckelUnten),
                                                             new(stahlDeckelInnenLinks, mhDeckelUnten),
                                                             new(stahlDeckelInnenLinks, mhDeckelOben),
                                                             new(schachtInnenLinks, mhDeckelOben),
                                                             new(stahlDeckelInnenRechts, mhDeckelOben),
                                                             new(stahlDeckelInnenRechts, mhDeckelUnten),
                                                             new(stahlDeckelAussenRechts, mhDeckelUnten),
                                                             new(stahlDeckelAussenRechts, mhDeckelOben)
                                                    };
                            outlines.Add(deckelAussenBereich);

                            // Outer body shape: from the frame's bottom corners it slopes out to
                            // the widened chamber edge at cone bottom. It then drops to the floor
                            // underside, crosses, and mirrors the path back up on the right.
                            Point2d[] konusAussenBereich = { new(stahlDeckelInnenLinks, mhDeckelUnten),
                                                             new(stahlDeckelAussenLinks, mhDeckelUnten),
                                                             new(schachtkesselInnenLinks, mhKonusUnten),
                                                             new(schachtkesselInnenLinks, mhSchachtkesselUnten),
                                                             new(schachtkesselInnenRechts, mhSchachtkesselUnten),
                                                             new(schachtkesselInnenRechts, mhKonusUnten),
                                                             new(stahlDeckelAussenRechts, mhDeckelUnten),
                                                             new(stahlDeckelInnenRechts, mhDeckelUnten)
                                                    };
                            outlines.Add(konusAussenBereich);

                            // Inner shape: from the bottom edge of the frame opening it slopes to
                            // the chamber edge at cone bottom. It runs down to the sump elevation,
                            // crosses, and returns up on the right; six points in all.
                            Point2d[] schachtKessenAussenBereich = { new(stahlDeckelInnenLinks, mhDeckelUnten),
                                                                     new(schachtKessellinks, mhKonusUnten),
                                                                     new(schachtKessellinks, mhSchachtkesselOben),
                                                                     new(schachtKessellrechts, mhSchachtkesselOben),
                                                                     new(schachtKessellrechts, mhKonusUnten),
                                                                     new(stahlDeckelInnenRechts, mhDeckelUnten),
                                                };
                            outlines.Add(schachtKessenAussenBereich);

                            // The three lists are stored in the order frame, body, inner shape.
                            structureOutlines.Add(profileObjId, outlines);
                        }
                    }

                    using (Pipe pipe = ts.GetObject(profileObjId, OpenMode.ForRead) as Pipe)
                    {
                        if (pipe != null)
                        {
                            // Nur wenn die vorherige Haltung, die die gleiche Richtung hat wie diese Haltung, die aktuelle Distanz berücksichtigt werden.
                            // Taucht diese Haltung zb. innerhalb des Pipelines öfter auf, also Knotenpunkt, so wird immer von der gleichen Richtung ausgegangen.
                            ObjectId prevPipeId = myParts[i - 1];

                            // Collects up to four lines for this pipe; they are stored under the
                            // pipe id after the loop.
                            List<Point2d[]> pipeOutlinesOnPipeRun = new();

                            // Half heights: dia reaches the inner wall and ada the outer wall.
                            // Offsets run outer top, inner top, inner bottom, outer bottom. With
                            // InnerHeight 0.3 and OuterHeight 0.4 they are +0.2, +0.15, -0.15,
                            // -0.2, each added to the centreline Z at both pipe ends.
                            double dia = pipe.InnerHeight * 0.5;
                            double ada = pipe.OuterHeight * 0.5;
                            double[] pipePointsYOffsetFromPipeCenter = { 0 + ada, 0 + dia, 0 - dia, 0 - ada };
                            // A pipe is expected to follow at least one other part in the list,
                            // since index i - 1 is read. The preceding id lets the direction check
                            // flip a pipe that was drawn in the other orientation.
                            bool isStartPointLeft = DecidePipeDirectionOnPipeRun(ts, pipe, prevPipeId);

                            foreach (var item in pipePointsYOffsetFromPipeCenter)
                            {
                                // When isStartPointLeft is true, the EndPoint elevation is placed
                                // at the current station and StartPoint at the far station;
                                // otherwise the order is swapped. Either way each line spans
                                // Length2DCenterToCenter horizontally.
                                if (isStartPointLeft)
                                {
                                    Point2d[] pipeBottomLine = { new Point2d(myCurrentDistanceAlongNetworkPath, pipe.EndPoint.Z + item),
                                                             new Point2d(myCurrentDistanceAlongNetworkPath + pipe.Length2DCenterToCenter, pipe.StartPoint.Z + item)
                                                        };
                                    pipeOutlinesOnPipeRun.Add(pipeBottomLine);
                                }
                                else
                                {
                                    Point2d[] pipeBottomLine = { new Point2d(myCurrentDistanceAlongNetworkPath, pipe.StartPoint.Z + item),
                                                             new Point2d(myCurrentDistanceAlongNetworkPath + pipe.Length2DCenterToCenter, pipe.EndPoint.Z + item)
                                                        };
                                    pipeOutlinesOnPipeRun.Add(pipeBottomLine);
                                }
                            }

                            // bis zu 4 sichtbare Linien injiziert werden
                            pipeOutlines.Add(profileObjId, pipeOutlinesOnPipeRun);

                            // Nächsten Versatz der Distanztabelle erhöen
                            myCurrentDistanceAlongNetworkPath += pipe.Length2DCenterToCenter;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Samples a reference surface along the run and returns station/elevation points in run
        /// order. Structures contribute one point at their location XY and pipes up to eleven. As a
        /// side result, one polygon per pipe is appended to allowedPipeCoverZoneAreas for the band
        /// between the two cover depths. The station starts at zero and advances like in
        /// getPipeNetworkProfileForPipeRun, so both line up for the same list.
        /// </summary>
        private static List<Point2d> getReferenceSurfaceProfileForPipeRun(Transaction ts, ObjectId networkId, List<ObjectId> myParts, ref List<List<Point2d>> allowedPipeCoverZoneAreas)
        {
            List<Point2d> myProfilePoints = new();
            double myCurrentDistanceAlongNetworkPath = 0;

            // Profil der Bezugsoberfläche
            using (Network c3dNetwork = ts.GetObject(networkId, OpenMode.ForRead) as Network)
            {
                // If the network id does not open as a Network, the result is empty and
                // allowedPipeCoverZoneAreas is left untouched.
                if (c3dNetwork != null)
                {
                    // Reihenfolge der Liste mit eindeutige Teile-Ids ist gegeben
                    for (int i = 0; i < myParts.Count; i++)
                    {
                        ObjectId profileObjId = myParts[i];

                        using (Structure structure = ts.GetObject(profileObjId, OpenMode.ForRead) as Structure)
                        {
                            if (structure != null)
                            {
                                // Jetzt sichergestellt, dass es ein Bauwerk ist
                                Surface surface = getStructureReferenceSurface(ts, structure);

                                //sicherstellen das eine Bezugsoberfläche vorliegt
                                if (surface != null)
                                {
                                    // A structure location outside the surface throws
                                    // PointNotOnEntityException and adds no point. In both cases
                                    // the loop moves on to the next part without changing the
                                    // station.
                                    try
                                    {
                                        double surfaceZ = surface.FindElevationAtXY(structure.Location.X, structure.Location.Y);
                                        Point2d zPoint = new Point2d(myCurrentDistanceAlongNetworkPath, surfaceZ);
                                        myProfilePoints.Add(zPoint);
                                        continue;
                                    }
                                    catch (PointNotOnEntityException)
                                    {
                                        continue;
                                    }
                                }
                            }
                        }

                        // kein Bauwerk => Haltung bzw. Haltungsanknüpfung
                        using (Pipe pipe = ts.GetObject(profileObjId, OpenMode.ForRead) as Pipe)
                        {
                            if (pipe != null)
                            {
                                // Relevant bei einer Pipeline: Prüfe vorhergehende Pipe/Haltung auf die Ausrichtung gespiegelt oder nicht gespiegelt
                                ObjectId prevPipeId = myParts[i-1];
                                // The direction decides whether samples are taken from the pipe's
                                // start or its end first, so points rise in station order either
                                // way.
                                bool isStartPointLeft = DecidePipeDirectionOnPipeRun(ts, pipe, prevPipeId);


                                // vorbehandlung Profile
                                List<Point2d> newPointsProfile = new();

                                // Each pipe looks up its own reference surface. Without one the
                                // pipe adds no points and no cover band, but the station is still
                                // advanced below.
                                Surface ps = getPipeReferenceSurface(ts, pipe);
                                if (ps != null)
                                {
                                    // Any exception stops sampling this pipe. Points already
                                    // collected stay in both lists, so a pipe running off the
                                    // surface can leave a partial profile.
                                    try
                                    {

                                        // Eleven samples at tenths of the pipe, with the parameter
                                        // used as a fraction from 0 to 1. Example: a pipe of
                                        // length 50 at station 20 with pos 0.3 gives X = 35,
                                        // sampled at param 0.7 when mirrored and at 0.3 otherwise.
                                        double[] positions = { 0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1 }; // Bezogen  100% derRohrlänge

                                        if (isStartPointLeft)
                                        {

                                            foreach (var pos in positions)
                                            {
                                                var point3dExact = pipe.GetPointAtParam(1 - pos);
                                                double surfaceZ = ps.FindElevationAtXY(point3dExact.X, point3dExact.Y);
                                                Point2d zPoint = new Point2d(myCurrentDistanceAlongNetworkPath + (pipe.Length2DCenterToCenter * pos), surfaceZ);
                                                newPointsProfile.Add(zPoint);
                                                myProfilePoints.Add(zPoint);
                                            }
                                        }
                                        else
                                        {
                                            foreach (var pos in positions)
                                            {
                                                var point3dExact = pipe.GetPointAtParam(pos);
                                                double surfaceZ = ps.FindElevationAtXY(point3dExact.X, point3dExact.Y);
                                                Point2d zPoint = new Point2d(myCurrentDistanceAlongNetworkPath + (pipe.Length2DCenterToCenter * pos), surfaceZ);
                                                newPointsProfile.Add(zPoint);
                                                myProfilePoints.Add(zPoint);
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    // Berechne die min- und max-Überdeckung Bezugsoberfläche/Haltung
                                    Point2d minMaxCover = getPipeMinMaxCover(ts, pipe);

                                    //nach Möglichkeit auch die zulässige Fläche bestimmen, die zwischen CvxNetworkRuleKey.PipeMaximumCover und CvxNetworkRuleKey.PipeMinimumCover liegt
                                    // Wir brauchen mind. 2 bzw. bis zu 22 Punkten
                                    if (newPointsProfile.Count > 0 && (minMaxCover.X != 0 || minMaxCover.Y != 0))
                                    {
                                        // The band is a ring of points: forward along the samples
                                        // at surface minus minMaxCover.X, then backward at surface
                                        // minus minMaxCover.Y, so n samples give 2n points.
                                        // Example: surface 101.5 at X 35 with cover (1.0, 4.0)
                                        // yields (35, 100.5) going out and (35, 97.5) coming back.
                                        // A cover of (0, 0) counts as no data and adds no band.
                                        allowedPipeCoverZoneAreas.Add(new());
                                        foreach (var p in newPointsProfile)
                                        {
                                            allowedPipeCoverZoneAreas[allowedPipeCoverZoneAreas.Count - 1].Add(new Point2d(p.X, p.Y - minMaxCover.X));
                                        }
                                        foreach (var p in newPointsProfile.Reverse<Point2d>())
                                        {
                                            allowedPipeCoverZoneAreas[allowedPipeCoverZoneAreas.Count - 1].Add(new Point2d(p.X, p.Y - minMaxCover.Y));
                                        }
                                    }

                                    // Cleanup     
                                    if (ps != null)
                                    {
                                        // The per-pipe surface is released only after both
                                        // sampling and band building are done with it.
                                        ps.Dispose();
                                    }
                                }

                                // The station advances for every pipe, even when the pipe had no
                                // surface or sampling failed, keeping later stations aligned with
                                // the outline data.
                                myCurrentDistanceAlongNetworkPath += pipe.Length2DCenterToCenter;
                            }
                        }
                    }
                }
            }

            // Points are in part order; structure points and pipe end samples at the same station
            // both appear.
            return myProfilePoints;
        }

        /// <summary>
        /// Uses the same stationing and orientation rules as the reference profile, but samples
        /// every part on one given surface and builds no cover band. Returns an empty list when
        /// comparedId fails IsValidObjectId or does not open as a Surface.
        /// </summary>
        private static List<Point2d> getComparedSurfaceProfileForPipeRun(Transaction ts, List<ObjectId> partIds, ObjectId comparedId)
        {
            List<Point2d> myProfilePoints = new List<Point2d>();
            double myCurrentDistanceAlongNetworkPath = 0;

            if (!IsValidObjectId(comparedId))
            {
                return myProfilePoints;
            }

            // Versätze der XY-Pfadinfo als Grundlage der jeweiligen Distanz
            // Jetzt: Vorherige Haltungsrichtung wird herangezogen zur Distanzbestimmung
            using (Surface comparedSurface = ts.GetObject(comparedId, OpenMode.ForRead) as Surface)
            {
                if (comparedSurface != null)
                {
                    for(int i=0;i< partIds.Count;i++)
                    {
                        ObjectId profileObjId = partIds[i];

                        using (Structure structure = ts.GetObject(profileObjId, OpenMode.ForRead) as Structure)
                        {
                            if (structure != null)
                            {
                                try
                                {
                                    // A structure outside the compared surface adds no point; the
                                    // station is unaffected either way.
                                    double surfaceZ = comparedSurface.FindElevationAtXY(structure.Location.X, structure.Location.Y);
                                    Point2d zPoint = new Point2d(myCurrentDistanceAlongNetworkPath, surfaceZ);
                                    myProfilePoints.Add(zPoint);
                                    continue;
                                }
                                catch (PointNotOnEntityException)
                                {
                                    continue;
                                }
                            }
                        }

                        // kein Bauwerk = Haltung bzw. Haltungsanknüpfung
                        using (Pipe pipe = ts.GetObject(profileObjId, OpenMode.ForRead) as Pipe)
                        {
                            if (pipe != null)
                            {
                                // Relevant für Berechnung der min max Überdeckung und max möglicher min max Überdeckung der Haltung auf der Pipeline
                                ObjectId prevPipeId = partIds[i - 1];

                                // Same orientation decision as in the other profile methods, so
                                // this profile matches their station direction.
                                bool isStartPointLeft = DecidePipeDirectionOnPipeRun(ts, pipe, prevPipeId);

                                // vorbehandlung Profile
                                List<Point2d> comparedPipeProfile = new List<Point2d>();

                                // An exception during sampling keeps the points gathered so far
                                // and drops the rest of this pipe's samples.
                                try
                                {
                                    // Mirrored parameter (1 - pos) when isStartPointLeft is true,
                                    // so station offset 0 samples the pipe's end; otherwise it
                                    // samples the start.
                                    double[] positions = { 0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1 }; // Bezogen  100% der Rohrlänge
                                    if (isStartPointLeft)
                                    {
                                        foreach (var pos in positions)
                                        {
                                            var point3dExact = pipe.GetPointAtParam(1 - pos);
                                            double surfaceZ = comparedSurface.FindElevationAtXY(point3dExact.X, point3dExact.Y);
                                            Point2d zPoint = new Point2d(myCurrentDistanceAlongNetworkPath + (pipe.Length2DCenterToCenter * pos), surfaceZ);
                                            comparedPipeProfile.Add(zPoint);
                                            myProfilePoints.Add(zPoint);
                                        }
                                    }
                                    else
                                    {
                                        foreach (var pos in positions)
                                        {
                                            var point3dExact = pipe.GetPointAtParam(pos);
                                            double surfaceZ = comparedSurface.FindElevationAtXY(point3dExact.X, point3dExact.Y);
                                            Point2d zPoint = new Point2d(myCurrentDistanceAlongNetworkPath + (pipe.Length2DCenterToCenter * pos), surfaceZ);
                                            comparedPipeProfile.Add(zPoint);
                                            myProfilePoints.Add(zPoint);
                                        }
                                    }
                                }
                                catch
                                {
                                }

                                // Distanzversatz der Tabelle addieren
                                myCurrentDistanceAlongNetworkPath += pipe.Length2DCenterToCenter;
                            }
                        }
                    }
                }
            }

            return myProfilePoints;
        }



		/// <summary>
		/// Opens its own transaction on the active document's database. isValidNetwork and
		/// isDataShortcut are set only when the id opens as a Network; otherwise they keep the
		/// caller's values and the returned dictionary is empty.
		/// </summary>
		internal static Dictionary<string, string> GetPipeNetworkPartFamiliesDictionary(ObjectId networkId, ref bool isValidNetwork, ref bool isDataShortcut)
        {
            Dictionary<string, string> partFamiliesAndTypes = new Dictionary<string, string>();
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (IsValidObjectId(networkId))
                {
                    using (Network c3dNetwork = ts.GetObject(networkId, OpenMode.ForRead) as Network)
                    {
                        if (c3dNetwork != null)
                        {
                            isValidNetwork = true;
                            // IsReferenceObject marks a network that is referenced from another
                            // drawing rather than defined here.
                            isDataShortcut = c3dNetwork.IsReferenceObject;
                            partFamiliesAndTypes = GetPartFamiliesFromPipeNetworkPartsList(ts, c3dNetwork);
                        }
                    }
                }

            }
            return partFamiliesAndTypes;
        }

        /// <summary>
        /// Maps each part size name to the name of the family that contains it, across all families
        /// of the network's parts list. Ids that fail IsValidObjectId are skipped at both levels.
        /// An invalid parts list id gives an empty dictionary.
        /// </summary>
        internal static Dictionary<string, string> GetPartFamiliesFromPipeNetworkPartsList(Transaction ts,  Network c3dNetwork)
        {
            Dictionary<string, string> partFamiliesAndTypes = new Dictionary<string, string>();


            // holen der PartsList, alle PartFamilys und deren PartSizes auslesen
            if (IsValidObjectId(c3dNetwork.PartsListId))
            {
                using (PartsList c3dPartsList = ts.GetObject(c3dNetwork.PartsListId, OpenMode.ForRead) as PartsList)
                {
                    if (c3dPartsList != null)
                    {
                        for (int i = 0; i < c3dPartsList.PartFamilyCount; i++)
                        {
                            if (IsValidObjectId(c3dPartsList[i]))
                            {
                                using (PartFamily pf = ts.GetObject(c3dPartsList[i], OpenMode.ForRead) as PartFamily)
                                {
                                    if (pf != null)
                                    {

                                        for (int k = 0; k < pf.PartSizeCount; k++)
                                        {
                                            if (IsValidObjectId(pf[k]))
                                            {

                                                using (PartSize ps = ts.GetObject(pf[k], OpenMode.ForRead) as PartSize)
                                                {
                                                    // When two sizes share a name, the first family in
                                                    // list order keeps the entry and later ones are
                                                    // ignored; the guard also keeps Add from throwing.
                                                    if (!partFamiliesAndTypes.ContainsKey(ps.Name))
                                                    {
                                                        partFamiliesAndTypes.Add(ps.Name, pf.Name);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }

                            }
                        }
                    }
                }
            }


            return partFamiliesAndTypes;
        }

        /// <summary>
        /// Turns the field's allowed values into index-to-text pairs and reports through myValue
        /// the index whose text equals the current value. Doubles use strNumberFormat in the
        /// invariant culture plus the unit suffix; 300 with "0.00" and units "mm" becomes
        /// "300.00mm". The match is on the formatted text, so values that round alike match the
        /// first entry.
        /// </summary>
        internal static Dictionary<int, string> GetPartDataFieldValueList(Transaction ts, PartDataField myField, out int myValue, string strNumberFormat)
        {
            Dictionary<int, string> valueListDic = new Dictionary<int, string>();

            using (PartDataList ptdl = myField.ValueList)
            {
                // An empty value list gives an empty dictionary and myValue 0.
                if (ptdl.Count == 0)
                {
                    myValue = 0;
                    return valueListDic;
                }

                if (ptdl.DataType == PartCatalogDataType.Double)
                {
                    string strUnits = getPartUnitsAsString(myField);
                    for (int i = 0; i < ptdl.Count; i++)
                    {
                        double myZValue = (double)ptdl[i];
                        valueListDic.Add(i, myZValue.ToString(strNumberFormat, CultureInfo.InvariantCulture) + strUnits);
                    }

                    double currentValue = (double)myField.Value;
                    // If no entry matches, FirstOrDefault yields a default pair whose Key is 0, so
                    // myValue then points at the first entry.
                    myValue = valueListDic.Where(z => z.Value == currentValue.ToString(strNumberFormat, CultureInfo.InvariantCulture) + strUnits).FirstOrDefault().Key;
                }
                else
                {
                    for (int i = 0; i < ptdl.Count; i++)
                    {
                        valueListDic.Add(i, ptdl[i].ToString());
                    }
                    // Non-double values are matched by their ToString text, with the same fallback
                    // to index 0.
                    myValue = valueListDic.Where(z => z.Value == myField.Value.ToString()).FirstOrDefault().Key;
                }
            }

            return valueListDic;
        }

        /// <summary>
        /// Formats the current value with the same rules as GetPartDataFieldValueList, so the text
        /// is comparable with that list's entries.
        /// </summary>
        internal static string GetPartDataFieldCurrentValue(Transaction ts, PartDataField myField,  string strNumberFormat)
        {
            string strResult = string.Empty;

            object valuePartDataField = myField.Value;

                if (valuePartDataField is double)
                {
                    strResult = ((double)valuePartDataField).ToString(strNumberFormat, CultureInfo.InvariantCulture) + getPartUnitsAsString(myField);
                }
                else
                {
                    strResult = myField.Value.ToString();
                }
            return strResult;
        }

        /// <summary>
        /// Maps the unit name "inch" to the inch-mark character; any other unit string is returned
        /// as is. Example: 12 with format "0" and units "inch" becomes 12".
        /// </summary>
        private static string getPartUnitsAsString(PartDataField myField)
        {
            string strResult = string.Empty;

            if (myField.Units == "inch")
            {
                strResult = "\"";
            }
            else
            {
                strResult = myField.Units;
            }

            return strResult;
        }

        /// <summary>
        /// Lists the structure styles of the active Civil document as id/name pairs. Ids that fail
        /// IsValidObjectId or do not open as StructureStyle are skipped. Returns an empty list when
        /// there is no active Civil document. Sorting by sortByObjectStyleName happens only when
        /// doSort is true; otherwise collection order is kept.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetStructureStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> styles = new List<KeyValuePair<ObjectId, string>>();

            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            if (civilDoc == null)
            {
                return styles;
            }

            using (StructureStyleCollection coll = civilDoc.Styles.StructureStyles)
            {
                foreach (ObjectId id in coll)
                {
                    if (IsValidObjectId(id))
                    {
                        using (StructureStyle st = ts.GetObject(id, OpenMode.ForRead) as StructureStyle)
                        {
                            if (st != null)
                            {
                                styles.Add(new KeyValuePair<ObjectId, string>(id, st.Name));
                            }
                        }
                    }
                }

                if (doSort)
                {
                    styles.Sort(sortByObjectStyleName);
                }
            }

            return styles;
        }

        /// <summary>
        /// Same pattern as GetStructureStylesList, applied to pipe styles.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetPipeStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> styles = new List<KeyValuePair<ObjectId, string>>();

            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            if (civilDoc == null)
            {
                return styles;
            }

            using (PipeStyleCollection coll = civilDoc.Styles.PipeStyles)
            {
                foreach (ObjectId id in coll)
                {
                    if (IsValidObjectId(id))
                    {
                        using (PipeStyle st = ts.GetObject(id, OpenMode.ForRead) as PipeStyle)
                        {
                            if (st != null)
                            {
                                styles.Add(new KeyValuePair<ObjectId, string>(id, st.Name));
                            }
                        }
                    }
                }

                if (doSort)
                {
                    styles.Sort(sortByObjectStyleName);
                }
            }

            return styles;
        }

        /// <summary>
        /// Same pattern as GetStructureStylesList, applied to pipe rule set styles.
        /// </summary>
        internal static List<KeyValuePair<ObjectId, string>> GetPipeRuleSetStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> styles = new List<KeyValuePair<ObjectId, string>>();

            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            if (civilDoc == null)
            {
                return styles;
            }

            using (PipeRuleSetStyleCollection coll = civilDoc.Styles.PipeRuleSetStyles)
            {
                foreach (ObjectId id in coll)
                {
                    if (IsValidObjectId(id))
                    {
                        using (PipeRuleSetStyle st = ts.GetObject(id, OpenMode.ForRead) as PipeRuleSetStyle)
                        {
                            if (st != null)
                            {
                                styles.Add(new KeyValuePair<ObjectId, string>(id, st.Name));
                            }
                        }
                    }
                }

                if (doSort)
                {
                    styles.Sort(sortByObjectStyleName);
                }
            }

            return styles;
        }
    }
}
