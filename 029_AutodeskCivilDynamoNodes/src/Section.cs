using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.DynamoNodes
{
  public class Section : CivilObject 
  {
    #region Internal Properties
    internal Autodesk.Civil.DatabaseServices.Section TheSection => AcObject as Autodesk.Civil.DatabaseServices.Section;

    internal Section(Autodesk.Civil.DatabaseServices.Section sectionItem, bool isDynamoOwned) : base(sectionItem, isDynamoOwned)
    { 
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Returns the Left Offset of this section.
    /// </summary>
    public double LeftOffset => TheSection.LeftOffset;

    /// <summary>
    /// The left offset of the left Swath Width of this section.
    /// </summary>
    public double LeftSwathWidth => TheSection.LeftSwathWidth;

    /// <summary>
    /// The maximum elevation of the overall extents of this section
    /// </summary>
    public double MaxElevation => TheSection.MaximumElevation;

    /// <summary>
    /// The minimum elevation of the overall extents of this section
    /// </summary>
    public double MinElevation => TheSection.MinmumElevation;

    /// <summary>
    /// Returns the Right Offset of this section.
    /// </summary>
    public double RightOffset => TheSection.RightOffset;

    /// <summary>
    /// The right offset of the right Swath Width of this section.
    /// </summary>
    public double RightSwathWidth => TheSection.RightSwathWidth;

    /// <summary>
    /// the source object of the section object
    /// </summary>
    public Object SourceObject
    {
      get
      {
        // Null is returned when the source id does not resolve to an Entity.
        if (AutoCADUtility.GetAutoCADObjectById(TheSection.SourceId) is Autodesk.AutoCAD.DatabaseServices.Entity entity)
          return AutoCADUtility.CreateDynamoObject(entity, false);
        return null;
      }
    }

    /// <summary>
    /// The type name of the source object
    /// </summary>
    public string SourceObjectType => TheSection.SourceType.ToString();

    /// <summary>
    /// Returns the station at which this section is located.
    /// </summary>
    public double Station => TheSection.Station;

    /// <summary>
    /// Returns the update mode (dynamic / not dynamic) for this section.
    /// </summary>
    public bool UpdateDynamically => TheSection.UpdateMode == SectionUpdateType.Dynamic;

    /// <summary>
    /// Sets the left swath width for the section. Includes only the geometry right
    /// of the left offset. If Auto width calculation is enabled changing the value
    /// will have no effect.
    /// </summary>
    public Section SetLeftSwathWidth(double leftSwathWidth)
    {
      TheSection.UpgradeOpen();
      // No range check is done here, so the value goes straight to the section object.
      TheSection.LeftSwathWidth = leftSwathWidth;
      TheSection.DowngradeOpen();

      return this;
    }

    /// <summary>
    /// Sets the right swath width for the section. Includes only the geometry left
    /// of the right offset. If Auto width calculation is enabled changing the value
    /// will have no effect.
    /// </summary>
    public Section SetRightSwathWidth(double rightSwathWidth)
    {
      TheSection.UpgradeOpen();
      TheSection.RightSwathWidth = rightSwathWidth;
      TheSection.DowngradeOpen();

      return this;
    }

    /// <summary>
    /// Sets the update mode (dynamic / not dynamic) for this section.
    /// Default is dynamic.
    /// </summary>
    public Section SetUpdateDynamically(bool updateDynamically)
    {
      TheSection.UpgradeOpen();
      // false maps to NonDynamic, and any other stored mode reads back as false through
      // UpdateDynamically.
      TheSection.UpdateMode = updateDynamically ? SectionUpdateType.Dynamic : SectionUpdateType.NonDynamic;
      TheSection.DowngradeOpen();
      return this;
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Returns a formatted string
    /// </summary>
    public override string ToString()
    {
      
      return $"Section(Name = {this.TheSection.Name}, Station = {this.Station:N3})";
    }

    #endregion
  }
}
