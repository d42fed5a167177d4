/*
 * Two manual test routines that build rehab reports for the current region and write them as XML
 * files in the root of the C drive.
 */
using System;

using Autodesk.Civil.BrileTra.ViewModel;
using Autodesk.Civil.BrileTra.View;

namespace Autodesk.Civil.BrileTra
{
    public class UnitTestCases
    {

        public UnitTestCases()
        { 
        }

        public bool TestRegionReports()
        {
            // Selects region 0 as current before reading CurrentRegionHasRehab. If no region is
            // set afterwards, nothing is written and true is still returned.
            RehabManager.Instance.SetCurrentRegionForTest(0);

            RehabReportRegion regionReport = RehabManager.Instance.CurrentRegionHasRehab;
            if(regionReport != null )
            {
                RegionReportMillandLevel level = 
                    regionReport.GetRegionReport(ReportType.MillingAndLeveling) as RegionReportMillandLevel;


                // Narrows the range by 100 at each end and samples every 15 before reading; for
                // example, a range of 0 to 1000 becomes 100 to 900.
                level.SetStationRange(level.StationRangeStart + 100, level.StationRangeEnd - 100);
                level.SamplingInterval = 15;
                level.ReadData();

                Utils.WriteToFile("c:\\millandlevel.xml",
                    ToXmlEx.ToXml(level, ""), true);

                RegionReportCrossSlopeCorrection slopeCorrectionReport = 
                    regionReport.GetRegionReport(ReportType.CrossSlopeCorrection) as RegionReportCrossSlopeCorrection;

                slopeCorrectionReport.ReadData();

                Utils.WriteToFile("c:\\RegionReportCrossSlopeCorrection.xml",
                    ToXmlEx.ToXml(slopeCorrectionReport, ""), true);
            }

            return true;
        }

        public bool TestToXmlCurRegion()
        {
            string curRegionXmlFile = @"c:\RehabReport-CurRegion.xml";
            // Replaces the file on each run, since removeExisted is true, then echoes the path to
            // the command line.
            Utils.WriteToFile(curRegionXmlFile , ToXmlEx.ToXml(RehabManager.Instance.CurrentRegionHasRehab, ""), true);
            string strMsg = "xml to " + curRegionXmlFile  + " done. " + Environment.NewLine;
            AeccApi.CurEditor.WriteMessage(strMsg);

            return true;
        }
       
    }
}
