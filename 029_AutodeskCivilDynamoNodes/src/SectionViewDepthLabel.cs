using System;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;
using Civ = Autodesk.Civil.DatabaseServices;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;

using DB = Autodesk.Civil.DatabaseServices;
using Dn = Autodesk.AutoCAD.DynamoNodes;
using DS = Autodesk.DesignScript.Geometry;

namespace Autodesk.Civil.DynamoNodes
{
  /// <summary>
  /// Each node wraps one Civil 3D section view depth label; trace registration lets a re-run reuse
  /// the label it made before.
  /// </summary>
  [DynamoServices.RegisterForTrace]
  public class SectionViewDepthLabel : Label
  {
    internal Civ.SectionViewDepthLabel TheSectionViewDepthLabel
    {
      get { return this.AcObject as Civ.SectionViewDepthLabel; }
    }

    internal SectionViewDepthLabel(Civ.SectionViewDepthLabel sectionViewDepthLabel, bool isDynamoOwned) : 
      base(sectionViewDepthLabel, isDynamoOwned)
    {
    }
    
    /// <summary>
    /// Create a new section view depth label at the specified points
    /// </summary>
    /// <param name="sectionView">The section view container containing the label</param>
    /// <param name="point1">The start point for the depth label in a world location away from the section</param>
    /// <param name="point2">The end point for the depth label in a world location away from the section</param>
    /// <param name="labelStyleName">The name of the label style to use.</param>
    /// <returns name="sectionViewDepthLabel">New section view depth label</returns>
    public static SectionViewDepthLabel ByPoints
    (
      SectionView sectionView,
      DS.Point point1,
      DS.Point point2,
      string labelStyleName=""
    )
    {
      if (sectionView == null) throw new ArgumentNullException("sectionView");
      if (point1 == null) throw new ArgumentNullException("point1");
      if (point2 == null) throw new ArgumentNullException("point2");
      Autodesk.Civil.ApplicationServices.CivilDocument cdoc=CivilApplication.ActiveDocument;
      if (cdoc == null) return null;
      string defaultLayerName = Civil3DUtility.GetDefaultLayerName(SettingsObjectLayerType.SectionViewLabel);
      // Depth labels take their style from the grade label style collection and the depth grade
      // label setting.
      ObjectId labelStyleId = LabelCreationHelper.GetLabelStyleIdOrDefault(labelStyleName, cdoc.Styles.LabelStyles.SectionViewLabelStyles.GradeLabelStyles, 
        new Func<Autodesk.Civil.Settings.SettingsCmdAddSectionViewGradeLbl, PropertyObjectId>((settings) => settings.Styles.SectionViewDepthGradeLabelStyleId));
      Block blk = Document.Current.ModelSpace;
      return CommonConstruct<SectionViewDepthLabel, Civ.SectionViewDepthLabel>(
        defaultLayerName,
        blk,
        (ctx) =>
        {
          // Both points are converted from world X and Y to section view offset and elevation
          // before creation, and world Z is ignored.
          Point2d pt1 = WorldPointToSectionViewPoint(sectionView, point1);
          Point2d pt2 = WorldPointToSectionViewPoint(sectionView, point2);
          ObjectId id = Civ.SectionViewDepthLabel.Create(sectionView.InternalObjectId, pt1, pt2, labelStyleId);
          return ctx.Transaction.GetObject(id, OpenMode.ForWrite) as Civ.SectionViewDepthLabel;
        },
        (ctx, aLabel, existing) =>
        {
          // A new label already has its points and style from Create, so only a reused label is
          // updated here.
          if (existing)
          {
            // A reused label from another section view is rejected so that a new one is made
            // instead.
            if (aLabel.FeatureId != sectionView.InternalObjectId) return false;
            aLabel.StartPoint = WorldPointToSectionViewPoint(sectionView, point1);
            aLabel.EndPoint = WorldPointToSectionViewPoint(sectionView, point2);
            aLabel.StyleId = labelStyleId;
          }
          return true;
        }
      );
    }
    
