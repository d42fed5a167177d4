/*
 * Turns two existing two-point links that share an end point into a tessellated rounding arc, and
 * adds that arc to the geometry as a new link whose end points get their own names and codes.
 * Every argument is stored in the base property collection and read back through
 * PropertyCollection_Get. The constructor passes a change method for each of the three name
 * properties, and each name setter saves the current value in a shadow field first, so the change
 * method can pass the old and new name to OnGeometryNameChanged. At run time, both execute
 * overrides call InternalExecute, which resolves the two links, finds their shared vertex, clamps
 * the tessellation, computes the arc and then calls SetProductProperties. At design time,
 * SubValidateInDesigntime checks that the link number is not a duplicate and that both link names
 * exist.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Expressions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
  [Designer(typeof(FilletArcDesigner))]
  [ToolboxBitmap(typeof(FilletArcActivity), "Resources.Icons.fillet_arc_toolbox.ico")]
  [FilletArcAutoNumbering]
  public class FilletArcActivity : SubassemblyActivity, ICustomAccessProperty, IDesigntimeValidate
  {
    #region Default parameters
    /// <summary>
    /// Default segment count used by the constructor. InternalExecute clamps the run-time value to
    /// the range 2 to 100 and passes one more to GetRoundingArc, so 8 becomes 9.
    /// </summary>
    private const int DefaultTessellation = 8;

    #endregion

    #region Argument holder

    /// <summary>
    /// Holds the link number argument as it was before the latest set. The setter fills it before
    /// storing the new value, and LinkNumberOnChanged compares against it to detect a real rename.
    /// </summary>
    private InArgument<string> _linkNumber;
    /// <summary>
    /// Shadow of StartPointName's earlier argument, kept the same way as _linkNumber for rename
    /// reporting.
    /// </summary>
    private InArgument<string> startPointName;
    /// <summary>
    /// Shadow of EndPointName's earlier argument, used by EndPointNameOnChanged.
    /// </summary>
    private InArgument<string> endPointName;

    #endregion
    #region IDesigntimeValidate interface implementation

    /// <summary>
    /// Collects non-warning errors and returns an empty list when every check passes. Each failing
    /// check adds its own error, so both link errors can appear together.
    /// </summary>
    public override List<System.Activities.Validation.ValidationError> SubValidateInDesigntime(int activityId)
    {
      var errors = new List<System.Activities.Validation.ValidationError>();

      // Validate the link number and this ActivityDesigntime contains a specified link name.
      if (this.LinkNumber != null && LinkNumber.Expression != null)
      {
        // Reads the literal text of the link number, which is the name checked for uniqueness in
        // the code path tree.
        var linkName = (this.LinkNumber.Expression as Literal<string>).Value;

        // A false result from the helper is reported as a duplicate name and attached to the
        // "GeometryName" property.
        if (!GeomertyNameCheckHelper.Execute(WorkflowDesigntime.ActivityDesigntime.Instance.CodePathTree, linkName, activityId))
        {
          errors.Add(new System.Activities.Validation.ValidationError(Resource.Message_Validate_Duplicate_Name, false, "GeometryName"));
        }
      }

      // Names of the links visible to this activity id. FirstLink and SecondLink are each checked
      // against this same list.
      var allLinkNames = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, activityId);
      if (!this.LinkArgumentValidate(FirstLink, allLinkNames))
      {
        string message = string.Format(Resource.Message_Validate_Invalid_Value, Resource.DisplayName_FilletArc_FirstLink);
        errors.Add(new System.Activities.Validation.ValidationError(message, false, nameof(FirstLink)));
      }
      if (!this.LinkArgumentValidate(SecondLink, allLinkNames))
      {
        string message = string.Format(Resource.Message_Validate_Invalid_Value, Resource.DisplayName_FilletArc_SecondLink);
        errors.Add(new System.Activities.Validation.ValidationError(message, false, nameof(SecondLink)));
      }
      return errors;
    }

    #endregion

    #region Argument reference group - LINK

    /// <summary>
    /// Gets or sets the number for the roadway link.
    /// </summary>
    [CustomCategory(typeof(Resource), "Category_Link", 1)]
    [CustomDisplayName(typeof(Resource), "DisplayName_LinkNumber", 1)]
    [Editor(typeof(StringTextBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
    [RequiredArgument]
    [LinkAutoNumbering(nameof(StartPointName), nameof(EndPointName))]
    public InArgument<string> LinkNumber
    {
      // Returns null when nothing of type InArgument<string> is stored under this property name.
      get { return PropertyCollection_Get(this.PropertyName(p => p.LinkNumber)) as InArgument<string>; }
      set
      {
        // Saves the current argument before overwriting it, so LinkNumberOnChanged still knows the
        // old name.
        _linkNumber = this.LinkNumber;
        PropertyCollection_Set(this.PropertyName(p => p.LinkNumber), value, null);
      }
    }

    /// <summary>
    /// Reports a link-number rename. A null value returns early and leaves the shadow field
    /// unchanged. The same argument object is also ignored, because the comparison is by reference.
    /// Otherwise the shadow field is updated before the old and new arguments are passed on.
    /// </summary>
    protected void LinkNumberOnChanged(object value)
    {
      if (value == null)
      {
        return;
      }

      var valueArgu = (InArgument<string>)value;
      if (valueArgu == _linkNumber)
      {
        return;
      }

      var oldName = _linkNumber;
      this._linkNumber = value as InArgument<string>;
      OnGeometryNameChanged(this.PropertyName(p => p.LinkNumber), oldName, this._linkNumber);
    }

    /// <summary>
    /// Gets or sets the optional codes for the roadway link.
    /// </summary>
    [CustomCategory(typeof(Resource), "Category_Link", 1)]
    [CustomDisplayName(typeof(Resource), "DisplayName_LinkCodes", 2)]
    [Editor(typeof(LinkCodeComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
    [CanReferParameterName]
    [CanReferVariableName]
    [CanReferLinkCodeName]
    public List<InArgument<string>> LinkCodes
    {
      get
      {
        // Can be null if no codes were ever set. CacheMetadata binds and validates whatever list
        // is stored here.
        return PropertyCollection_Get(this.PropertyName(p => p.LinkCodes)) as List<InArgument<string>>;
      }
      set
      {
        PropertyCollection_Set(this.PropertyName(p => p.LinkCodes), value, null);
      }
    }
    #endregion

    #region Argument reference group - TESSELLATION

    /// <summary>
    /// Name of the first link to round. At run time it is resolved with geometry.GetLink, and a
    /// missing link stops execution with an error. The arc's first-side point pt1 comes from this
    /// link.
    /// </summary>
    [CustomCategory(typeof(Resource), "Category_FilletArc_GeometryProperties", 2)]
    [CustomDisplayName(typeof(Resource), "DisplayName_FilletArc_FirstLink", 1)]
    [Editor(typeof(LinkComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
    [RequiredArgument]
    [CanReferGeometryName]
    public InArgument<string> FirstLink
    {
      get
      {
        return PropertyCollection_Get(this.PropertyName(p => p.FirstLink)) as InArgument<string>;
      }
      set
      {
        PropertyCollection_Set(this.PropertyName(p => p.FirstLink), value, null);
      }
    }

    /// <summary>
    /// Name of the second link. It is resolved and validated like FirstLink, and it supplies pt2.
    /// </summary>
    [CustomCategory(typeof(Resource), "Category_FilletArc_GeometryProperties", 2)]
    [CustomDisplayName(typeof(Resource), "DisplayName_FilletArc_SecondLink", 2)]
    [Editor(typeof(LinkComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
    [RequiredArgument]
    [CanReferGeometryName]
    public InArgument<string> SecondLink
    {
      get
      {
        return PropertyCollection_Get(this.PropertyName(p => p.SecondLink)) as InArgument<string>;
      }
      set
      {
        PropertyCollection_Set(this.PropertyName(p => p.SecondLink), value, null);
      }
    }

    /// <summary>
    /// Requested segment count for the arc. Out-of-range values are clamped with a warning rather
    /// than rejected.
    /// </summary>
    [CustomCategory(typeof(Resource), "Category_FilletArc_GeometryProperties", 2)]
    [CustomDisplayName(typeof(Resource), "DisplayName_FilletArc_Tessellation", 3)]
    [RequiredArgument]
    [CanReferParameterName]
    [CanReferVariableName]
    [TesselationDependence]
    public InArgument<int> Tessellation
    {
      get
      {
        return PropertyCollection_Get(this.PropertyName(p => p.Tessellation)) as InArgument<int>;
      }
      set
      {
        PropertyCollection_Set(this.PropertyName(p => p.Tessellation), value, null);
      }
    }

    #endregion

    #region Argument reference group - ROUND

    /// <summary>
    /// Only ByLength changes behaviour here. Any other value, including the constructor's ByRadius
    /// default, passes false as byLength to GetRoundingArc.
    /// </summary>
    [CustomCategory(typeof(Resource), "Category_FilletArc_GeometryProperties", 2)]

    [CustomDisplayName(typeof(Resource), "DisplayName_FilletArc_RoundBy", 4)]
    [Editor(typeof(RoundByCombobox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
    [RequiredArgument]
    public InArgument<RoundByEnum> RoundBy
    {
      get
      {
        return PropertyCollection_Get(this.PropertyName(p => p.RoundBy)) as InArgument<RoundByEnum>;
      }
      set
      {
        PropertyCollection_Set(this.PropertyName(p => p.RoundBy), value, null);
      }
    }


    /// <summary>
    /// Passed unchanged to GetRoundingArc, which reads it according to RoundBy. When that call
    /// rejects the value, it returns InvalidParam and the activity stops with an error. The
    /// constructor default is 3.0.
    /// </summary>
    [CustomCategory(typeof(Resource), "Category_FilletArc_GeometryProperties", 2)]

    [CustomDisplayName(typeof(Resource), "DisplayName_FilletArc_RoundParameter", 5)]
    [RequiredArgument]
    [CanReferParameterName]
    [CanReferVariableName]
    public InArgument<double> RoundParameter
    {
      get
      {
        return PropertyCollection_Get(this.PropertyName(p => p.RoundParameter)) as InArgument<double>;
      }
      set
      {
        PropertyCollection_Set(this.PropertyName(p => p.RoundParameter), value, null);
      }
    }
    #endregion

    #region Argument reference group - START POINT

    /// <summary>
    /// Gets or sets the name for the roadway start point  at the start of the link.
    /// </summary>
    [CustomCategory(typeof(Resource), "Category_FilletArc_Points", 3)]
    [CustomDisplayName(typeof(Resource), "DisplayName_FilletArc_StartPointName", 1)]
    [Editor(typeof(StringTextBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
    [RequiredArgument]
    [PointAutoNumbering]
    public InArgument<string> StartPointName
    {
      get { return PropertyCollection_Get(this.PropertyName(p => p.StartPointName)) as InArgument<string>; }
      set
      {
        // Keeps the previous start-point name so StartPointNameOnChanged can report the old and
        // new values.
        this.startPointName = this.StartPointName;
        PropertyCollection_Set(this.PropertyName(p => p.StartPointName), value, null);
      }
    }

    /// <summary>
    /// Called when [point number changed].
    /// </summary>
    /// <param name="value">The value.</param>
    protected void StartPointNameOnChanged(object value)
    {
      // Null leaves the shadow field untouched. A repeat of the same argument object is also
      // ignored.
      if (value == null)
      {
        return;
      }

      var valueArgu = (InArgument<string>)value;
      if (valueArgu == startPointName)
      {
        return;
      }

      var oldName = startPointName;
      this.startPointName = (InArgument<string>)value;
      // The shadow field already holds the new argument here, so oldName carries the previous one.
      OnGeometryNameChanged(this.PropertyName(p => p.StartPointName), oldName, startPointName);
    }

    [CustomCategory(typeof(Resource), "Category_FilletArc_Points", 3)]
    [CustomDisplayName(typeof(Resource), "DisplayName_FilletArc_StartPointCode", 2)]
    [Editor(typeof(PointCodeComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
    [CanReferParameterName]
    [CanReferVariableName]
    [CanReferPointCodeName]
    public List<InArgument<string>> StartPointCodes
    {
      get
      {
        return PropertyCollection_Get(this.PropertyName(p => p.StartPointCodes)) as List<InArgument<string>>;
      }
      set
      {
        PropertyCollection_Set(this.PropertyName(p => p.StartPointCodes), value, null);
      }
    }

    #endregion

    #region Argument reference group - END POINT

    /// <summary>
    /// Gets or sets the name for the roadway end point at the end of the link.
    /// </summary>
    [CustomCategory(typeof(Resource), "Category_FilletArc_Points", 3)]
    [CustomDisplayName(typeof(Resource), "DisplayName_FilletArc_EndPointName", 3)]
    [Editor(typeof(StringTextBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
    [RequiredArgument]
    [PointAutoNumbering]
    public InArgument<string> EndPointName
    {
      get { return PropertyCollection_Get(this.PropertyName(p => p.EndPointName)) as InArgument<string>; }
      set
      {
        // Keeps the previous end-point name so EndPointNameOnChanged can report the old and new
        // values.
        this.endPointName = this.EndPointName;
        PropertyCollection_Set(this.PropertyName(p => p.EndPointName), value, null);
      }
    }

    /// <summary>
    /// Called when [point number changed].
    /// </summary>
    /// <param name="value">The value.</param>
    protected void EndPointNameOnChanged(object value)
    {
      // Mirrors StartPointNameOnChanged. Null, or the same argument object, causes no rename
      // notification.
      if (value == null)
      {
        return;
      }

      var valueArgu = (InArgument<string>)value;
      if (valueArgu == endPointName)
      {
        return;
      }

      var oldName = endPointName;
      this.endPointName = (InArgument<string>)value;
      OnGeometryNameChanged(this.PropertyName(p => p.EndPointName), oldName, endPointName);
    }

    [CustomCategory(typeof(Resource), "Category_FilletArc_Points", 3)]
    [CustomDisplayName(typeof(Resource), "DisplayName_FilletArc_EndPointCode", 4)]
    [Editor(typeof(PointCodeComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
    [CanReferParameterName]
    [CanReferVariableName]
    [CanReferPointCodeName]
    public List<InArgument<string>> EndPointCodes
    {
      get
      {
        return PropertyCollection_Get(this.PropertyName(p => p.EndPointCodes)) as List<InArgument<string>>;
      }
      set
      {
        PropertyCollection_Set(this.PropertyName(p => p.EndPointCodes), value, null);
      }
    }

    #endregion

    /// <summary>
    /// Sets the run-time defaults through the property setters: 8 segments, rounding by radius and
    /// a parameter of 3.0. It then stores the three name properties along with their change
    /// methods.
    /// </summary>
    public FilletArcActivity()
    {
      this.Tessellation = new InArgument<int>(FilletArcActivity.DefaultTessellation);
      this.RoundBy = new InArgument<RoundByEnum>(RoundByEnum.ByRadius);
      this.RoundParameter = new InArgument<double>(3.0);

      // _linkNumber is still null when this runs, so all three name properties start out null.
      PropertyCollection_Set(this.PropertyName(p => p.LinkNumber), _linkNumber, LinkNumberOnChanged);
      PropertyCollection_Set(this.PropertyName(p => p.EndPointName), null, EndPointNameOnChanged);
      PropertyCollection_Set(this.PropertyName(p => p.StartPointName), null, StartPointNameOnChanged);
    }

    /// <summary>
    /// Determines whether an angle is formed by the two links:
    /// roadLinkOne----pt1--->pt2---roadLinkTwo
    /// by two links, angle vertex, and the end points that doesn't coincide.
    /// </summary>
    /// <param name="link1"></param>
    /// <param name="link2"></param>
    /// <param name="vertex">If angle formed, it means the two links link to the vertex and it must be one of the end points of the two links.</param>
    /// <param name="pt1"></param>
    /// <param name="pt2"></param>
    /// <returns></returns>
    private bool IsAngleFormed(Link link1, Link link2, out Point vertex, out Point pt1, out Point pt2)
    {
      // Only straight two-point links can form the angle. Any other point count returns false with
      // all outputs null.
      if (link1.Points.Count != 2 || link2.Points.Count != 2)
      {
        vertex = null;
        pt1 = null;
        pt2 = null;
        return false;
      }

      // The four cases are tried in order, and the first shared GeometryId wins. pt1 is always
      // link1's other end and pt2 is always link2's other end. Example: link1 A→B and link2 B→C
      // match the third case, giving vertex B, pt1 A and pt2 C. If the two links share both ends,
      // the first case is taken.
      if (link1.StartPoint.GeometryId == link2.StartPoint.GeometryId)
      {
        vertex = link1.StartPoint;
        pt1 = link1.EndPoint;
        pt2 = link2.EndPoint;
        return true;
      }

      if (link1.StartPoint.GeometryId == link2.EndPoint.GeometryId)
      {
        vertex = link1.StartPoint;
        pt1 = link1.EndPoint;
        pt2 = link2.StartPoint;
        return true;
      }

      if (link1.EndPoint.GeometryId == link2.StartPoint.GeometryId)
      {
        vertex = link1.EndPoint;
        pt1 = link1.StartPoint;
        pt2 = link2.EndPoint;
        return true;
      }

      if (link1.EndPoint.GeometryId == link2.EndPoint.GeometryId)
      {
        vertex = link1.EndPoint;
        pt1 = link1.StartPoint;
        pt2 = link2.StartPoint;
        return true;
      }

      vertex = null;
      pt1 = null;
      pt2 = null;
      return false;
    }

    /// <summary>
    /// Layout mode and roadway mode run the same logic.
    /// </summary>
    protected override void LayoutExecute(CodeActivityContext context)
    {
      this.InternalExecute(context);
    }

    protected override void RoadwayExecute(CodeActivityContext context)
    {
      this.InternalExecute(context);
    }

    /// <summary>
    /// Performs the tasks associated with this activity.
    /// </summary>
    /// <param name="context">The execution context under which the activity executes.</param>
    private void InternalExecute(CodeActivityContext context)
    {
      // Both links are looked up by name in the geometry supplied to this activity. If either name
      // is not found, an error is recorded and nothing is added.
      var geometry = context.GetValue(Geometry);
      var str_link_one = context.GetValue(FirstLink);
      Link link_one = geometry.GetLink(str_link_one);

      var str_link_two = context.GetValue(SecondLink);
      Link link_two = geometry.GetLink(str_link_two);

      if (link_one == null || link_two == null)
      {
        this.RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_FilletArc_LinkNotExist);
        return;
      }

      Point vertex;
      Point pt1;
      Point pt2;
      if (!this.IsAngleFormed(link_one, link_two, out vertex, out pt1, out pt2))
      {
        this.RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_FilletArc_CantFillet);
        return;
      }

      // Converts the enum into the boolean flag expected by GetRoundingArc.
      bool byLength = context.GetValue(this.RoundBy) == RoundByEnum.ByLength;
      double parameter = context.GetValue(this.RoundParameter);

      int tessellation = context.GetValue(this.Tessellation);
      // The upper bound is applied first, then the lower bound, and each clamp records its own
      // warning. For example, 150 becomes 100, and 0 or a negative value becomes 2.
      if (tessellation > 100)
      {
        tessellation = 100;
        this.RecordErrorInfo(context, ErrorLevel.Warning, string.Format(Resource.ErrorHandling_TesselationTooLarge, 100));
      }
      if (tessellation < 2)
      {
        tessellation = 2;
        this.RecordErrorInfo(context, ErrorLevel.Warning, string.Format(Resource.ErrorHandling_TesselationTooSmall, 2));
      }

      var points = new List<Point>();
      // Passes one more than the clamped count, for example 2 becomes 3. The arc's points are
      // filled into the list through ref.
      var r = GeometryUtility.GetRoundingArc(vertex, pt1, pt2, byLength, parameter, tessellation + 1, ref points);
      // Failed and InvalidParam stop the activity before any link or point is added, so the
      // geometry is left unchanged. The two AdaptToPoint results still build the arc, after a warning
      // names the link the arc was fitted to.
      if (r == GeometryUtility.RoundResult.Failed)
      {
        RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_FilletArc_FilletFailed);
        return;
      }
      else if (r == GeometryUtility.RoundResult.InvalidParam)
      {
        RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_RoundDaylight_InvalidParameter);
        return;
      }

      // AdaptToPoint1 names the first link in the warning and AdaptToPoint2 names the second.
      // Either way, the arc is still built.
      if (r == GeometryUtility.RoundResult.AdaptToPoint1)
      {
        var message = string.Format(Resource.ErrorHandling_FilletArc_AdaptToLink, str_link_one);
        RecordErrorInfo(context, ErrorLevel.Warning, message);
      }
      else if (r == GeometryUtility.RoundResult.AdaptToPoint2)
      {
        var message = string.Format(Resource.ErrorHandling_FilletArc_AdaptToLink, str_link_two);
        RecordErrorInfo(context, ErrorLevel.Warning, message);
      }

      // The new link takes the arc points in the order GetRoundingArc produced them. The two
      // source links are not changed in this method.
      var newLink = new Link();
      newLink.Points.AddRange(points);

      // The link is passed by ref but is not reassigned inside the method.
      this.SetProductProperties(ref newLink, context, geometry);
    }

    /// <summary>
    /// Sets specific properties of the OutputProduct.
    /// </summary>
    /// <param name="link">The link.</param>
    /// <param name="context">The context.</param>
    /// <param name="geometry">The geometry.</param>
    private void SetProductProperties(ref Link link, CodeActivityContext context, Autodesk.SubassemblyComposer.WorkflowEngine.Geometry geometry)
    {
      // The new link is tagged with this activity's id and uses LinkNumber as its geometry id.
      link.ActivityId = context.GetValue(ActivityId);
      link.GeometryId = context.GetValue(LinkNumber);
      var codesLink = GetCodes(context, LinkCodes);
      link.Codes = codesLink;
      // IsCreatingAux is copied onto the link and onto both named end points.
      link.IsAuxiliary = this.IsCreatingAux;

      // Each task portal instance does not reference the global instance of the ActivityDesigntime.
      if (WorkflowDesigntime.ActivityDesigntime.Instance != null)
      {
        // Display names are copied only when the global designtime instance exists.
        link.DisplayName = this.DisplayName;
      }

      // The link is added before its end points are set up. Those end points are the same objects
      // held in link.Points, so the settings below also show through the link.
      geometry.Links.Add(link);

      // The first arc point gets StartPointName and its codes. Points between the two ends receive
      // no name or codes here.
      var linkStartPoint = link.Points.First();
      linkStartPoint.ActivityId = context.GetValue(ActivityId);
      linkStartPoint.GeometryId = context.GetValue(this.StartPointName);
      var codesLinkStart = GetCodes(context, StartPointCodes);
      linkStartPoint.Codes = codesLinkStart;
      linkStartPoint.IsAuxiliary = this.IsCreatingAux;

      // Each task portal instance does not reference the global instance of the ActivityDesigntime.
      if (WorkflowDesigntime.ActivityDesigntime.Instance != null)
      {
        linkStartPoint.DisplayName = this.DisplayName;
      }

      // If the arc holds only one point, First and Last are the same object, and these end-point
      // settings overwrite the start-point ones.
      var linkEndPoint = link.Points.Last();
      linkEndPoint.ActivityId = context.GetValue(ActivityId);
      linkEndPoint.GeometryId = context.GetValue(this.EndPointName);
      var codesLinkEnd = GetCodes(context, EndPointCodes);
      linkEndPoint.Codes = codesLinkEnd;
      linkEndPoint.IsAuxiliary = this.IsCreatingAux;

      // Each task portal instance does not reference the global instance of the ActivityDesigntime.
      if (WorkflowDesigntime.ActivityDesigntime.Instance != null)
      {
        linkEndPoint.DisplayName = this.DisplayName;
      }

      // Every arc point, including the unnamed intermediate ones, is added to the geometry's point
      // list.
      geometry.Points.AddRange(link.Points);
    }

    /// <summary>
    /// The property grid's descriptors are built by CreationRuleHelper from this instance.
    /// </summary>
    public override PropertyDescriptorCollection GetProperties()
    {
      return CreationRuleHelper.GetProperties(this, this);
    }

    /// <summary>
    /// The base metadata is registered first. Then each of the three code lists is bound under its
    /// property name, and after that all three are validated.
    /// </summary>
    protected override void CacheMetadata(CodeActivityMetadata metadata)
    {
      base.CacheMetadata(metadata);
      BindCodeArguments(metadata, LinkCodes, this.PropertyName(p => p.LinkCodes));
      BindCodeArguments(metadata, StartPointCodes, this.PropertyName(p => p.StartPointCodes));
      BindCodeArguments(metadata, EndPointCodes, this.PropertyName(p => p.EndPointCodes));
      ValidateCodeArguments(metadata, LinkCodes);
      ValidateCodeArguments(metadata, StartPointCodes);
      ValidateCodeArguments(metadata, EndPointCodes);
    }

    #region ICustomAccessProperty Members

    /// <summary>
    /// Property reads by name are routed through CreationRuleHelper.
    /// </summary>
    public object GetPropertyValue(string propertyName)
    {
      return CreationRuleHelper.GetPropertyValue(this, propertyName);
    }

    /// <summary>
    /// Property writes by name are routed through CreationRuleHelper.
    /// </summary>
    public void SetPropertyValue(string propertyName, object newValue)
    {
      CreationRuleHelper.SetPropertyValue(this, propertyName, newValue);
    }

    #endregion
  }
}
