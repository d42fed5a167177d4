/*
 * Gives a name to each image slot so that tree and list code can choose an icon by constant rather
 * than by bare number. The constants run from 0 to 183 with no gaps or repeats, one per image.
 * Inserting or moving an image shifts every slot after it, and the constants then point at the
 * wrong pictures. Object kinds often have Violated and DREF forms at separate slots, and the gap
 * to them is not a fixed offset.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// This class stores the image list indexes of the tree and list icons
    /// </summary>
    internal static class CvxIconIndexes
    {
        /// <summary>
        /// CorridorOOD sits next to Corridor at 1, while Corridor's other forms lie far away
        /// (CorridorViolated 152, CorridorDREF 100).
        /// </summary>
        internal const int Corridor = 0;
        internal const int CorridorOOD = 1;
        internal const int AcadDrawing = 2;
        internal const int Assembly = 3;
        internal const int Subassembly = 4;
        internal const int CorridorBaseline = 5;
        internal const int CorridorOffsetBaseline = 6;
        internal const int SurfaceTin = 7;
        internal const int AlignmentCenterline = 8;
        internal const int AlignmentCurbReturn = 9;
        internal const int AlignmentOffset = 10;
        internal const int AlignmentRail = 11;
        internal const int AlignmentUtility = 12;
        internal const int CogoPoint = 13;
        internal const int PointGroup = 14;
        internal const int Site = 15;
        internal const int FeatureLine = 16;
        internal const int Parcels = 17;
        internal const int ProfileLayout = 18;
        internal const int ProfileSurface = 19;
        internal const int ProfileFile = 20;
        internal const int ProfileCurbReturn = 21;
        internal const int ProfileOffset = 22;
        internal const int ProfileSuperimposed = 23;
        internal const int ProfileFeature = 24;
        internal const int SurfaceGrid = 25;
        internal const int SurfaceGridVolume = 26;
        internal const int SurfaceTinVolume = 27;
        internal const int Reports = 28;
        internal const int Survey = 29;
        internal const int SurveyFigure = 30;
        internal const int SurveyNetwork = 31;
        internal const int SurfaceTinViolated = 32;
        internal const int PipeNetwork = 33;
        internal const int Pipe = 34;
        internal const int Structure = 35;
        internal const int Section = 36;
        internal const int SampleLine = 37;
        /// <summary>
        /// The five icon16xx names fill slots 38–42 between SampleLine and SampleLineGroup. Each
        /// still holds a slot, so dropping its image would leave SampleLineGroup (43) and every
        /// later constant one image off.
        /// </summary>
        internal const int icon1622 = 38;
        internal const int icon1621 = 39;
        internal const int icon1620 = 40;
        internal const int icon1619 = 41;
        internal const int icon1618 = 42;
        internal const int SampleLineGroup = 43;
        internal const int AcadTable = 44;
        /// <summary>
        /// MoveDown and MoveUp share this list with the object icons, so they follow the same
        /// one-slot-per-image rule.
        /// </summary>
        internal const int MoveDown = 45;
        internal const int MoveUp = 46;
        internal const int SurfaceCorridor = 47;
        internal const int ParcelSegmentTangent = 48;
        internal const int ParcelSegmentCurve = 49;
        internal const int PointGroupOOD = 50;
        internal const int AlignmentTangentPoint = 51;
        internal const int AlignmentStationInterval = 52;
        internal const int icon1624 = 53;
        internal const int AssemblyGroupLeft = 54;
        internal const int AssemblyGroupRight = 55;
        internal const int AssemblyGroup = 56;
        internal const int Edit = 57;
        internal const int Cant = 58;
        internal const int FolderClosed = 59;
        internal const int FolderOpen = 60;
        internal const int ObjectSet = 61;
        internal const int ObjectSetExport = 62;
        internal const int PipeViolated = 63;
        internal const int StructureViolated = 64;
        internal const int Exclamation = 65;
        internal const int Block = 66;
        internal const int ProfileTangentPoint = 67;
        internal const int icon1525 = 68;
        internal const int AlignmentAndProfileTangentPoint = 69;
        internal const int icon1513 = 70;
        internal const int icon1520 = 71;
        /// <summary>
        /// The Violated forms for profiles (72–78) and alignments (79–83) follow a different order
        /// from their base icons. ProfileLayout is 18 but ProfileLayoutViolated is 78, and
        /// AlignmentCenterline is 8 but AlignmentCenterlineViolated is 83, last of its run.
        /// </summary>
        internal const int ProfileCurbReturnViolated = 72;
        internal const int ProfileFeatureViolated = 73;
        internal const int ProfileFileViolated = 74;
        internal const int ProfileOffsetViolated = 75;
        internal const int ProfileSuperimposedViolated = 76;
        internal const int ProfileSurfaceViolated = 77;
        internal const int ProfileLayoutViolated = 78;
        internal const int AlignmentCurbReturnViolated = 79;
        internal const int AlignmentOffsetViolated = 80;
        internal const int AlignmentRailViolated = 81;
        internal const int AlignmentUtilityViolated = 82;
        internal const int AlignmentCenterlineViolated = 83;
        internal const int AlignmentStation01 = 84;
        internal const int ProfileStation01 = 85;
        internal const int AlignmentAndProfileStationTangentPoint = 86;
        internal const int AlignmentAndProfileStation01 = 87;
        internal const int ProfileStationInterval = 88;
        internal const int ObjectSetViolated = 89;
        internal const int AssemblyViolated = 90;
        internal const int SurfaceCorridorViolated = 91;
        internal const int SurfaceGridViolated = 92;
        internal const int SurfaceGridVolumeViolated = 93;
        internal const int SurfaceTinVolumeViolated = 94;
        internal const int BlockViolated = 95;
        internal const int PipeNetworkViolated = 96;
        internal const int PointGroupViolated = 97;
        internal const int SampleLineGroupViolated = 98;
        internal const int FeatureLineViolated = 99;
        /// <summary>
        /// Finding a kind's DREF icon takes a lookup, not arithmetic. AlignmentCenterline goes from
        /// 8 to 103 (+95), and ProfileLayout from 18 to 114 (+96), because the profile DREF run
        /// 108–114 uses the same order as the profile Violated run 72–78.
        /// </summary>
        internal const int CorridorDREF = 100;
        internal const int SurfaceTinDREF = 101;
        internal const int PipeNetworkDREF = 102;
        internal const int AlignmentCenterlineDREF = 103;
        internal const int AlignmentCurbReturnDREF = 104;
        internal const int AlignmentOffsetDREF = 105;
        internal const int AlignmentRailDREF = 106;
        internal const int AlignmentUtilityDREF = 107;
        internal const int ProfileCurbReturnDREF = 108;
        internal const int ProfileFeatureDREF = 109;
        internal const int ProfileFileDREF = 110;
        internal const int ProfileOffsetDREF = 111;
        internal const int ProfileSuperimposedDREF = 112;
        internal const int ProfileSurfaceDREF = 113;
        internal const int ProfileLayoutDREF = 114;
        internal const int SurfaceCorridorDREF = 115;
        internal const int SurfaceGridDREF = 116;
        internal const int SurfaceGridVolumeDREF = 117;
        internal const int SurfaceTinVolumeDREF = 118;
        internal const int Unlocked = 119;
        internal const int Locked = 120;
        internal const int ParcelViolated = 121;
        internal const int ObjectSetToAcadTable = 122;
        internal const int ObjectSetToExport = 123;
        internal const int Parcel = 124;
        internal const int SubassemblyViolated = 125;
        internal const int PipeRun = 126;
        internal const int PipeDREF = 127;
        internal const int StructureDREF = 128;
        internal const int CorridorBaselineDREF = 129;
        internal const int CorridorRegionDREF = 130;
        internal const int CorridorOffsetBaselineDREF = 131;
        internal const int ObjectGeneric = 132;
        /// <summary>
        /// Each Excluded icon is followed directly by its Included partner: 133/134, 135/136,
        /// 137/138.
        /// </summary>
        internal const int SurfaceTriangleExcluded = 133;
        internal const int SurfaceTriangleIncluded = 134;
        internal const int CogoPointExcluded = 135;
        internal const int CogoPointIncluded = 136;
        internal const int SurfaceCellExcluded = 137;
        internal const int SurfaceCellIncluded = 138;
        /// <summary>
        /// The Violated forms at 142–144 keep the Spiral, Curve, Tangent order, so each is exactly
        /// 3 above its base icon.
        /// </summary>
        internal const int AlignmentSpiral = 139;
        internal const int AlignmentCurve = 140;
        internal const int AlignmentTangent = 141;
        internal const int AlignmentSpiralViolated = 142;
        internal const int AlignmentCurveViolated = 143;
        internal const int AlignmentTangentViolated = 144;
        internal const int Superelevation = 145;
        internal const int ProfilePvi = 146;
        internal const int ProfilePviViolated = 147;
        internal const int AlignmentPI = 148;
        internal const int SurfaceCell = 149;
        internal const int SurfaceTriangle = 150;
        internal const int AlignmentPIViolated = 151;
        internal const int CorridorViolated = 152;
        /// <summary>
        /// The pressure part DREF icons at 157–160 keep the same order, each 4 above its base icon.
        /// </summary>
        internal const int PressureNetwork = 153;
        internal const int PressurePipe = 154;
        internal const int PressureFitting = 155;
        internal const int PressureAppurtenance = 156;
        internal const int PressureNetworkDREF = 157;
        internal const int PressurePipeDREF = 158;
        internal const int PressureFittingDREF = 159;
        internal const int PressureAppurtenanceDREF = 160;
        internal const int PressureNetworkViolated = 161;
        internal const int SubassemblyLink = 162;
        internal const int SubassemblyPoint = 163;
        internal const int SubassemblyShape = 164;
        internal const int TotalsRow = 165;
        /// <summary>
        /// The property icons from 166 to 177 include one per property kind plus icons for creating
        /// and removing a set.
        /// </summary>
        internal const int PropertySet = 166;
        internal const int PropertyAutomatic = 167;
        internal const int PropertyAnchor = 168;
        internal const int PropertyClassification = 169;
        internal const int PropertyFormula = 170;
        internal const int PropertyGraphic = 171;
        internal const int PropertyLocation = 172;
        internal const int PropertyManual = 173;
        internal const int PropertyMaterial = 174;
        internal const int PropertyProject = 175;
        internal const int PropertySetCreate = 176;
        internal const int PropertySetRemove = 177;
        internal const int Catchments = 178;
        internal const int FlowPathSegments = 179;
        internal const int CatchmentGroup = 180;
        internal const int PropertySetViolated = 181;
        /// <summary>
        /// Body and Solid3d close the list at 182 and 183, so a new image added at the end would
        /// take 184.
        /// </summary>
        internal const int Body = 182;
        internal const int Solid3d = 183;
    }
}
