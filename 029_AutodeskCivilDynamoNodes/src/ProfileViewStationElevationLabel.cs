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
  /// Each node wraps one Civil 3D station elevation label; trace registration lets a re-run of the
  /// same node reuse the label it made before instead of adding another.
  /// </summary>
  [DynamoServices.RegisterForTrace]
  public class ProfileViewStationElevationLabel : Label
  {
    internal Civ.StationElevationLabel TheStationElevationLabel
    {
      get { return this.AcObject as Civ.StationElevationLabel; }
    }

    internal ProfileViewStationElevationLabel(Civ.StationElevationLabel stationElevationLabel, bool isDynamoOwned) : 
      base(stationElevationLabel, isDynamoOwned)
    {
    }
    
    /// <summary>
    /// Create a new profile view station elevation label at a specific station and elevation
    /// </summary>
    /// <param name="profileView">The profile view container where the label lives</param>
    /// <param name="station">Profile view station for the insertion point</param>
    /// <param name="elevation">Profile view elevation for the insertion point</param>
    /// <param name="labelStyleName">The name of the label style to use</param>
    /// <param name="markerStyleName">The name of the marker style to use. If nothing is specified, the object has its marker erased.
    /// This argument applies only when the anchor point is different from the feature</param>
    /// <returns name="stationElevationLabel">New profile view station elevation label</returns>
    public static ProfileViewStationElevationLabel ByStationElevation
    (
      ProfileView profileView,
      double station,
      double elevation,
      string labelStyleName="",
      string markerStyleName=""
    )
    {
      if (profileView == null) throw new ArgumentNullException("profileView");
      Autodesk.Civil.ApplicationServices.CivilDocument cdoc=CivilApplication.ActiveDocument;
      if (cdoc == null) return null;
      string defaultLayerName = Civil3DUtility.GetDefaultLayerName(SettingsObjectLayerType.ProfileViewLabel);
      ObjectId labelStyleId = LabelCreationHelper.GetLabelStyleIdOrDefault(labelStyleName, cdoc.Styles.LabelStyles.ProfileViewLabelStyles.StationElevationLabelStyles, new Func<Autodesk.Civil.Settings.SettingsCmdAddProfileViewStaElevLbl, PropertyObjectId>((settings) => settings.Styles.ProfileStationAndElevationLabelStyleId));
      ObjectId markerStyleId = LabelCreationHelper.GetMarkerStyleId(markerStyleName);
      Block blk = Document.Current.ModelSpace;
      return CommonConstruct<ProfileViewStationElevationLabel,Civ.StationElevationLabel>(
        defaultLayerName,
        blk,
        (ctx) =>
        {
          // The label is created at the view's start station and minimum elevation only as a
          // placeholder; the update step below moves it to the requested point, so the same move
          // serves both new and reused labels.
          ObjectId id = Civ.StationElevationLabel.Create(profileView.InternalObjectId, labelStyleId, markerStyleId, profileView.StartStation, profileView.MinElevation);
          return ctx.Transaction.GetObject(id, OpenMode.ForWrite) as Civ.StationElevationLabel;
        },
        (ctx, aLabel, existing) =>
        {
          // A reused label that belongs to a different profile view is rejected so the caller
          // makes a new one rather than moving a label across views.
          if (aLabel.FeatureId != profileView.InternalObjectId) return false;
          Point3d pt = profileView.PointAtStationElevation(station, elevation).ToAc();
          // The label is moved by the vector from its current anchor to the target, e.g. anchor
          // (100, 50) and target (130, 45) gives a displacement of (30, -5).
          Vector3d vec = aLabel.AnchorInfo.Location.GetVectorTo(pt);
          aLabel.TransformBy(Matrix3d.Displacement(vec));
          aLabel.StyleId = labelStyleId;
          // A blank or whitespace marker name clears the marker instead of keeping the style found
          // for it.
          aLabel.AnchorMarkerStyleId = (String.IsNullOrWhiteSpace(markerStyleName)) ? ObjectId.Null : markerStyleId;
          return true;
        }
      );
    }
    
    /// <summary>
    /// Sets or gets the station of the label
    /// </summary>
    /// <returns name="station">Station of the label on the assigned profile view</returns>
    public double Station
    {
      get
      {
        return TheStationElevationLabel.Station;
      }
    }

    /// <summary>
    /// Set the profile view station for this label
    /// </summary>
    /// <param name="station">The profile view station</param>
    /// <returns name="PVLabel">The profile view station elevation label with the new station</returns>
    public ProfileViewStationElevationLabel SetStation(double station)
    {
      // When the label is not attached to a profile view nothing moves, but the node still returns
      // the label.
      ProfileView pv = this.ObjectAttachedTo as ProfileView;
      if (pv!=null)
      {
        // The current elevation is kept so that only the station changes; the label is moved as a
        // whole rather than having its station set directly.
        Point3d pt = pv.PointAtStationElevation(station, this.Elevation).ToAc();
        Vector3d vec = this.InsertionPoint.ToAc().GetVectorTo(pt);
        // The label is held open for read between calls, so it is opened for write only around the
        // move and then returned to read.
        TheStationElevationLabel.UpgradeOpen();
        TheStationElevationLabel.TransformBy(Matrix3d.Displacement(vec));
        TheStationElevationLabel.DowngradeOpen();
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
        return TheStationElevationLabel.Elevation;
      }
    }

    /// <summary>
    /// Set the elevation for this label
    /// </summary>
    /// <param name="elevation">The elevation</param>
    /// <returns name="PVLabel">The profile view station elevation label with the new elevation</returns>
    public ProfileViewStationElevationLabel SetElevation(double elevation)
    {
      ProfileView pv = this.ObjectAttachedTo as ProfileView;
      if (pv!=null)
      {
        // The current station is kept so that only the elevation changes.
        Point3d pt = pv.PointAtStationElevation(this.Station, elevation).ToAc();
        Vector3d vec = this.InsertionPoint.ToAc().GetVectorTo(pt);
        TheStationElevationLabel.UpgradeOpen();
        TheStationElevationLabel.TransformBy(Matrix3d.Displacement(vec));
        TheStationElevationLabel.DowngradeOpen();
      }
      return this;
    }

    /// <summary>
    /// Sets or gets the horizontal anchor profile ... left profile.
    /// </summary>
    /// <returns name="profile">Returns the horizontal anchor profile.</returns>
    public Profile Profile1
    {
      get
      {
        using (DocumentContext ctx = new DocumentContext(this.AcDatabase))
        {
          var objId = TheStationElevationLabel.Profile1Id;
          // No anchor profile assigned gives null.
          if (objId == ObjectId.Null) return null;
          var obj = ctx.Transaction.GetObject(objId, OpenMode.ForRead) as Civ.Profile;
          // The wrapper is created with isDynamoOwned false, so the profile belongs to the drawing
          // and not to this node.
          if (obj != null) return new Profile(obj, false);
          return null;
        }
      }
    }

    /// <summary>
    /// Set the horizontal anchor profile ... left profile.
    /// </summary>
    /// <param name="profile">The horizontal anchor profile.</param>
    /// <returns name="PVLabel">The label with the assigned horizontal anchor profile.</returns>
    public ProfileViewStationElevationLabel SetProfile1(Profile profile)
    {
      TheStationElevationLabel.UpgradeOpen();
      // Passing null clears the anchor by storing ObjectId.Null.
      ObjectId objId = (profile?.InternalObjectId) ?? ObjectId.Null;
      TheStationElevationLabel.Profile1Id = objId;
      TheStationElevationLabel.DowngradeOpen();
      return this;
    }

    /// <summary>
    /// Sets or gets the offset anchor profile ... right profile.
    /// </summary>
    /// <returns name="profile">Returns the offset anchor profile.</returns>
    public Profile Profile2
    {
      get
      {
        using (DocumentContext ctx = new DocumentContext(this.AcDatabase))
        {
          var objId = TheStationElevationLabel.Profile2Id;
          if (objId == ObjectId.Null) return null;
          var obj = ctx.Transaction.GetObject(objId, OpenMode.ForRead) as Civ.Profile;
          if (obj != null) return new Profile(obj, false);
          return null;
        }
      }
    }

    /// <summary>
    /// Set the offset anchor profile ... right profile.
    /// </summary>
    /// <param name="profile">The offset anchor profile.</param>
    /// <returns name="PVLabel">The label with the assigned offset anchor profile.</returns>
    public ProfileViewStationElevationLabel SetProfile2(Profile profile)
    {
      TheStationElevationLabel.UpgradeOpen();
      ObjectId objId = (profile?.InternalObjectId) ?? ObjectId.Null;
      TheStationElevationLabel.Profile2Id = objId;
      TheStationElevationLabel.DowngradeOpen();
      return this;
    }

    /// <summary>
    /// String representation of the profile view station elevation label
    /// </summary>
    /// <returns name="stationElesvationLabelString">The string representation</returns>
    public override string ToString()
    {
      ProfileView pv = this.ObjectAttachedTo as ProfileView;
      // The label must be attached to a profile view here, since its name is read from it.
      string stationElevationLabelString = $"ProfileViewStationElevationLabel(Style = {TheLabel.StyleName}, Profile View = {pv.Name})";
      return stationElevationLabelString;
    }
  }
}
