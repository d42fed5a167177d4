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

namespace Autodesk.Civil.DynamoNodes
{
  /// <summary>
  /// Each node wraps one Civil 3D section view offset elevation label; trace registration lets a
  /// re-run reuse the label it made before.
  /// </summary>
  [DynamoServices.RegisterForTrace]
  public class SectionViewOffsetElevationLabel : Label
  {
    internal Civ.SectionViewOffsetElevationLabel TheSectionViewOffsetElevationLabel
    {
      get { return this.AcObject as Civ.SectionViewOffsetElevationLabel; }
    }

    internal SectionViewOffsetElevationLabel(Civ.SectionViewOffsetElevationLabel sectionViewOffsetElevationLabel, bool isDynamoOwned) : 
      base(sectionViewOffsetElevationLabel, isDynamoOwned)
    {
    }
    
    /// <summary>
    /// Create a new  offset elevation label at a specific offset and elevation
    /// </summary>
    /// <param name="sectionView">The section view container where the label lives</param>
    /// <param name="offset">Section view offset for the insertion point</param>
    /// <param name="elevation">Section view elevation for the insertion point</param>
    /// <param name="labelStyleName">The name of the label style to use</param>
    /// <param name="markerStyleName">The name of the marker style to use. If nothing is specified, the object has its marker erased.
    /// This argument applies only when the anchor point is different from the feature</param>
    /// <returns name="stationElevationLabel">New section view offset elevation label</returns>
    public static SectionViewOffsetElevationLabel ByOffsetElevation
    (
      SectionView sectionView,
      double offset,
      double elevation,
      string labelStyleName="",
      string markerStyleName=""
    )
    {
      if (sectionView == null) throw new ArgumentNullException("sectionView");
      Autodesk.Civil.ApplicationServices.CivilDocument cdoc=CivilApplication.ActiveDocument;
      if (cdoc == null) return null;
      string defaultLayerName = Civil3DUtility.GetDefaultLayerName(SettingsObjectLayerType.SectionViewLabel);
      ObjectId labelStyleId = LabelCreationHelper.GetLabelStyleIdOrDefault(labelStyleName, cdoc.Styles.LabelStyles.SectionViewLabelStyles.OffsetElevationLabelStyles, 
        new Func<Autodesk.Civil.Settings.SettingsCmdAddSectionViewOffElevLbl, PropertyObjectId>((settings) => settings.Styles.SectionViewOffsetElevationLabelStyleId));
      ObjectId markerStyleId = LabelCreationHelper.GetMarkerStyleId(markerStyleName);
      Block blk = Document.Current.ModelSpace;
      return CommonConstruct<SectionViewOffsetElevationLabel, Civ.SectionViewOffsetElevationLabel>(
        defaultLayerName,
        blk,
        (ctx) =>
        {
          // Unlike the profile view label, this label is created directly at the requested offset
          // and elevation, so a new label needs no move.
          ObjectId id = Civ.SectionViewOffsetElevationLabel.Create(sectionView.InternalObjectId, offset, elevation, labelStyleId, markerStyleId);
          return ctx.Transaction.GetObject(id, OpenMode.ForWrite) as Civ.SectionViewOffsetElevationLabel;
        },
        (ctx, aLabel, existing) =>
        {
          // Offset, elevation and style are set here only on a reused label, since Create has
          // already applied them to a new one.
          if (existing)
          {
            // A reused label from another section view is rejected so that a new one is made
            // instead.
            if (aLabel.FeatureId != sectionView.InternalObjectId) return false;
            aLabel.Offset = offset;
            aLabel.Elevation = elevation;
            aLabel.StyleId = labelStyleId;
          }
          // The marker is set on both new and reused labels, and a blank or whitespace name clears
          // it.
          aLabel.AnchorMarkerStyleId = (String.IsNullOrWhiteSpace(markerStyleName)) ? ObjectId.Null : markerStyleId;
          return true;
        }
      );
    }
    
    /// <summary>
    /// Sets or gets the section view offset for the label
    /// </summary>
    /// <returns name="offset">Section view offset of the label on the assigned section view</returns>
    public double Offset
    {
      get
      {
        return TheSectionViewOffsetElevationLabel.Offset;
      }
    }

