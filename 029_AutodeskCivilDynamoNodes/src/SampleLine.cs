using System.Collections.Generic;
using System.Linq;
using AcGeo = Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DynamoServices;

namespace Autodesk.Civil.DynamoNodes
{
    [RegisterForTrace]
  public class SampleLine : CivilObject
  {
    #region Internal Properties
    internal Autodesk.Civil.DatabaseServices.SampleLine TheSampleLine => AcObject as Autodesk.Civil.DatabaseServices.SampleLine;

    internal SampleLine(Autodesk.Civil.DatabaseServices.SampleLine cvSampleLine, bool isDynamoOwned) : base(cvSampleLine, isDynamoOwned)
    {
    }
    #endregion

    #region Static constructors
    /// <summary>
    /// Creates a SampleLine in a SampleLineGroup at a station, with
    /// the given left and right swath widths.
    /// </summary>
    public static SampleLine ByStationSwathWidths(SampleLineGroup sampleLineGroup, string name, double station, double leftSwathWidth, double rightSwathWidth)
    {
      System.ArgumentNullException.ThrowIfNull(sampleLineGroup, nameof(sampleLineGroup));
      System.ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));
      System.ArgumentOutOfRangeException.ThrowIfLessThan(leftSwathWidth, 0.0, nameof(leftSwathWidth));
      System.ArgumentOutOfRangeException.ThrowIfLessThan(rightSwathWidth, 0.0, nameof(rightSwathWidth));

