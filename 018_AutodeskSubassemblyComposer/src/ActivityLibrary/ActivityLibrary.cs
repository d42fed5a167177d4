/*
 * Declares the shared vocabulary for the geometry activities: delegates for callbacks, enums that
 * list user choices, and the interfaces that rule objects implement. Most enum members carry an
 * EnumItemProcessor attribute naming the rule type for that choice, and an EnumDisplayName
 * attribute giving a key into Resource for the label shown. Every rule interface extends
 * ICreationRule, which covers setup, properties and design-time checks over a name-keyed argument
 * dictionary, and ICustomAccessProperty, which reads and writes properties by name. Each
 * specialised interface then adds its own Execute that returns a Link, a Point or a list of
 * points.
 */
namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    using System.Activities;
    using System.Activities.Presentation.Model;
    using System.Activities.Validation;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
    using Autodesk.SubassemblyComposer.WorkflowEngine;

    public delegate void ComputeLoopLinks(CreateLoop createloop);

    public delegate void ComputeOffsetLinks(CreateOffset createoffset);

    /// <summary>
    /// No explicit values are given, so ArcGeneral is 0, Arc3Points is 1 and ParabolaGeneral is 2;
    /// the default value of a CurveType field is therefore ArcGeneral.
    /// </summary>
    public enum CurveType
    {
        [EnumItemProcessor(typeof(ArcGeneral))]
        [EnumDisplayName(typeof(Resource), "CurveType_ArcGeneral")]
        ArcGeneral,
        [EnumItemProcessor(typeof(Arc3Points))]
        [EnumDisplayName(typeof(Resource), "CurveType_Arc3Points")]
        Arc3Points,
        [EnumItemProcessor(typeof(ParabolaGeneral))]
        [EnumDisplayName(typeof(Resource), "CurveType_ParabolaGeneral")]
        ParabolaGeneral,
    }

    /// <summary>
    /// CacheMetadata, RefreshArguments and SyncProperty all take the same dictionary of arguments
    /// keyed by name, so a rule's argument names must agree across these calls.
    /// </summary>
    interface ICreationRule : ICustomAccessProperty
    {
        void CacheMetadata(
            CodeActivityMetadata metadata,
            Dictionary<string, Argument> arguments);

        PropertyDescriptorCollection GetProperties(object ownerInstance);

        void RefreshArguments(
            Dictionary<string, Argument> arguments);

        void SyncProperty(Dictionary<string, Argument> arguments);

        /// <summary>
        /// The lists of valid point and link names are passed in, so a check can test whether a
        /// referenced name exists; problems come back as a list of errors.
        /// </summary>
        List<ValidationError> DesigntimeValidation(IDesigntimeValidate validate, ObservableCollection<string> validPointNames,
            ObservableCollection<string> validLinkNames);
    }

    interface ICurveRule : ICreationRule, ICustomAccessProperty
    {
        /// <summary>
        /// Builds the Link between the given start and end points for one side, with the increment
        /// count passed in; problems are reported through recordError.
        /// </summary>
        Link Execute(CodeActivityContext context, Geometry geometry, Point startPoint, Point endPoint, int side, int noIncrements, IRecordError recordError);
    }

    /// <summary>
    /// Values pass as object, so callers must cast what GetPropertyValue returns, and
    /// SetPropertyValue accepts any value for a given name.
    /// </summary>
    internal interface ICustomAccessProperty
    {
        object GetPropertyValue(string propertyName);
        void SetPropertyValue(string propertyName, object newValue);
    }

    interface IDaylightRoundRule : ICreationRule, ICustomAccessProperty
    {
        /// <summary>
        /// The result is passed by ref so that the rule can write its rounding outcome back to the
        /// caller alongside the returned Link.
        /// </summary>
        Link Execute(CodeActivityContext context, Point ptOutSurface, Point ptOnSurface, SurfaceTarget surface, int sampleCount, ref GeometryUtility.RoundResult result);
    }

    public delegate bool InvokeTaskDlg(ItemType type);
    internal interface IDesigntimeValidate
    {
        List<ValidationError> SubValidateInDesigntime(int activityId);
    }

    interface IIntersectionRule : ICreationRule, ICustomAccessProperty
    {
        List<Point> Execute(CodeActivityContext context, Geometry geom,
            int side, IRecordError recordError);
    }

    /// <summary>
    /// Numbering starts at 1, so the members are 1, 2 and 3, and a default 0 value matches no named
    /// member.
    /// </summary>
    public enum IntersectionType
    {
        [EnumItemProcessor(typeof(IntersectionTwoLinks))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "IntersectionType_DisplayName_IntersectionTwoLinks")]
        IntersectionTwoLinks = 1,
        [EnumItemProcessor(typeof(IntersectionLinkPointSlope))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "IntersectionType_DisplayName_IntersectionLinkPointSlope")]
        IntersectionLinkPointSlope,
        [EnumItemProcessor(typeof(IntersectionTwoPointsSlope))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "IntersectionType_DisplayName_IntersectionTwoPointsSlope")]
        IntersectionTwoPointsSlope,
    }

    interface IPointRule : ICreationRule, ICustomAccessProperty
    {
        /// <summary>
        /// Two separate entry points compute the point from fromPoint, one for layout mode and one
        /// for roadway mode; each implementing rule must supply both.
        /// </summary>
        Point LayoutExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int sider, IRecordError recordError);
        Point RoadwayExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int sider, IRecordError recordError);
    }

    /// <summary>
    /// Numbering starts at 1, so DeltaXAndDeltaY is 1 and InterpolatePoint is 9; an unset field
    /// holds 0, which is not a member.
    /// </summary>
    public enum PointGeometryType
    {
        [EnumItemProcessor(typeof(DeltaXAndDeltaY))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "PointGeometryType_DisplayName_DeltaXAndDeltaY")]
        DeltaXAndDeltaY = 1,
        [EnumItemProcessor(typeof(SlopeAndDeltaX))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "PointGeometryType_DisplayName_SlopeAndDeltaX")]
        SlopeAndDeltaX,
        [EnumItemProcessor(typeof(SlopeToSurface))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "PointGeometryType_DisplayName_SlopeToSurface")]
        SlopeToSurface,
        [EnumItemProcessor(typeof(DeltaXOnSurface))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "PointGeometryType_DisplayName_DeltaXOnSurface")]
        DeltaXOnSurface,
        [EnumItemProcessor(typeof(SlopeAndDeltaY))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "PointGeometryType_DisplayName_SlopeAndDeltaY")]
        SlopeAndDeltaY,
        [EnumItemProcessor(typeof(AngleAndDeltaX))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "PointGeometryType_DisplayName_AngleAndDeltaX")]
        AngleAndDeltaX,
        [EnumItemProcessor(typeof(AngleAndDeltaY))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "PointGeometryType_DisplayName_AngleAndDeltaY")]
        AngleAndDeltaY,
        [EnumItemProcessor(typeof(AngleAndDistance))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "PointGeometryType_DisplayName_AngleAndDistance")]
        AngleAndDistance,
        [EnumItemProcessor(typeof(InterpolatePoint))]
        [EnumDisplayName(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource), "PointGeometryType_DisplayName_InterpolatePoint")]
        InterpolatePoint,
    }

    public delegate void RefreshSelectionData();
    public delegate void RenameGeometryId(string oldName, string newName);

    /// <summary>
    /// ShowErrors is both readable and settable, so the caller can switch reporting on or off
    /// between calls to RecordErrorInfo.
    /// </summary>
    interface IRecordError
    {
        void RecordErrorInfo(ActivityContext context, ErrorLevel level, string msg);

        bool ShowErrors { get; set; }
    }

    /// <summary>
    /// These members carry display names but no EnumItemProcessor, so no rule type is tied to them;
    /// ByLength is 0 and ByRadius is 1.
    /// </summary>
    public enum RoundByEnum
    {
        [EnumDisplayName(typeof(Resource), "DaylightRound_RoundByEnum_ByLength")]
        ByLength,
        [EnumDisplayName(typeof(Resource), "DaylightRound_RoundByEnum_ByRadius")]
        ByRadius,
    }

    /// <summary>
    /// Stored as short, with ArcRounding set to 1 and ParabolicRounding to 2; the value 0 is not a
    /// member.
    /// </summary>
    public enum RoundOptionEnum : short
    {
        [EnumItemProcessor(typeof(ArcRounding))]
        [EnumDisplayName(typeof(Resource), "DaylightRound_RoundOptionEnum_Arc")]
        ArcRounding = 1,
        [EnumItemProcessor(typeof(ParabolicRounding))]
        [EnumDisplayName(typeof(Resource), "DaylightRound_RoundOptionEnum_Parabolic")]
        ParabolicRounding,
    }
}
