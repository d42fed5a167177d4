/*
 * Writes a sectioned plain-text geometry export, one PrintLine per line, to a file the caller has
 * already opened under a VB file number: a header block, a stream-network block and a
 * cross-sections block. The static Prev fields carry the previous section's stations from one
 * per-section call to the next, so sections must be written in sequence starting at index 0. Every
 * method returns true, and write errors surface only as exceptions.
 */
#pragma warning disable CS0618, CS0162 // type members / unreachable code

using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AeccHydroFeaturesLib
{
    public sealed class ExportFuncs
    {
        /// <summary>
        /// Rounded station of the section written last. It is read only when SectionIdx is above 0,
        /// so it needs no reset at the first section.
        /// </summary>
        public static double PrevStation;
        /// <summary>
        /// PrevLStation and PrevRStation hold the previous section's bank stations and are reset to
        /// 0 at index 0. They stay 0 when banks are off, because LeftStation and RightStation are
        /// then never filled.
        /// </summary>
        public static double PrevLStation;
        public static double PrevRStation;

        /// <summary>
        /// Wraps the per-section writer in BEGIN/END CROSS-SECTIONS markers and passes each array
        /// position as SectionIdx. Sections are written in array order, and reach lengths are
        /// measured between neighbouring elements in that order. AlignName is written as STREAM ID
        /// and SiteName as REACH ID. An empty array yields only the markers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        public static bool ExportHECRASSampleLines(int FileNumber, C3DFuncs.SampleLineData[] SampleLineDatasObj, Alignment ReachAlign, string AlignName, string SiteName, OpenCloseTransaction CurTransaction)
        {
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "BEGIN CROSS-SECTIONS:");
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);

            int UpperBound = SampleLineDatasObj.Length - 1;
            for (int i = 0; i <= UpperBound; i++)
            {
                ExportHECRASSampleLine(FileNumber, SampleLineDatasObj[i], ReachAlign, AlignName, SiteName, i, CurTransaction);
            }

            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "END CROSS-SECTIONS:");
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);

            return true;
        }

        /// <summary>
        /// Writes one CROSS-SECTION block: the ids, the station, the optional bank positions, the
        /// reach lengths back to the previous section, the cut-line vertices and the surface points
        /// in plan coordinates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        public static bool ExportHECRASSampleLine(int FileNumber, C3DFuncs.SampleLineData SampleLineDataObj, Alignment ReachAlign, string StreamId, string ReachId, int SectionIdx, OpenCloseTransaction CurTransaction)
        {
            double StationValue = default;
            double LeftStation = default;
            double RightStation = default;
            double LeftBank = default;
            double RightBank = default;
            int i;
            double StationDelta = default;
            string StationLenStr;
            double DistInPlan = default;
            double DistInPlanX = default;
            double _Elevation = default;

            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "CROSS-SECTION:");
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "STREAM ID: " + StreamId);
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "REACH ID: " + ReachId);
            // Rounds the station to 2 decimals, so 123.456 becomes 123.46. PrevStation keeps this
            // rounded value, so reach lengths are differences of rounded stations.
            StationValue = Math.Round(SampleLineDataObj.m_Station, 2);
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "STATION: " + StationValue.ToString());

            if (SectionIdx == 0)
            {
                PrevLStation = 0;
                PrevRStation = 0;
            }

            // With banks on, CreateBanks fills the two bank positions and their stations through
            // ref, and the positions are printed rounded to 3 decimals. Otherwise all four stay 0.
            if (C3DFuncs.IsUsingBanks)
            {
                C3DFuncs.CreateBanks(ReachAlign, SampleLineDataObj, ref LeftBank, ref RightBank, ref LeftStation, ref RightStation);
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "BANK POSITIONS: " + Conversions.ToString(Math.Round(LeftBank, 3)) + ", " + Conversions.ToString(Math.Round(RightBank, 3)));
            }

            // Reach lengths are written left, channel, right, each as an absolute difference from
            // the previous section. For example, stations 100.00 then 150.25 give a channel length
            // of 50.25. Without banks that channel value is repeated three times.
            if (SectionIdx > 0)
            {
                StationDelta = Math.Abs(StationValue - PrevStation);
                StationLenStr = StationDelta.ToString();
                if (C3DFuncs.IsUsingBanks)
                {
                    Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "REACH LENGTHS: " + Conversions.ToString(Math.Abs(LeftStation - PrevLStation)) + ", " + StationLenStr + ", " + Conversions.ToString(Math.Abs(RightStation - PrevRStation)));
                }
                else
                {
                    Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "REACH LENGTHS: " + StationLenStr + ", " + StationLenStr + ", " + StationLenStr);
                }
            }

            // This must come after the reach-length step, which needs the old values; the next
            // call then measures from this section.
            PrevStation = StationValue;
            PrevLStation = LeftStation;
            PrevRStation = RightStation;

            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "CUT LINE:");
            // Count minus 1 is the last vertex index. With no vertices, the CUT LINE heading is
            // followed directly by a blank line. Each vertex is written as X, Y.
            var upperBound = SampleLineDataObj.m_Vertices.Count - 1;
            for (i = 0; i <= upperBound; i++)
            {
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, Conversions.ToString(SampleLineDataObj.m_Vertices[i].m_X) + ", " + Conversions.ToString(SampleLineDataObj.m_Vertices[i].m_Y));
            }

            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);

            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "SURFACE LINE:");
            // The -1 values only seed the ref outputs, which PointLocation overwrites for each
            // point. With no points, nothing is written under SURFACE LINE.
            DistInPlan = -1;
            DistInPlanX = -1;
            foreach (var point in SampleLineDataObj.m_Section.m_Points)
            {
                // Converts the unrounded station and the point's offset into plan easting and
                // northing. Each line is written as easting, northing, elevation.
                ReachAlign.PointLocation(SampleLineDataObj.m_Station, point.m_Offset, ref DistInPlan, ref DistInPlanX);
                _Elevation = point.m_Elevation;
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, Conversions.ToString(DistInPlan) + ", " + Conversions.ToString(DistInPlanX) + ", " + Conversions.ToString(_Elevation));
            }

            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "END:");
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);

            return true;
        }

        /// <summary>
        /// Writes the stream id on a line by itself, then a header block with one reach, the
        /// caller's cross-section count printed as given, and the units text from
        /// C3DFuncs.GetUnitsString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        public static bool ExportHECRASHeader(int FileNumber, string StreamId, int SampleLineCount)
        {
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, StreamId);
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "BEGIN HEADER:");
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "NUMBER OF REACHES: 1");
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "NUMBER OF CROSS-SECTIONS: " + Conversions.ToString(SampleLineCount));
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "UNITS: " + C3DFuncs.GetUnitsString());
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "END HEADER:");
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);

            return true;
        }

        /// <summary>
        /// Reads ReachCoords as a flat array in groups of four values, so its length is expected to
        /// be a multiple of four. Forward order starts at index 0. Reversed order starts at the
        /// last index and reads i-3 to i, so with 8 values it reads 4 to 7 first and then 0 to 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        public static bool ExportHECRASStreamNetwork(int FileNumber, string StreamId, bool isAlignReversed, string ReachId, ref double[] ReachCoords, double StartSta)
        {
            Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "BEGIN STREAM NETWORK:");

            // export the internal alignment elements to the stream network
            checked
            {
                // Endpoints get 1-based ids in output order, and pointId ends one past the last
                // id, hence TO POINT prints pointId - 1. For example, 12 values give ids 1 to 3
                // and TO POINT: 3.
                var pointId = 1;
                if (!isAlignReversed)
                {
                    for (var i = 0; i <= Information.UBound(ReachCoords, 1); i += 4)
                    {
                        Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "Endpoint: " + Conversions.ToString(ReachCoords[i]) + ", " + Conversions.ToString(ReachCoords[i + 1]) + ", " + Conversions.ToString(ReachCoords[i + 2]) + ", " + Conversions.ToString(pointId));
                        pointId++;
                    }
                }
                else
                {
                    for (var i = Information.UBound(ReachCoords, 1); i >= 0; i += -4)
                    {
                        Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "Endpoint: " + Conversions.ToString(ReachCoords[i - 3]) + ", " + Conversions.ToString(ReachCoords[i - 2]) + ", " + Conversions.ToString(ReachCoords[i - 1]) + ", " + Conversions.ToString(pointId));
                        pointId++;
                    }
                }

                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "REACH:");
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "STREAM ID: " + StreamId);
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "REACH ID: " + ReachId);
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "FROM POINT: " + "1");
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "TO POINT: " + Conversions.ToString(pointId - 1));
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "CENTERLINE:");

                // Centerline lines repeat the endpoints in the same order but print all four
                // values of each group.
                if (isAlignReversed == false)
                {
                    for (var i = 0; i <= Information.UBound(ReachCoords, 1); i += 4)
                    {
                        Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, Conversions.ToString(ReachCoords[i]) + ", " + Conversions.ToString(ReachCoords[i + 1]) + ", " + Conversions.ToString(ReachCoords[i + 2]) + ", " + Conversions.ToString(ReachCoords[i + 3]));
                        pointId++;
                    }
                }
                else
                {
                    for (var i = Information.UBound(ReachCoords, 1); i >= 0; i += -4)
                    {
                        Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, Conversions.ToString(ReachCoords[i - 3]) + ", " + Conversions.ToString(ReachCoords[i - 2]) + ", " + Conversions.ToString(ReachCoords[i - 1]) + ", " + Conversions.ToString(ReachCoords[i]));
                    }
                }

                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "END:");
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber, "END STREAM NETWORK:");
                Microsoft.VisualBasic.FileSystem.PrintLine(FileNumber);
            }

            return true;
        }
    }
}
