/*
 * Gives static access to a Civil 3D drawing's document, settings and style collections, and lists
 * TIN surfaces and feature lines. One cached CivilDocument backs the property chain: CvDoc fills
 * it on first use, Settings and Styles read from it, and deeper properties walk down from those.
 * Each read therefore reflects whatever document is cached at that moment. SetCivilDocument
 * overloads pick that document, either from the active drawing or from a given Database.
 * Reflection helpers reach settings and style collections by name, and GetStyleIds applies this to
 * a drawing opened from file. The surface and feature-line methods catch exceptions and return
 * false instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.CS.AutoCAD.Services;

using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
using Autodesk.Civil.DatabaseServices.Styles;
using System.Reflection;
using Autodesk.AutoCAD.EditorInput;
using Alignment = Autodesk.Civil.DatabaseServices.Alignment;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace Autodesk.CS.Civil3d.Services
{
    /// <summary>
    /// Static, so the cache and every property are process-wide. Switching the document with a
    /// cache-setting SetCivilDocument overload changes what every caller reads from then on.
    /// </summary>
    public static class CvDbService
    {
        #region Private Members
        /// <summary>
        /// Shared cache behind CvDoc and all derived properties. It is set by SetCivilDocument and
        /// by the CvDoc getter when null.
        /// </summary>
        private static CivilDocument _cvDoc = null;

        #endregion

        #region Public Types

        /// <summary>
        /// Holds the two Civil 3D database namespaces, the same ones imported by the using
        /// directives above, as compile-time string constants.
        /// </summary>
        public struct CivilNamespaces
        {
            public const string Autodesk_Civil_DatabaseServices = "Autodesk.Civil.DatabaseServices";
            public const string Autodesk_Civil_DatabaseServices_Styles = "Autodesk.Civil.DatabaseServices.Styles";
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Lazy getter. The first read, or any read while the cache is null, calls
        /// SetCivilDocument() and so takes the active drawing's document. After that it returns the
        /// cached document without checking which drawing is active. A change of active drawing is
        /// not picked up until a SetCivilDocument overload runs again.
        /// </summary>
        public static CivilDocument CvDoc
        {
            get
            {
                // If CivilApplication.ActiveDocument throws inside SetCivilDocument, the exception
                // is rethrown there and leaves this getter, so it also surfaces from every
                // property built on CvDoc.
                if (_cvDoc == null)
                    SetCivilDocument();

                return _cvDoc;
            }
        }

        /// <summary>
        /// Head of the settings branch. DrawingSettings and ShortcutProjectId read from this
        /// property, and the four settings properties after DrawingSettings read from
        /// DrawingSettings.
        /// </summary>
        public static SettingsRoot Settings
        {
            get
            {
                return CvDoc.Settings;
            }
        }

        /// <summary>
        /// Nothing is stored along this chain. ObjectLayerSettings, TransformationSettings,
        /// AmbientSettings and UnitZoneSettings each walk DrawingSettings, Settings and CvDoc again
        /// on every access.
        /// </summary>
        public static SettingsDrawing DrawingSettings
        {
            get
            {
                return Settings.DrawingSettings;
            }
        }

        public static SettingsObjectLayers ObjectLayerSettings
        {
            get
            {
                return DrawingSettings.ObjectLayerSettings;
            }
        }

        public static SettingsTransformation TransformationSettings
        {
            get
            {
                return DrawingSettings.TransformationSettings;
            }
        }

        /// <summary>
        /// Reaches the same path that GetAmbientSettings reflects over, but through CvDoc, so the
        /// cache is filled first when it is null.
        /// </summary>
        public static SettingsAmbient AmbientSettings
        {
            get
            {
                return DrawingSettings.AmbientSettings;
            }
        }

        public static SettingsUnitZone UnitZoneSettings
        {
            get
            {
                return DrawingSettings.UnitZoneSettings;
            }
        }

        /// <summary>
        /// Read straight from SettingsRoot, not from DrawingSettings. It follows the cached
        /// document, so after SetCivilDocument(db) the value belongs to that database's document,
        /// not necessarily to the active drawing.
        /// </summary>
        public static string ShortcutProjectId
        {
            get
            {
                return Settings.AssociateShortcutProjectId;
            }
        }

        /// <summary>
        /// Root of every style property below. Each access returns CvDoc.Styles anew, so every
        /// collection below comes from the document cached at the time of the call.
        /// </summary>
        public static StylesRoot Styles
        {
            get
            {
                return CvDoc.Styles;
            }
        }

        public static AlignmentDesignCheckSetCollection AlignmentDesignCheckSets
        {
            get
            {
                return Styles.AlignmentDesignCheckSets;
            }
        }

        /// <summary>
        /// Like the other one-step properties down to ViewFrameStyles, this returns the StylesRoot
        /// member of the same name. That same name can therefore be passed as
        /// sStyleCollectionPropName to GetStyleIds to read the matching collection from another
        /// drawing.
        /// </summary>
        public static AlignmentStyleCollection AlignmentStyles
        {
            get
            {
                return Styles.AlignmentStyles;
            }
        }

        public static AssemblyStyleCollection AssemblyStyles
        {
            get
            {
                return Styles.AssemblyStyles;
            }
        }

        public static BuildingSiteStyleCollection BuildingSiteStyles
        {
            get
            {
                return Styles.BuildingSiteStyles;
            }
        }

        public static CantViewStyleCollection CantViewStyles
        {
            get
            {
                return Styles.CantViewStyles;
            }
        }

        public static CatchmentStyleCollection CatchmentStyles
        {
            get
            {
                return Styles.CatchmentStyles;
            }
        }

        public static CodeSetStyleCollection CodeSetStyles
        {
            get
            {
                return Styles.CodeSetStyles;
            }
        }

        public static CorridorStyleCollection CorridorStyles
        {
            get
            {
                return Styles.CorridorStyles;
            }
        }

        public static FeatureLineStyleCollection FeatureLineStyles
        {
            get
            {
                return Styles.FeatureLineStyles;
            }
        }

        /// <summary>
        /// Criteria sets hang directly off StylesRoot beside the style collections and keep its
        /// member name, so "GradingCriteriaSets" is also a one-segment path that getPropertyValue
        /// resolves on a StylesRoot.
        /// </summary>
        public static GradingCriteriaSetCollection GradingCriteriaSets
        {
            get
            {
                return Styles.GradingCriteriaSets;
            }
        }

        public static GradingStyleCollection GradingStyles
        {
            get
            {
                return Styles.GradingStyles;
            }
        }

        public static GroupPlotStyleCollection GroupPlotStyles
        {
            get
            {
                return Styles.GroupPlotStyles;
            }
        }

        public static InterferenceStyleCollection InterferenceStyles
        {
            get
            {
                return Styles.InterferenceStyles;
            }
        }

        public static IntersectionStyleCollection IntersectionStyles
        {
            get
            {
                return Styles.IntersectionStyles;
            }
        }

        public static LinkStyleCollection LinkStyles
        {
            get
            {
                return Styles.LinkStyles;
            }
        }

        public static MarkerStyleCollection MarkerStyles
        {
            get
            {
                return Styles.MarkerStyles;
            }
        }

        public static MassHaulLineStyleCollection MassHaulLineStyles
        {
            get
            {
                return Styles.MassHaulLineStyles;
            }
        }

        public static MassHaulViewStyleCollection MassHaulViewStyles
        {
            get
            {
                return Styles.MassHaulViewStyles;
            }
        }

        public static MatchLineStyleCollection MatchLineStyles
        {
            get
            {
                return Styles.MatchLineStyles;
            }
        }

        public static ParcelStyleCollection ParcelStyles
        {
            get
            {
                return Styles.ParcelStyles;
            }
        }

        /// <summary>
        /// Its type is PartsListCollection rather than a name ending in StyleCollection, but it is
        /// reached the same one-step way from StylesRoot under the same member name.
        /// </summary>
        public static PartsListCollection PartsListSet
        {
            get
            {
                return Styles.PartsListSet;
            }
        }

        public static PipeRuleSetStyleCollection PipeRuleSetStyles
        {
            get
            {
                return Styles.PipeRuleSetStyles;
            }
        }

        public static PipeStyleCollection PipeStyles
        {
            get
            {
                return Styles.PipeStyles;
            }
        }

        public static PointCloudStyleCollection PointCloudStyles
        {
            get
            {
                return Styles.PointCloudStyles;
            }
        }

        public static PointStyleCollection PointStyles
        {
            get
            {
                return Styles.PointStyles;
            }
        }

        public static ProfileDesignCheckSetCollection ProfileDesignCheckSets
        {
            get
            {
                return Styles.ProfileDesignCheckSets;
            }
        }

        public static ProfileStyleCollection ProfileStyles
        {
            get
            {
                return Styles.ProfileStyles;
            }
        }

        public static ProfileViewBandSetStyleCollection ProfileViewBandSetStyles
        {
            get
            {
                return Styles.ProfileViewBandSetStyles;
            }
        }

        public static ProfileViewStyleCollection ProfileViewStyles
        {
            get
            {
                return Styles.ProfileViewStyles;
            }
        }

        public static ProjectionStyleCollection ProjectionStyles
        {
            get
            {
                return Styles.ProjectionStyles;
            }
        }

        public static QuantityTakeoffCriteriaCollection QuantityTakeoffCriterias
        {
            get
            {
                return Styles.QuantityTakeoffCriterias;
            }
        }

        public static SampleLineStyleCollection SampleLineStyles
        {
            get
            {
                return Styles.SampleLineStyles;
            }
        }

        public static SectionStyleCollection SectionStyles
        {
            get
            {
                return Styles.SectionStyles;
            }
        }

        public static SectionViewBandSetStyleCollection SectionViewBandSetStyles
        {
            get
            {
                return Styles.SectionViewBandSetStyles;
            }
        }

        public static SectionViewStyleCollection SectionViewStyles
        {
            get
            {
                return Styles.SectionViewStyles;
            }
        }

        public static ShapeStyleCollection ShapeStyles
        {
            get
            {
                return Styles.ShapeStyles;
            }
        }

        public static SheetStyleCollection SheetStyles
        {
            get
            {
                return Styles.SheetStyles;
            }
        }

        public static SlopePatternStyleCollection SlopePatternStyles
        {
            get
            {
                return Styles.SlopePatternStyles;
            }
        }

        public static StructureRuleSetStyleCollection StructureRuleSetStyles
        {
            get
            {
                return Styles.StructureRuleSetStyles;
            }
        }

        public static StructureStyleCollection StructureStyles
        {
            get
            {
                return Styles.StructureStyles;
            }
        }

        public static SuperelevationViewStyleCollection SuperelevationViewStyles
        {
            get
            {
                return Styles.SuperelevationViewStyles;
            }
        }

        /// <summary>
        /// For example, GetStyleIds(file, "SurfaceStyles") resolves this same member on the opened
        /// file's StylesRoot. The existing list of surface styles in this drawing is not involved.
        /// </summary>
        public static SurfaceStyleCollection SurfaceStyles
        {
            get
            {
                return Styles.SurfaceStyles;
            }
        }

        public static SurveyFigureStyleCollection SurveyFigureStyles
        {
            get
            {
                return Styles.SurveyFigureStyles;
            }
        }

        public static SurveyNetworkStyleCollection SurveyNetworkStyles
        {
            get
            {
                return Styles.SurveyNetworkStyles;
            }
        }

        public static ViewFrameStyleCollection ViewFrameStyles
        {
            get
            {
                return Styles.ViewFrameStyles;
            }
        }

        /// <summary>
        /// Returns StylesRoot.BandStyles. The eight band collections below read from it, each of
        /// type BandStyleCollection. The property name differs from the StylesRoot member name it
        /// reads.
        /// </summary>
        public static BandStylesRoot BandStylesRoot
        {
            get
            {
                return Styles.BandStyles;
            }
        }

        /// <summary>
        /// A GetStyleIds path to this collection must start with the StylesRoot member name, not
        /// this property's name, as in "BandStyles.ProfileViewHorizontalGeometryBandStyles".
        /// </summary>
        public static BandStyleCollection ProfileViewHorizontalGeometryBandStyles
        {
            get
            {
                return BandStylesRoot.ProfileViewHorizontalGeometryBandStyles;
            }
        }

        public static BandStyleCollection ProfileViewPipeNetworkBandStyles
        {
            get
            {
                return BandStylesRoot.ProfileViewPipeNetworkBandStyles;
            }
        }

        public static BandStyleCollection ProfileViewProfileDataBandStyles
        {
            get
            {
                return BandStylesRoot.ProfileViewProfileDataBandStyles;
            }
        }

        public static BandStyleCollection ProfileViewSectionalDataBandStyles
        {
            get
            {
                return BandStylesRoot.ProfileViewSectionalDataBandStyles;
            }
        }

        public static BandStyleCollection ProfileViewSuperElevationBandStyles
        {
            get
            {
                return BandStylesRoot.ProfileViewSuperElevationBandStyles;
            }
        }

        public static BandStyleCollection ProfileViewVerticalGeometryBandStyles
        {
            get
            {
                return BandStylesRoot.ProfileViewVerticalGeometryBandStyles;
            }
        }

        public static BandStyleCollection SectionViewSectionDataBandStyles
        {
            get
            {
                return BandStylesRoot.SectionViewSectionDataBandStyles;
            }
        }

        public static BandStyleCollection SectionViewSegmentsBandStyles
        {
            get
            {
                return BandStylesRoot.SectionViewSegmentsBandStyles;
            }
        }

        /// <summary>
        /// Returns StylesRoot.LabelSetStyles. The three label-set collections below, for
        /// alignments, profiles and sections, are read from it on each access.
        /// </summary>
        public static LabelSetStylesRoot LabelSetStylesRoot
        { 
            get
            {
                return Styles.LabelSetStyles;
            }
        }

        public static AlignmentLabelSetStyleCollection AlignmentLabelSetStyles
        {
            get
            {
                return LabelSetStylesRoot.AlignmentLabelSetStyles;
            }
        }

        public static ProfileLabelSetStyleCollection ProfileLabelSetStyles
        {
            get
            {
                return LabelSetStylesRoot.ProfileLabelSetStyles;
            }
        }

        public static SectionLabelSetStyleCollection SectionLabelSetStyles
        {
            get
            {
                return LabelSetStylesRoot.SectionLabelSetStyles;
            }
        }

        /// <summary>
        /// Returns StylesRoot.LabelStyles and heads the deepest chains in this class. A per-object
        /// root such as AlignmentLabelStylesRoot reads from it, and each LabelStyleCollection
        /// property then reads from that root.
        /// </summary>
        public static LabelStylesRoot LabelStylesRoot
        {
            get
            {
                return Styles.LabelStyles;
            }
        }

        public static LabelStylesAlignmentRoot AlignmentLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.AlignmentLabelStyles;
            }
        }

        /// <summary>
        /// Three hops above Styles: this reads AlignmentLabelStylesRoot, which reads
        /// LabelStylesRoot, which reads Styles and so CvDoc. Every step is repeated on each access.
        /// </summary>
        public static LabelStyleCollection AlignmentCantCriticalPointsLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.CantCriticalPointsLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentCurveLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.CurveLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentDesignSpeedLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.DesignSpeedLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentGeometryPointLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.GeometryPointLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentLineLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.LineLabelStyles;
            }
        }

        /// <summary>
        /// Despite having no Alignment prefix, this reads the alignment root. The profile
        /// counterpart is ProfileMajorStationLabelStyles further down.
        /// </summary>
        public static LabelStyleCollection MajorStationLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.MajorStationLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentMinorStationLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.MinorStationLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentPointOfIntersectionLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.PointOfIntersectionLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentSpiralLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.SpiralLabelStyles;
            }
        }

        /// <summary>
        /// Also read from the alignment root, even though the name carries no Alignment prefix.
        /// </summary>
        public static LabelStyleCollection StationEquationLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.StationEquationLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentStationOffsetLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.StationOffsetLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentSuperelevationCriticalPointsLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.SuperelevationCriticalPointsLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentTangentIntersectionLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.TangentIntersectionLabelStyles;
            }
        }

        public static LabelStyleCollection AlignmentVerticalGeometryPointLabelStyles
        {
            get
            {
                return AlignmentLabelStylesRoot.VerticalGeometryPointLabelStyles;
            }
        }

        /// <summary>
        /// Returns LabelStylesRoot.CatchmentLabelStyles. The area and flow-segment collections
        /// below are read from this root.
        /// </summary>
        public static LabelStylesCatchmentRoot CatchmentLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.CatchmentLabelStyles;
            }
        }

        public static LabelStyleCollection CatchmentAreaLabelStyles
        {
            get
            {
                return CatchmentLabelStylesRoot.AreaLabelStyles;
            }
        }

        public static LabelStyleCollection CatchmentFlowSegmentLabelStyles
        {
            get
            {
                return CatchmentLabelStylesRoot.FlowSegmentLabelStyles;
            }
        }

        /// <summary>
        /// The general label collections sit directly on LabelStylesRoot, with no per-object root
        /// between. They are two hops from Styles rather than three, and their GetStyleIds path is
        /// "LabelStyles.GeneralCurveLabelStyles".
        /// </summary>
        public static LabelStyleCollection GeneralCurveLabelStyles
        {
            get
            {
                return LabelStylesRoot.GeneralCurveLabelStyles;
            }
        }

        public static LabelStyleCollection GeneralLineLabelStyles
        {
            get
            {
                return LabelStylesRoot.GeneralLineLabelStyles;
            }
        }

        public static LabelStyleCollection GeneralLinkLabelStyles
        {
            get
            {
                return LabelStylesRoot.GeneralLinkLabelStyles;
            }
        }

        public static LabelStyleCollection GeneralMarkerLabelStyles
        {
            get
            {
                return LabelStylesRoot.GeneralMarkerLabelStyles;
            }
        }

        public static LabelStyleCollection GeneralNoteLabelStyles
        {
            get
            {
                return LabelStylesRoot.GeneralNoteLabelStyles;
            }
        }

        public static LabelStyleCollection GeneralShapeLabelStyles
        {
            get
            {
                return LabelStylesRoot.GeneralShapeLabelStyles;
            }
        }

        public static LabelStylesIntersectionRoot IntersectionLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.IntersectionLabelStyles;
            }
        }

        public static LabelStyleCollection IntersectionLocationLabelStyles
        {
            get
            {
                return IntersectionLabelStylesRoot.LocationLabelStyles;
            }
        }

        public static LabelStylesMatchLineRoot MatchLineLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.MatchLineLabelStyles;
            }
        }

        public static LabelStyleCollection MatchLineLeftLabelStyles
        {
            get
            {
                return MatchLineLabelStylesRoot.LeftLabelStyles;
            }
        }

        public static LabelStyleCollection MatchLineRightLabelStyles
        {
            get
            {
                return MatchLineLabelStylesRoot.RightLabelStyles;
            }
        }

        /// <summary>
        /// Unlike the other per-object roots, this name has no Root suffix, although it returns the
        /// LabelStylesParcelRoot. The three parcel collections below read from it.
        /// </summary>
        public static LabelStylesParcelRoot ParcelLabelStyles
        {
            get
            {
                return LabelStylesRoot.ParcelLabelStyles;
            }
        }

        public static LabelStyleCollection ParcelAreaLabelStyles
        {
            get
            {
                return ParcelLabelStyles.AreaLabelStyles;
            }
        }

        public static LabelStyleCollection ParcelCurveLabelStyles
        {
            get
            {
                return ParcelLabelStyles.CurveLabelStyles;
            }
        }

        public static LabelStyleCollection ParcelLineLabelStyles
        {
            get
            {
                return ParcelLabelStyles.LineLabelStyles;
            }
        }

        public static LabelStylesPipeRoot PipeLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.PipeLabelStyles;
            }
        }

        public static LabelStyleCollection PipeCrossSectionLabelStyles
        {
            get
            {
                return PipeLabelStylesRoot.CrossSectionLabelStyles;
            }
        }

        public static LabelStyleCollection PipePlanProfileLabelStyles
        {
            get
            {
                return PipeLabelStylesRoot.PlanProfileLabelStyles;
            }
        }

        public static LabelStylesPointRoot PointLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.PointLabelStyles;
            }
        }

        /// <summary>
        /// Returns the LabelStyles member of the point root. The matching GetStyleIds path is
        /// "LabelStyles.PointLabelStyles.LabelStyles", which differs from this property's own name.
        /// </summary>
        public static LabelStyleCollection PointLabelStyles
        {
            get
            {
                return PointLabelStylesRoot.LabelStyles;
            }
        }

        public static LabelStylesProfileRoot ProfileLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.ProfileLabelStyles;
            }
        }

        public static LabelStyleCollection ProfileCurveLabelStyles
        {
            get
            {
                return ProfileLabelStylesRoot.CurveLabelStyles;
            }
        }

        public static LabelStyleCollection ProfileGradeBreakLabelStyles
        {
            get
            {
                return ProfileLabelStylesRoot.GradeBreakLabelStyles;
            }
        }

        public static LabelStyleCollection ProfileHorizontalGeometryPointLabelStyles
        {
            get
            {
                return ProfileLabelStylesRoot.HorizontalGeometryPointLabelStyles;
            }
        }

        public static LabelStyleCollection ProfileLineLabelStyles
        {
            get
            {
                return ProfileLabelStylesRoot.LineLabelStyles;
            }
        }

        public static LabelStyleCollection ProfileMajorStationLabelStyles
        {
            get
            {
                return ProfileLabelStylesRoot.MajorStationLabelStyles;
            }
        }

        public static LabelStyleCollection ProfileMinorStationLabelStyles
        {
            get
            {
                return ProfileLabelStylesRoot.MinorStationLabelStyles;
            }
        }

        public static LabelStylesProfileViewRoot ProfileViewLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.ProfileViewLabelStyles;
            }
        }

        public static LabelStyleCollection ProfileViewDepthLabelStyles
        {
            get
            {
                return ProfileViewLabelStylesRoot.DepthLabelStyles;
            }
        }

        public static LabelStyleCollection ProfileViewStationElevationLabelStyles
        {
            get
            {
                return ProfileViewLabelStylesRoot.StationElevationLabelStyles;
            }
        }

        public static LabelStylesProjectionRoot ProjectionLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.ProjectionLabelStyles;
            }
        }

        /// <summary>
        /// The word order is swapped relative to the root member it returns,
        /// ProfileViewProjectionLabelStyles. A GetStyleIds path must use the root's spelling.
        /// </summary>
        public static LabelStyleCollection ProjectionProfileViewLabelStyles
        {
            get
            {
                return ProjectionLabelStylesRoot.ProfileViewProjectionLabelStyles;
            }
        }

        public static LabelStyleCollection ProjectionSectionViewLabelStyles
        {
            get
            {
                return ProjectionLabelStylesRoot.SectionViewProjectionLabelStyles;
            }
        }

        public static LabelStylesSampleLineRoot SampleLineLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.SampleLineLabelStyles;
            }
        }

        /// <summary>
        /// Same two-step shape as PointLabelStyles: it takes the LabelStyles member of the
        /// sample-line root. The GetStyleIds path is
        /// "LabelStyles.SampleLineLabelStyles.LabelStyles".
        /// </summary>
        public static LabelStyleCollection SampleLineLabelStyles
        {
            get
            {
                return SampleLineLabelStylesRoot.LabelStyles;
            }
        }

        public static LabelStylesSectionRoot SectionLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.SectionLabelStyles;
            }
        }

        public static LabelStyleCollection SectionGradeBreakLabelStyles
        {
            get
            {
                return SectionLabelStylesRoot.GradeBreakLabelStyles;
            }
        }

        public static LabelStyleCollection SectionMajorOffsetLabelStyles
        {
            get
            {
                return SectionLabelStylesRoot.MajorOffsetLabelStyles;
            }
        }

        public static LabelStyleCollection SectionMinorOffsetLabelStyles
        {
            get
            {
                return SectionLabelStylesRoot.MinorOffsetLabelStyles;
            }
        }

        public static LabelStyleCollection SectionSegmentLabelStyles
        {
            get
            {
                return SectionLabelStylesRoot.SegmentLabelStyles;
            }
        }

        public static LabelStylesSectionViewRoot SectionViewLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.SectionViewLabelStyles;
            }
        }

        public static LabelStyleCollection SectionViewGradeLabelStyles
        {
            get
            {
                return SectionViewLabelStylesRoot.GradeLabelStyles;
            }
        }

        public static LabelStyleCollection SectionViewOffsetElevationLabelStyles
        {
            get
            {
                return SectionViewLabelStylesRoot.OffsetElevationLabelStyles;
            }
        }

        public static LabelStylesStructureRoot StructureLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.StructureLabelStyles;
            }
        }

        /// <summary>
        /// Takes the LabelStyles member of the structure root, in the same way as the point and
        /// sample-line properties.
        /// </summary>
        public static LabelStyleCollection StructureLabelStyles
        {
            get
            {
                return StructureLabelStylesRoot.LabelStyles;
            }
        }

        public static LabelStylesSurfaceRoot SurfaceLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.SurfaceLabelStyles;
            }
        }

        public static LabelStyleCollection SurfaceContourLabelStyles
        {
            get
            {
                return SurfaceLabelStylesRoot.ContourLabelStyles;
            }
        }

        /// <summary>
        /// Four hops from the cache: SurfaceLabelStylesRoot, LabelStylesRoot, Styles, CvDoc. The
        /// GetStyleIds path to the same collection is
        /// "LabelStyles.SurfaceLabelStyles.SlopeLabelStyles".
        /// </summary>
        public static LabelStyleCollection SurfaceSlopeLabelStyles
        {
            get
            {
                return SurfaceLabelStylesRoot.SlopeLabelStyles;
            }
        }

        public static LabelStyleCollection SurfaceSpotElevationLabelStyles
        {
            get
            {
                return SurfaceLabelStylesRoot.SpotElevationLabelStyles;
            }
        }

        public static LabelStyleCollection SurfaceWatershedLabelStyles
        {
            get
            {
                return SurfaceLabelStylesRoot.WatershedLabelStyles;
            }
        }

        public static LabelStylesViewFrameRoot ViewFrameLabelStylesRoot
        {
            get
            {
                return LabelStylesRoot.ViewFrameLabelStyles;
            }
        }

        public static LabelStyleCollection ViewFrameLabelStyles
        {
            get
            {
                return ViewFrameLabelStylesRoot.LabelStyles;
            }
        }

        /// <summary>
        /// Returns StylesRoot.TableStyles. Every TableStyleCollection property down to
        /// SurfaceWatershedTableStyles reads from it and keeps the root's member name, so
        /// "TableStyles.PipeTableStyles" is a valid GetStyleIds path.
        /// </summary>
        public static TableStylesRoot TableStylesRoot
        {
            get
            {
                return Styles.TableStyles;
            }
        }

        public static TableStyleCollection AlignmentCurveTableStyles
        {
            get
            {
                return TableStylesRoot.AlignmentCurveTableStyles;
            }
        }

        public static TableStyleCollection AlignmentLineTableStyles
        {
            get
            {
                return TableStylesRoot.AlignmentLineTableStyles;
            }
        }

        public static TableStyleCollection AlignmentSegmentTableStyles
        {
            get
            {
                return TableStylesRoot.AlignmentSegmentTableStyles;
            }
        }

        public static TableStyleCollection AlignmentSpiralTableStyles
        {
            get
            {
                return TableStylesRoot.AlignmentSpiralTableStyles;
            }
        }

        public static TableStyleCollection ParcelAreaTableStyles
        {
            get
            {
                return TableStylesRoot.ParcelAreaTableStyles;
            }
        }

        public static TableStyleCollection ParcelCurveTableStyles
        {
            get
            {
                return TableStylesRoot.ParcelCurveTableStyles;
            }
        }

        public static TableStyleCollection ParcelLineTableStyles
        {
            get
            {
                return TableStylesRoot.ParcelLineTableStyles;
            }
        }

        public static TableStyleCollection ParcelSegmentTableStyles
        {
            get
            {
                return TableStylesRoot.ParcelSegmentTableStyles;
            }
        }

        public static TableStyleCollection PipeTableStyles
        {
            get
            {
                return TableStylesRoot.PipeTableStyles;
            }
        }

        public static TableStyleCollection PointTableStyles
        {
            get
            {
                return TableStylesRoot.PointTableStyles;
            }
        }

        public static TableStyleCollection QuantityTakeoffMaterialTableStyles
        {
            get
            {
                return TableStylesRoot.QuantityTakeoffMaterialTableStyles;
            }
        }

        public static TableStyleCollection QuantityTakeoffTotalVolumeTableStyles
        {
            get
            {
                return TableStylesRoot.QuantityTakeoffTotalVolumeTableStyles;
            }
        }

        public static TableStyleCollection SectionViewMaterialTableStyles
        {
            get
            {
                return TableStylesRoot.SectionViewMaterialTableStyles;
            }
        }

        public static TableStyleCollection SectionViewTotalVolumeTableStyles
        {
            get
            {
                return TableStylesRoot.SectionViewTotalVolumeTableStyles;
            }
        }

        public static TableStyleCollection StructureTableStyles
        {
            get
            {
                return TableStylesRoot.StructureTableStyles;
            }
        }

        public static TableStyleCollection SurfaceContourTableStyles
        {
            get
            {
                return TableStylesRoot.SurfaceContourTableStyles;
            }
        }

        public static TableStyleCollection SurfaceDirectionTableStyles
        {
            get
            {
                return TableStylesRoot.SurfaceDirectionTableStyles;
            }
        }

        public static TableStyleCollection SurfaceElevationTableStyles
        {
            get
            {
                return TableStylesRoot.SurfaceElevationTableStyles;
            }
        }

        public static TableStyleCollection SurfaceSlopeArrowContourTableStyles
        {
            get
            {
                return TableStylesRoot.SurfaceSlopeArrowContourTableStyles;
            }
        }

        public static TableStyleCollection SurfaceSlopeTableStyles
        {
            get
            {
                return TableStylesRoot.SurfaceSlopeTableStyles;
            }
        }

        public static TableStyleCollection SurfaceUserDefinedContourTableStyles
        {
            get
            {
                return TableStylesRoot.SurfaceUserDefinedContourTableStyles;
            }
        }

        /// <summary>
        /// Last of the table collections. Like the rest, it is read anew from the cached document
        /// on every access.
        /// </summary>
        public static TableStyleCollection SurfaceWatershedTableStyles
        {
            get
            {
                return TableStylesRoot.SurfaceWatershedTableStyles;
            }
        }

        
        /// <summary>
        /// Calls CvDoc.GetPressurePipeNetworkIds on every read and keeps nothing, so two reads make
        /// two calls.
        /// </summary>
        public static ObjectIdCollection PressureNetworkIds
        {
            get
            {
                return CvDoc.GetPressurePipeNetworkIds();
            }
        }

        /// <summary>
        /// The pressure style collections are obtained through Get methods rather than properties,
        /// and they go through CvDoc.Styles rather than the Styles property. The cache is still
        /// filled on demand through CvDoc.
        /// </summary>
        public static PressureAppurtenanceStyleCollection PressureAppurtenanceStyles
        {
            get
            {
                return CvDoc.Styles.GetPressureAppurtenanceStyles();
            }
        }

        public static PressureFittingStyleCollection PressureFittingStyles
        {
            get
            {
                return CvDoc.Styles.GetPressureFittingStyles();
            }
        }

        public static PressurePipeStyleCollection PressurePipeStyles
        {
            get
            {
                return CvDoc.Styles.GetPressurePipeStyles();
            }
        }

        /// <summary>
        /// Calls the method on the label-styles root, then takes the LabelStyles member of the
        /// object it returns. This is the same two-step shape used by PointLabelStyles.
        /// </summary>
        public static LabelStyleCollection PressureAppurtanceLabelStyles
        {
            get
            {
                return CvDoc.Styles.LabelStyles.GetPressureAppurtenanceLabelStyles().LabelStyles;
            }
        }

        public static LabelStyleCollection PressureFittingLabelStyles
        {
            get
            {
                return CvDoc.Styles.LabelStyles.GetPressureFittingLabelStyles().LabelStyles;
            }
        }

        public static LabelStyleCollection PressurePipeLabelStyles
        {
            get
            {
                return CvDoc.Styles.LabelStyles.GetPressurePipeLabelStyles().LabelStyles;
            }
        }
        #endregion

        #region Ordered Public Properties (Code Generated)

        /// <summary>
        /// Public, static and not readonly, so both the list and the field are shared by all
        /// callers and can be changed by any of them. Entries are grouped in order: drawing objects
        /// first, then table types from AlignmentTable, then label types from AlignmentCurveLabel,
        /// then label groups from AlignmentCantLabelGroup.
        /// </summary>
        public static List<string> CivilEntityClasses = new List<string>
        {
            "Catchment",
            "Alignment",
            "Assembly",
            "CogoPoint",
            "Corridor",
            "FeatureLine",
            "Grading",
            "GridSurface",
            "GridVolumeSurface",
            "Interference",
            "InterferenceCheck",
            "Intersection",
            "MassHaulLine",
            "MassHaulView",
            "MatchLine",
            "Network",
            "Parcel",
            "ParcelSegment",
            "Pipe",
            "Profile",
            "ProfileProjection",
            "ProfileView",
            "ProfileViewPart",
            "SampleLine",
            "SampleLineGroup",
            "Section",
            "SectionView",
            "Sheet",
            "Site",
            "Structure",
            "Subassembly",
            "SurveyFigure",
            "SurveyNetworkEntity",
            "TinSurface",
            "TinVolumeSurface",
            "ViewFrame",
            "ViewFrameGroup",
            "AlignmentTable",
            "LegendTable",
            "ParcelSegmentTable",
            "ParcelTable",
            "PointTable",
            "SectionViewQuantityTakeoffTable",
            "AlignmentCurveLabel",
            "AlignmentIndexedPILabel",
            "AlignmentPILabel",
            "AlignmentSpiralLabel",
            "AlignmentTangentLabel",
            "CatchmentLabel",
            "FlowSegmentLabel",
            "GeneralSegmentLabel",
            "IntersectionLocationLabel",
            "NoteLabel",
            "ParcelAreaLabel",
            "PipeLabel",
            "PipeProfileLabel",
            "PipeSectionLabel",
            "ProfileProjectionLabel",
            "ProfileViewDepthLabel",
            "SectionProjectionLabel",
            "SectionViewDepthLabel",
            "SectionViewOffsetElevationLabel",
            "SpanningPipeLabel",
            "SpanningPipeProfileLabel",
            "StationElevationLabel",
            "StationOffsetLabel",
            "StructureLabel",
            "StructureProfileLabel",
            "StructureSectionLabel",
            "SurfaceElevationLabel",
            "SurfaceSlopeLabel",
            "AlignmentCantLabelGroup",
            "AlignmentDesignSpeedLabelGroup",
            "AlignmentGeometryPointLabelGroup",
            "AlignmentLabelGroup",
            "AlignmentMinorStationLabelGroup",
            "AlignmentStationEquationLabelGroup",
            "AlignmentStationLabelGroup",
            "AlignmentSuperelevationLabelGroup",
            "AlignmentVerticalGeometryPointLabelGroup",
            "HorizontalGeometryBandLabelGroup",
            "MatchLineLabelGroup",
            "PipeNetworkBandLabelGroup",
            "ProfileBandLabelGroup",
            "ProfileCrestCurveLabelGroup",
            "ProfileDataBandLabelGroup",
            "ProfileHorizontalGeometryPointLabelGroup",
            "ProfileLabelGroup",
            "ProfileLineLabelGroup",
            "ProfileMinorStationLabelGroup",
            "ProfilePVILabelGroup",
            "ProfileSagCurveLabelGroup",
            "ProfileStationLabelGroup",
            "SampleLineLabelGroup",
            "SectionalDataBandLabelGroup",
            "SectionBandLabelGroup",
            "SectionDataBandLabelGroup",
            "SectionGradeBreakLabelGroup",
            "SectionLabelGroup",
            "SectionOffsetLabelGroup",
            "SectionSegmentBandLabelGroup",
            "SectionSegmentLabelGroup",
            "SuperElevationBandLabelGroup",
            "SurfaceContourLabelGroup",
            "VerticalGeometryBandLabelGroup",
            "ViewFrameLabelGroup"
        };

        #endregion

        #region Base public static methods

        /// <summary>
        /// Points the shared cache at the active drawing's civil document, replacing whatever was
        /// cached, including a document set from another Database. On success it returns true. An
        /// exception from CivilApplication.ActiveDocument is rethrown, so callers see the
        /// exception.
        /// </summary>
        public static bool SetCivilDocument()
        {
            bool bRetVal = true;
            try
            {
                _cvDoc = CivilApplication.ActiveDocument;
            }
            catch (Exception)
            {
                bRetVal = false;
                throw;
            }

            return bRetVal;
        }

        /// <summary>
        /// Points the shared cache at db's civil document. CvDoc, every property and both
        /// reflection helpers then read that drawing until another overload replaces it. CvDoc
        /// refills only when the cache is null, so it does not switch back to the active drawing on
        /// its own.
        /// </summary>
        public static bool SetCivilDocument(Database db)
        {
            bool bRetVal = true;
            try
            {
                _cvDoc = CivilDocument.GetCivilDocument(db);
            }
            catch (Exception)
            {
                bRetVal = false;
                throw;
            }

            return bRetVal;
        }

        /// <summary>
        /// Writes db's civil document into cvDoc only and leaves the shared cache as it was. This
        /// lets GetStyleIds read another file while the properties keep the current document. On an
        /// exception the assignment never happens, so cvDoc keeps its previous value, and the
        /// exception is rethrown.
        /// </summary>
        public static bool SetCivilDocument(Database db, ref CivilDocument cvDoc)
        {
            bool bRetVal = true;
            try
            {
                cvDoc = CivilDocument.GetCivilDocument(db);
            }
            catch (Exception)
            {
                bRetVal = false;
                throw;
            }

            return bRetVal;
        }

        /// <summary>
        /// Looks up the getter of the AmbientSettings property named by sAmbientSettingsCategory,
        /// relying on .NET naming a property getter get_&lt;Name&gt;. A category "X" becomes the
        /// method get_X, which is invoked with no arguments. It reads _cvDoc directly, so the cache
        /// must already be filled, for example by reading CvDoc or calling a SetCivilDocument
        /// overload.
        /// </summary>
        public static object GetAmbientSettings(string sAmbientSettingsCategory)
        {
            return _cvDoc.Settings.DrawingSettings.AmbientSettings.GetType()
                .GetMethod("get_" + sAmbientSettingsCategory)
                .Invoke(_cvDoc.Settings.DrawingSettings.AmbientSettings, new object[] { });
        }

        /// <summary>
        /// Turns a class name into a Type and calls the single-type-parameter GetSettings method on
        /// SettingsRoot with it. Like GetAmbientSettings, it reads _cvDoc directly and needs the
        /// cache filled first.
        /// </summary>
        public static object GetSettings(string sSettingsClassName)
        {
            string asmName = System.Reflection.Assembly.GetAssembly(_cvDoc.GetType()).FullName;
            // The name is qualified with the full name of the assembly that defines the cached
            // document's type, so Type.GetType searches that assembly. For example, "Name" becomes
            // "Autodesk.Civil.Settings.Name, " followed by that assembly's full name.
            Type typeSettings = Type.GetType("Autodesk.Civil.Settings." + sSettingsClassName + ", " + asmName);

            // GetMethod finds GetSettings by name alone, and MakeGenericMethod closes it over
            // typeSettings before Invoke runs it with no arguments on the current SettingsRoot.
            return _cvDoc.Settings.GetType().GetMethod("GetSettings").MakeGenericMethod(typeSettings).Invoke(_cvDoc.Settings, new object[] { });
        }

        /// <summary>
        /// Opens another drawing file for read, takes that file's civil document without changing
        /// the shared cache, and lists every style in the collection reached by sStyleCollectionPropName.
        /// The name is resolved by reflection on StylesRoot and may be dotted to reach a nested
        /// collection, for example "LabelStyles.SurfaceLabelStyles.ContourLabelStyles". If the
        /// property resolves to something other than a StyleCollectionBase, the result is an empty
        /// list.
        /// </summary>
        public static List<StyleBase> GetStyleIds(string sDwgFile, string sStyleCollectionPropName)
        {
            // Returned as it stands, empty, when the property lookup yields nothing usable. No try
            // or catch surrounds this method, so a failed file open or property lookup reaches the
            // caller as an exception.
            List<StyleBase> iStyles = new List<StyleBase>();

            {
                Database trDatabase = null;
                // trDatabase is passed by ref so AcDbService.SetDatabaseFromFile can fill it from
                // sDwgFile with FileOpenMode.OpenForReadAndAllShare. The using block below then
                // disposes whatever it holds.
                AcDbService.SetDatabaseFromFile(ref trDatabase, sDwgFile, FileOpenMode.OpenForReadAndAllShare);
                using (trDatabase)
                {
                    object oStyleCollection = null;
                    // The opened file's document is kept local, so the cached _cvDoc still refers
                    // to the document it referred to before this call.
                    CivilDocument cvDoc = null;
                    SetCivilDocument(trDatabase, ref cvDoc);
                    // The transaction is started on the opened file's own database, because the
                    // style IDs read below belong to that database and not to the active drawing.
                    using (Transaction tr = trDatabase.TransactionManager.StartTransaction())
                    {
                        // Reads from cvDoc, so it depends on the SetCivilDocument(trDatabase, ref cvDoc)
                        // call above having run first.
                        oStyleCollection = getPropertyValue(cvDoc.Styles, sStyleCollectionPropName);
                        // A null property value falls through in the same way as a value that is
                        // not a StyleCollectionBase, leaving the list empty.
                        if (oStyleCollection != null)
                        {
                            if (oStyleCollection is StyleCollectionBase)
                            {
                                StyleCollectionBase styleCollection = (StyleCollectionBase)oStyleCollection;
                                // Walks the collection by position from 0 to Count - 1. Each index
                                // yields an ObjectId, which is opened for read inside tr.
                                for (int x = 0; x < styleCollection.Count; x++)
                                {
                                    ObjectId oStyleCollectionId = styleCollection[x];
                                    StyleBase iStyle = (StyleBase)oStyleCollectionId.GetObject(OpenMode.ForRead);
                                    iStyles.Add(iStyle);
                                }
                            }
                        }
                    }
                }
            }

            return iStyles;
        }

        /// <summary>
        /// Resolves a property path by reflection. It first tries the whole string as one property
        /// name, and only if that fails splits at the first dot and recurses on the first segment's
        /// value with the rest. On a StylesRoot, "TableStyles.PipeTableStyles" has no property of
        /// that full name, so TableStyles is read and "PipeTableStyles" is then resolved directly
        /// on its value.
        /// </summary>
        private static Object getPropertyValue(object oFrom, string sPropertyName)
        {

            Type type = oFrom.GetType();
            // Type.GetProperty with only a name matches public properties case-sensitively, so
            // each path segment must match the property name exactly.
            PropertyInfo property = type.GetProperty(sPropertyName);
            if (property == null)
            {
                if (sPropertyName.Contains('.'))
                {
                    string sChildPropertyName1 = sPropertyName.Substring(0, sPropertyName.IndexOf('.'));
                    property = type.GetProperty(sChildPropertyName1);
                    return getPropertyValue(property.GetValue(oFrom, null), sPropertyName.Substring(sPropertyName.IndexOf('.') + 1));
                }
            }
            return property.GetValue(oFrom, null);
        }
        #endregion

        #region Civil 3D object public static methods

        /// <summary>
        /// Replaces tinSurfs with a new list, then adds each surface from the cached document that
        /// is a TinSurface and not a volume surface. Any exception is caught and gives false, with
        /// tinSurfs holding whatever was added before the failure.
        /// </summary>
        public static bool GetTinSurfaces(ref List<TinSurface> tinSurfs)
        {
            bool bRetVal = true;
            tinSurfs = new List<TinSurface>();

            try
            {
                // The transaction runs on the active drawing's database while the surface IDs come
                // from the cache. The two refer to the same drawing only when the cache holds the
                // active drawing's document.
                Database tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                {
                    using (Transaction trSurfaces = tr.TransactionManager.StartTransaction())
                    {
                        // Fills the cache only if it is empty. A cache left pointing at another
                        // database, for example by SetCivilDocument(db), is used as it is.
                        if (_cvDoc == null)
                            SetCivilDocument();

                        foreach (ObjectId idSurface in _cvDoc.GetSurfaceIds())
                        {
                            Surface surf = (Surface)idSurface.GetObject(OpenMode.ForRead);
                            // Two filters: IsVolumeSurface rejects volume surfaces, then the type
                            // test keeps only TinSurface instances. A non-volume surface of
                            // another Surface type is skipped.
                            if (!surf.IsVolumeSurface)
                                if (surf is TinSurface)
                                    tinSurfs.Add((TinSurface)surf);
                        }
                        // Committed, so the returned surfaces pass to the caller's transaction.
                        trSurfaces.Commit();
                    }
                }
            }
            catch (Exception)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Same selection as GetTinSurfaces, but it collects Name strings. sSurfaces is replaced
        /// with a new list and filled in GetSurfaceIds order, with no check for duplicate names.
        /// </summary>
        public static bool GetTinSurfaceNames(ref List<string> sSurfaces)
        {
            bool bRetVal = true;
            sSurfaces = new List<string>();

            try
            {
                Database tr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                {
                    // The transaction is held only by the using statement and is never committed.
                    // It ends when the block exits, after the names, which are plain strings, have
                    // been copied out.
                    using (tr.TransactionManager.StartTransaction())
                    {
                        if (_cvDoc == null)
                            SetCivilDocument();

                        foreach (ObjectId idSurface in _cvDoc.GetSurfaceIds())
                        {
                            Surface surf = (Surface)idSurface.GetObject(OpenMode.ForRead);
                            if (!surf.IsVolumeSurface)
                                if (surf is TinSurface)
                                    sSurfaces.Add(surf.Name);
                        }
                    }
                }
            }
            catch (Exception)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Appends rather than replaces: unlike the TIN methods, it does not reset flList, so
        /// existing entries stay and a second call adds every feature line again. flList must be
        /// non-null; otherwise the first Add throws, the exception is caught, and the method
        /// returns false. It reads CivilApplication.ActiveDocument and neither reads nor changes
        /// the shared cache.
        /// </summary>
        public static bool GetFeatureLines(ref List<FeatureLine> flList)
        {
            bool bRetVal = true;
            try
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                // Locks the active document while the sites and feature lines are read. The using
                // block releases the lock only after the inner transaction has been disposed.
                DocumentLock acDocLock = doc.LockDocument();
                CivilDocument cDoc = CivilApplication.ActiveDocument;
                using (acDocLock)
                {
                    Database tr = doc.Database;
                    {
                        using (Transaction trSites = tr.TransactionManager.StartTransaction())
                        {
                            // Only feature lines reached through the drawing's sites are
                            // collected, site by site in GetSiteIds order, with each site's lines
                            // in GetFeatureLineIds order.
                            foreach (ObjectId idSite in cDoc.GetSiteIds())
                            {
                                Site site = (Site)idSite.GetObject(OpenMode.ForRead);
                                foreach (ObjectId idFeatureLine in site.GetFeatureLineIds())
                                {
                                    FeatureLine fl = (FeatureLine)idFeatureLine.GetObject(OpenMode.ForRead);
                                    flList.Add(fl);
                                }
                            }
                            // Committed, so the returned feature lines pass to the caller's
                            // transaction.
                            trSites.Commit();
                        }
                    }
                }
            }
            catch (Exception)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        #endregion
    }
}
