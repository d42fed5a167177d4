using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;

namespace Autodesk.Civil.DynamoNodes
{
  public class SampleLineGroup : CivilObject
  {
    #region Internal Properties
    internal Autodesk.Civil.DatabaseServices.SampleLineGroup TheSampleLineGroup => AcObject as Autodesk.Civil.DatabaseServices.SampleLineGroup;
    internal SampleLineGroup(Autodesk.Civil.DatabaseServices.SampleLineGroup cvSampleLineGroup, bool isDynamoOwned) : base(cvSampleLineGroup, isDynamoOwned)
    {

    }
    #endregion
    #region Static Constructors
    /// <summary>
    /// Reuses the object recorded in trace data when possible, so rerunning a graph renames the
    /// same group instead of making a new one on each run.
    /// </summary>
    public static SampleLineGroup ByName(string name, Alignment alignment, string description = "")
    {
      System.ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));
      System.ArgumentNullException.ThrowIfNull(alignment, nameof(alignment));

      using var dc = new DocumentContext(alignment.TheAlignment.Database);

      // The trace id can be null, erased, or point to some other kind of object.
      ObjectId id = ElementBinder.GetObjectIdFromTrace(dc.Database);

      // this can be invalid due to having been erased. In that case, create a new one.
      if (!id.IsValid || id.IsErased)
      {
        id = Autodesk.Civil.DatabaseServices.SampleLineGroup.Create(name, alignment.InternalObjectId);
      }
      else
      {
        // this should never happen in the case of a Dynamo Node calling code but should happen when using trace
        // between a node and script code.
        if (dc.Transaction.GetObject(id, OpenMode.ForWrite) is Autodesk.Civil.DatabaseServices.SampleLineGroup group &&
            group.ParentAlignmentId != alignment.InternalObjectId)

        {
          group.Erase();
          id = Autodesk.Civil.DatabaseServices.SampleLineGroup.Create(name, alignment.InternalObjectId);
        }
      }

      // Returns null when the traced id is valid but refers to an object that is not a sample line
      // group.
      if (dc.Transaction.GetObject(id, OpenMode.ForWrite) is not Autodesk.Civil.DatabaseServices.SampleLineGroup sampleLineGroup)
        return null;

      // Name and description are written on every call, which overwrites any edits made to a
      // reused group.
      sampleLineGroup.Name = name;
      sampleLineGroup.Description = description;

      return new SampleLineGroup(sampleLineGroup, true);
    }
    #endregion
    #region Public Properties
    /// <summary>
    /// Returns the name of the Sample Line Group object.
    /// </summary>
    public string Name => TheSampleLineGroup.Name;

    /// <summary>
    /// Returns the alignment object owning this this sample line group object.
    /// </summary>
    public Alignment Alignment
    {
      get
      {
        ObjectId alId = TheSampleLineGroup.ParentAlignmentId;
        // A group with no parent alignment returns null instead of opening a null id.
        if (alId == ObjectId.Null)
          return null;

        using var dc = new DocumentContext(AcDatabase);
        return new Alignment(dc.Transaction.GetObject(alId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment, false);
      }
    }


    /// <summary>
    /// Returns a list of SampleLines in this SampleLineGroup.
    /// </summary>
    public IList<SampleLine> SampleLines
    {
      get
      {
        var sampleLines = new List<SampleLine>();
        using var dc = new DocumentContext(AcDatabase);

        foreach (var sampleLineId in TheSampleLineGroup.GetSampleLineIds())
        {
          // There is no type check here, unlike the other lookups, so an id that is not a sample
          // line is wrapped as null.
          var sampleLine = dc.Transaction.GetObject(sampleLineId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.SampleLine;

          sampleLines.Add(new SampleLine(sampleLine, false));
        }

        return sampleLines;
      }
    }
    #endregion
    #region Public Methods
    /// <summary>
    /// Returns a formatted string
    /// </summary>
    public override string ToString()
    {
      return "SampleLineGroup(Name = " + Name + ")";
    }
    #endregion
  }
}
