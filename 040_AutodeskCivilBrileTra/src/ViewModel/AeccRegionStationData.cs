/*
 * Gathers what the rehab calculations need at one corridor station: the applied assembly and its
 * subassemblies, plus the ground surface, baseline alignment and baseline profile. The constructor
 * does every lookup once, and the read-only properties only expose the results.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.AutoCAD.EditorInput;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;
using Autodesk.Civil;
using System.Drawing.Drawing2D;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    public class AeccRegionStationData
    {
        private Autodesk.Civil.DatabaseServices.Surface _targetSurface;
        private Alignment _baselineAlignment;
        private Autodesk.Civil.DatabaseServices.Profile _baselineProfile;
        private RehabReportRegion _regionData;
        private AppliedAssembly _appliedAssembly;
        private AppliedSubassemblyCollection _appliedSubassemblies;
        private double _station;
        private double _baselineElevation;

        public RehabReportRegion RegionData{ get { return _regionData; } }

        public AppliedAssembly AppliedAssembly{ get { return _appliedAssembly; } }

        public AppliedSubassemblyCollection AppliedSubassemblies { get { return _appliedSubassemblies; } }

        public Autodesk.Civil.DatabaseServices.Surface TargetSurface { get { return _targetSurface; } }

        public Alignment BaselineAlignment { get { return _baselineAlignment; } }

        public Autodesk.Civil.DatabaseServices.Profile BaselineProfile { get { return _baselineProfile; } }

        public double Station { get { return _station; } }
        public double BaselineElevation { get { return _baselineElevation; } }

        public AeccRegionStationData(double station, RehabReportRegion reportRegion, Autodesk.Civil.DatabaseServices.Surface targetSurface,
            Alignment baselineAlignment, Autodesk.Civil.DatabaseServices.Profile baselineProfile)
        {
            this._station = station;
            this._regionData = reportRegion;
            // GetItemAt picks the applied assembly that the region uses at this station. Its
            // subassemblies are fetched straight away, so every reader of AppliedSubassemblies
            // shares this one collection.
            this._appliedAssembly = this._regionData.RegionAppliedAssemblies.GetItemAt(station);
            this._appliedSubassemblies = this._appliedAssembly.GetAppliedSubassemblies();
            this._targetSurface = targetSurface;
            this._baselineAlignment = baselineAlignment;
            this._baselineProfile = baselineProfile;
            // The elevation is read only when there is a profile and the station lies within its
            // start and end stations, both ends included. Otherwise BaselineElevation stays at
            // zero, and any absolute elevation built by adding it is then simply the
            // baseline-relative value.
            if (BaselineProfile!=null &&
                station.GreaterEqualThan(BaselineProfile.StartingStation) && BaselineProfile.EndingStation.GreaterEqualThan(station))
            {
                _baselineElevation = BaselineProfile.ElevationAt(station);
            }
        }
    }
}