    /// <summary>
    /// Sets or gets the first depth label measurement point in world space
    /// </summary>
    public DS.Point Point1
    {
      get
      {
        // Stored points are offset and elevation; they are mapped back to a world point with Z of
        // 0.
        return SectionViewPointToWorldPoint(this.ObjectAttachedTo as SectionView, TheSectionViewDepthLabel.StartPoint);
      }
    }

    /// <summary>
    /// Set the first measure point for this depth label
    /// </summary>
    /// <param name="point1">The first measure point in world coordinates</param>
    /// <returns name="SVDepthLabel">The section view depth label with the new point1</returns>
    public SectionViewDepthLabel SetPoint1(DS.Point point1)
    {
      // The world point is converted first, while the label is still open for read, and the label
      // is opened for write only around the assignment.
      Point2d svPt1 = WorldPointToSectionViewPoint(this.ObjectAttachedTo as SectionView, point1);
      TheSectionViewDepthLabel.UpgradeOpen();
      TheSectionViewDepthLabel.StartPoint = svPt1;
      TheSectionViewDepthLabel.DowngradeOpen();
      return this;
    }

    /// <summary>
    /// Sets or gets the second depth label measurement point in world space
    /// </summary>
    public DS.Point Point2
    {
      get
      {
        return SectionViewPointToWorldPoint(this.ObjectAttachedTo as SectionView, TheSectionViewDepthLabel.EndPoint);
      }
    }

    /// <summary>
    /// Set the second measure point for this depth label
    /// </summary>
    /// <param name="point2">The second measure point in world coordinates</param>
    /// <returns name="SVDepthLabel">The section view depth label with the new point2</returns>
    public SectionViewDepthLabel SetPoint2(DS.Point point2)
    {
      Point2d svPt2 = WorldPointToSectionViewPoint(this.ObjectAttachedTo as SectionView, point2);
      TheSectionViewDepthLabel.UpgradeOpen();
      TheSectionViewDepthLabel.EndPoint = svPt2;
      TheSectionViewDepthLabel.DowngradeOpen();
      return this;
    }

    /// <summary>
    /// Convert a world point to the local coordinate system of the section view
    /// </summary>
    /// <param name="sectionView">The section view</param>
    /// <param name="worldPoint">The world point</param>
    private static Point2d WorldPointToSectionViewPoint(SectionView sectionView, DS.Point worldPoint)
    {
      // The NaN start values are replaced by the section view's lookup; whatever that call leaves
      // in them is returned unchanged.
      double offset = Double.NaN;
      double elevation = Double.NaN;
      sectionView.TheSectionView.FindOffsetAndElevationAtXY(
        worldPoint.X,
        worldPoint.Y,
        ref offset,
        ref elevation
      );
      // X of the result holds the offset and Y holds the elevation, the layout StartPoint and
      // EndPoint expect.
      return new Point2d(offset, elevation);
    }

    /// <summary>
    /// Convert a point from the local coordinate system of the section view to the world
    /// </summary>
    /// <param name="sectionView">The section view</param>
    /// <param name="svPoint">The section view point</param>
    private static DS.Point SectionViewPointToWorldPoint(SectionView sectionView, Point2d svPoint)
    {
      double xWorld = Double.NaN;
      double yWorld = Double.NaN;
      sectionView.TheSectionView.FindXYAtOffsetAndElevation(
        svPoint.X,
        svPoint.Y,
        ref xWorld,
        ref yWorld
      );
      // The result is a two-dimensional world point, so its Z is 0.
      return DS.Point.ByCoordinates(xWorld, yWorld);
    }

    /// <summary>
    /// String representation of the section view depth label
    /// </summary>
    /// <returns name="SVDepthLabelString">The string representation</returns>
    public override string ToString()
    {
      SectionView sv = this.ObjectAttachedTo as SectionView;
      // The label must be attached to a section view here, since its name is read from it.
      string SVDepthLabelString = $"SectionViewDepthLabel(Style = {TheLabel.StyleName}, Section View = {sv.Name})";
      return SVDepthLabelString;
    }
  }
}