    /// <summary>
    /// Set the section view offset for this label
    /// </summary>
    /// <param name="offset">The section view offset</param>
    /// <returns name="SVLabel">The section view offset elevation label with the new offset</returns>
    public SectionViewOffsetElevationLabel SetOffset(double offset)
    {
      // A value within 1e-05 of the current offset is treated as unchanged and nothing is written,
      // e.g. 12.000004 against 12.0.
      if (!Dn.Utilities.Aeq(TheSectionViewOffsetElevationLabel.Offset, offset, 1e-05))
      {
        TheSectionViewOffsetElevationLabel.UpgradeOpen();
        TheSectionViewOffsetElevationLabel.Offset = offset;
        TheSectionViewOffsetElevationLabel.DowngradeOpen();
      }
      return this;
    }

    /// <summary>
    /// Sets or gets the elevation of the label
    /// </summary>
    /// <returns name="elevation">Elevation of the label</returns>
    public double Elevation
    {
      get
      {
        return TheSectionViewOffsetElevationLabel.Elevation;
      }
    }

    /// <summary>
    /// Set the elevation for this label
    /// </summary>
    /// <param name="elevation">The elevation</param>
    /// <returns name="SVLabel">The section view offset elevation label with the new elevation</returns>
    public SectionViewOffsetElevationLabel SetElevation(double elevation)
    {
      // The same 1e-05 tolerance applies: an elevation within it is not written.
      if (!Dn.Utilities.Aeq(TheSectionViewOffsetElevationLabel.Elevation, elevation, 1e-05))
      {
        TheSectionViewOffsetElevationLabel.UpgradeOpen();
        TheSectionViewOffsetElevationLabel.Elevation = elevation;
        TheSectionViewOffsetElevationLabel.DowngradeOpen();
      }
      return this;
    }

    /// <summary>
    /// Sets or gets the horizontal anchor section ... left section.
    /// </summary>
    /// <returns name="section">Returns the horizontal anchor section.</returns>
    public Section Section1
    {
      get
      {
        using (DocumentContext ctx = new DocumentContext(this.AcDatabase))
        {
          var objId = TheSectionViewOffsetElevationLabel.Section1Id;
          // No anchor section assigned gives null.
          if (objId == ObjectId.Null) return null;
          var obj = ctx.Transaction.GetObject(objId, OpenMode.ForRead) as Civ.Section;
          // The wrapper is created with isDynamoOwned false, so the section belongs to the drawing
          // and not to this node.
          if (obj != null) return new Section(obj, false);
          return null;
        }
      }
    }

    /// <summary>
    /// Set the horizontal anchor section ... left section.
    /// </summary>
    /// <param name="section">The horizontal anchor section.</param>
    /// <returns name="SVLabel">The label with the assigned horizontal anchor section.</returns>
    public SectionViewOffsetElevationLabel SetSection1(Section section)
    {
      TheSectionViewOffsetElevationLabel.UpgradeOpen();
      // Passing null clears the anchor by storing ObjectId.Null.
      ObjectId objId = (section?.InternalObjectId) ?? ObjectId.Null;
      TheSectionViewOffsetElevationLabel.Section1Id = objId;
      TheSectionViewOffsetElevationLabel.DowngradeOpen();
      return this;
    }

    /// <summary>
    /// Sets or gets the offset anchor section ... right section.
    /// </summary>
    /// <returns name="section">Returns the offset anchor section.</returns>
    public Section Section2
    {
      get
      {
        using (DocumentContext ctx = new DocumentContext(this.AcDatabase))
        {
          var objId = TheSectionViewOffsetElevationLabel.Section2Id;
          if (objId == ObjectId.Null) return null;
          var obj = ctx.Transaction.GetObject(objId, OpenMode.ForRead) as Civ.Section;
          if (obj != null) return new Section(obj, false);
          return null;
        }
      }
    }

    /// <summary>
    /// Set the offset anchor section ... right section.
    /// </summary>
    /// <param name="section">The offset anchor section.</param>
    /// <returns name="SVLabel">The label with the assigned offset anchor section.</returns>
    public SectionViewOffsetElevationLabel SetSection2(Section section)
    {
      TheSectionViewOffsetElevationLabel.UpgradeOpen();
      ObjectId objId = (section?.InternalObjectId) ?? ObjectId.Null;
      TheSectionViewOffsetElevationLabel.Section2Id = objId;
      TheSectionViewOffsetElevationLabel.DowngradeOpen();
      return this;
    }

    /// <summary>
    /// String representation of the section view offset elevation label
    /// </summary>
    /// <returns name="stationElesvationLabelString">The string representation</returns>
    public override string ToString()
    {
      SectionView sv = this.ObjectAttachedTo as SectionView;
      // The label must be attached to a section view here, since its name is read from it.
      string stationElevationLabelString = $"SectionViewOffsetElevationLabel(Style = {TheLabel.StyleName}, Section View = {sv.Name})";
      return stationElevationLabelString;
    }
  }
}