      return ByStationSwathWidths(sampleLineGroup.InternalObjectId, name, station, leftSwathWidth, rightSwathWidth);
    }

    /// <summary>
    /// Runs in two phases: a read-only transaction first gathers the group name, the duplicate-name
    /// flag and the three plan points, and CommonConstruct then creates or reuses the entity from
    /// those captured values.
    /// </summary>
    private static SampleLine ByStationSwathWidths(ObjectId slgObjectId, string name, double station, double leftSwathWidth, double rightSwathWidth)
    {
      bool duplicateName;
      AcGeo.Point2dCollection pts;
      AcGeo.Point2d leftPoint;
      AcGeo.Point2d rightPoint;
      string groupName;

      string layerName = Civil3DUtility.GetDefaultLayerName(SettingsObjectLayerType.SampleLine);

      using OpenCloseTransaction tr = Document.Current.AcDocument.Database.TransactionManager.StartOpenCloseTransaction();
      // A missing or wrongly typed group id is reported as an invalid object rather than as a null
      // or cast failure.
      if (tr.GetObject(slgObjectId, OpenMode.ForRead) is not Autodesk.Civil.DatabaseServices.SampleLineGroup group)
        throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_INVALID_OBJECT, "Sampleline Group"));

      if (tr.GetObject(group.ParentAlignmentId, OpenMode.ForRead) is not Autodesk.Civil.DatabaseServices.Alignment alignment)
        throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_INVALID_OBJECT, "Alignment"));

      // Set here and read by both lambdas below; the update lambda clears it once a reused line
      // has been accepted, so the check after CommonConstruct only throws when a duplicate was
      // found and nothing was reused.
      duplicateName = false;

      // validate that
      // * a sample line with the desired name does not already exist
      // * the station is within the range of the alignment
      foreach (ObjectId sampleLineId in group.GetSampleLineIds())
      {
        // Ids that do not open as sample lines are skipped and never count as duplicates.
        if (tr.GetObject(sampleLineId, OpenMode.ForRead) is not Autodesk.Civil.DatabaseServices.SampleLine sampleLine)
          continue;

        // The name match is ordinal and case-sensitive, so "SL1" and "sl1" are treated as
        // different names.
        if (sampleLine.Name != name) continue;

        duplicateName = true;
        break;
      }

      // Copied out while the group is still open so the error messages can use it after the
      // transaction has ended.
      groupName = group.Name;

      // Both station bounds are inclusive, so the exact start and end stations are accepted; this
      // check runs only after the group and alignment have been opened.
      System.ArgumentOutOfRangeException.ThrowIfLessThan(station, alignment.StartingStation, nameof(station));
      System.ArgumentOutOfRangeException.ThrowIfGreaterThan(station, alignment.EndingStation, nameof(station));

      double easting = 0.0, northing = 0.0;

      // The same easting and northing variables are reused for all three calls, so each call must
      // overwrite them before its point is built.
      alignment.PointLocation(station, 0.0, ref easting, ref northing);
      var center = new AcGeo.Point2d(easting, northing);

      // The left offset is negated, so a width of 5 gives an offset of -5 from the centerline. A
      // width of 0 puts the end point on the center point.
      alignment.PointLocation(station, -leftSwathWidth, ref easting, ref northing);
      leftPoint = new AcGeo.Point2d(easting, northing);

      alignment.PointLocation(station, rightSwathWidth, ref easting, ref northing);
      rightPoint = new AcGeo.Point2d(easting, northing);

      // The order left, center, right is the vertex order passed to Create and later used for the
      // exported PolyCurve.
      AcGeo.Point2dCollection points = [leftPoint, center, rightPoint];
      pts = points;

      // Committing a transaction that only read objects closes them before CommonConstruct opens
      // its own context.
      tr.Commit();

      SampleLine result =
          CommonConstruct<SampleLine, Autodesk.Civil.DatabaseServices.SampleLine>(
            layerName,
            Autodesk.AutoCAD.DynamoNodes.Document.Current,

            ctx =>
            {
        // if a duplicate name was found, return nothing; otherwise create and return a new sample line.
        if (duplicateName)
          return null;

              // The pts collection from the read phase is passed as it is; the station is not
              // recomputed here.
              ObjectId existingId = Autodesk.Civil.DatabaseServices.SampleLine.Create(name, slgObjectId, pts);
              return ctx.Transaction.GetObject(existingId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.SampleLine;
            },
            (ctx, sampleLine, existing) =>
            {
              // A traced line that has moved to another group is renamed and rejected with false;
              // the duplicate flag is kept, so the create path still refuses a taken name.
              if (sampleLine.GroupId != slgObjectId)
              {
                // if the sampline line does not belong in the group, delete it.
                sampleLine.Name = "Delete_Me";
                return false;
              }

              // Setting the station does not move the end vertices, so the Left and Right vertices
              // are reset explicitly below. Vertices of any other side keep their current
              // position.
              sampleLine.Station = station;

              foreach (SampleLineVertex vertex in sampleLine.Vertices)
              {
                switch (vertex.Side)
                {
                  case SampleLineVertexSideType.Left:
                    vertex.Location = new AcGeo.Point3d(leftPoint.X, leftPoint.Y, 0.0);
                    break;

                  case SampleLineVertexSideType.Right:
                    vertex.Location = new AcGeo.Point3d(rightPoint.X, rightPoint.Y, 0.0);
                    break;
                }
              }

              // can't do validation outside of the constructor if we're reusing or adding a new sampleline without reusing 
              // since the checks for proper naming relies on the ObjectId since we are strictly using the trace id. 
              // however, if name doesn't match the trace fetched sampleline's name, we validate it.
              if (!sampleLine.Name.Equals(name))
              {
                // if the name already exists, throw an exception, else delete whatever might be in trace data and
                // set the name from there.
                if (duplicateName)
                  throw new System.InvalidOperationException(
                      string.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_SAMPLELINE_NAME,
                          name,
                          groupName));
                // Reached only when no other line in the group has this name, which keeps names
                // unique within the group.
                sampleLine.Name = name;

              }

              // A reused line that already carries the requested name also counted as a duplicate
              // in the scan above, so the flag is cleared here to accept it.
              duplicateName = false;
              return true;
            });

      // Still true only when the create path returned null because the name was already taken.
      if (duplicateName)
        throw new System.InvalidOperationException(
            string.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_SAMPLELINE_NAME,
                name,
                groupName));

      return result;
    }
    #endregion
    #region Public Properties
    /// <summary>
    /// Returns true if the SampleLine is locked to a station.
    /// </summary>
    public bool IsLockedToStation => TheSampleLine.LockToStation;

    /// <summary>
    /// Returns the number of the SampleLine.
    /// </summary>
    public int Number => TheSampleLine.Number;

    /// <summary>
    /// Returns the parent SampleLineGroup of this SampleLine
    /// </summary>
    public SampleLineGroup SampleLineGroup
    {
      get
      {
        // Returns null instead of throwing when the group id no longer resolves to a sample line
        // group.
        if (AutoCADUtility.GetAutoCADObjectById(TheSampleLine.GroupId) is Autodesk.Civil.DatabaseServices.SampleLineGroup group)
          return new SampleLineGroup(group, false);
        return null;
      }
    }

    /// <summary>
    /// Returns the collection of Section Views associated with this sample line
    /// </summary>
    [NodeCategory("Query")]
    public IList<SectionView> SectionViews()
    {
      var svlist = new List<SectionView>();
      using var dc = new DocumentContext(AcDatabase);

      foreach (var svid in TheSampleLine.GetSectionViewIds())
      {
        // Ids that do not open as section views are left out, so the list can be shorter than the
        // id collection.
        if (dc.Transaction.GetObject(svid, OpenMode.ForRead) is not Autodesk.Civil.DatabaseServices.SectionView sectionView)
          continue;

        svlist.Add(new SectionView(sectionView, false));
      }
      return svlist;
    }

    /// <summary>
    /// The station at which this SampleLine is located.
    /// </summary>
    public double Station => TheSampleLine.Station;
    #endregion
    #region Public Methods

    /// <summary>
    /// Locks / unlocks the SampleLine to a station.
    /// </summary>
    public SampleLine SetLockedToStation(bool lockedToStation)
    {
      // The object is held open for read, so it is upgraded just for the write and then set back
      // to read.
      TheSampleLine.UpgradeOpen();
      TheSampleLine.LockToStation = lockedToStation;
      TheSampleLine.DowngradeOpen();
      return this;
    }

    /// <summary>
    /// Sets the station at which this SampleLine is located.
    /// </summary>
    public SampleLine SetStation(double station)
    {
      // Both bounds are inclusive. This throws a NullReferenceException if the group or its
      // alignment cannot be resolved, because both properties can return null.
      System.ArgumentOutOfRangeException.ThrowIfLessThan(station, SampleLineGroup.Alignment.StartStation, nameof(station));
      System.ArgumentOutOfRangeException.ThrowIfGreaterThan(station, SampleLineGroup.Alignment.EndStation, nameof(station));

      TheSampleLine.UpgradeOpen();
      TheSampleLine.Station = station;
      TheSampleLine.DowngradeOpen();
      return this;
    }

    /// <summary>
    /// Returns the collection of Sections associated with this sample line
    /// </summary>
    public IList<Section> Sections
    {
      get
      {
        var slist = new List<Section>();
        using var dc = new DocumentContext(AcDatabase);

        foreach (var sectionId in TheSampleLine.GetSectionIds())
        {
          if (dc.Transaction.GetObject(sectionId, OpenMode.ForRead) is not Autodesk.Civil.DatabaseServices.Section section)
            continue;

          slist.Add(new Section(section, false));
        }
        return slist;
      }
    }

    /// <summary>
    /// Returns the Section associated with this SampleLine that
    /// is associated with a source object.
    /// </summary>
    public Section SectionByObject(Object sourceObject)
    {
      System.ArgumentNullException.ThrowIfNull(sourceObject, nameof(sourceObject));

      using var dc = new DocumentContext(AcDatabase);
      try
      {
        // Any failure, including a source object with no section on this line, is turned into a
        // single InvalidOperationException, and the original exception is dropped.
        var sectionId = TheSampleLine.GetSectionId(sourceObject.InternalObjectId);
        return new Section(dc.Transaction.GetObject(sectionId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Section, false);
      }
      catch
      {
        throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_NO_SOURCE_OBJECT_FOR_SAMPLE_LINE, this.Name));
      }
    }

    protected override Geometry DoExportGeometry() => PolyCurve.ByPoints(TheSampleLine.Vertices.Select(pt => pt.Location.ToDyn()).ToList());

    /// <summary>
    /// Returns a formatted string
    /// </summary>
    public override string ToString()
    {
      return $"SampleLine(Station = {Station:N3}, Name= {Name})";
    }
    #endregion
  }
}
