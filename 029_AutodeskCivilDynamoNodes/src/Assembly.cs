/*
 * Wraps a Civil 3D assembly as a Dynamo object, exposing its type, code set style and
 * subassemblies, and letting scripts create, import, retype or restyle it. Creation by name and
 * import both search the current drawing's assembly collection for an exact name match before
 * adding anything. Creation rejects a name that is already taken, while import returns the
 * assembly it finds. Setters open the wrapped object for write, change it, downgrade it and return
 * the same wrapper so calls can be chained. Subassembly lists are rebuilt from the assembly's
 * groups on each read.
 */
using System;
using System.Collections.Immutable;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.Civil.ApplicationServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using AcDocument = Autodesk.AutoCAD.ApplicationServices.Document;
using AcDbAssembly = Autodesk.Civil.DatabaseServices.Assembly;
using AcDbSubassembly = Autodesk.Civil.DatabaseServices.Subassembly;
using AcDbAssemblyType = Autodesk.Civil.DatabaseServices.AssemblyType;
using AcDbSubAssemblySideType = Autodesk.Civil.DatabaseServices.SubassemblySideType;
using AcGePoint3 = Autodesk.AutoCAD.Geometry.Point3d;
using Point = Autodesk.DesignScript.Geometry.Point;

namespace Autodesk.Civil.DynamoNodes
{
  public class Assembly : CivilObject
  {
    /// <summary>
    /// Uses an as cast, so this is null when the wrapped object is not a Civil assembly; new hides
    /// a base member of the same name.
    /// </summary>
    internal new AcDbAssembly TheAssembly => base.AcObject as AcDbAssembly;

    /// <summary>
    /// Keys are boxed enum values, so Type() can look up the current type directly; a type value
    /// not listed here would make that lookup throw KeyNotFoundException.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public static readonly ImmutableDictionary<object, string> AssemblyTypeDictionary =
        ImmutableDictionary.CreateRange(
            new List<KeyValuePair<object, string>>
                {
                  new KeyValuePair<object, string>(AcDbAssemblyType.UndividedCrownedRoad, Resources.Resources.ASSEMBLY_TYPE_UNDIVIDEDCROWNEDROAD),
                  new KeyValuePair<object, string>(AcDbAssemblyType.UndividedPlanarRoad, Resources.Resources.ASSEMBLY_TYPE_UNDIVIDEDPLANARROAD),
                  new KeyValuePair<object, string>(AcDbAssemblyType.DividedCrownedRoad, Resources.Resources.ASSEMBLY_TYPE_DIVIDEDCROWNEDROAD),
                  new KeyValuePair<object, string>(AcDbAssemblyType.DividedPlanarRoad, Resources.Resources.ASSEMBLY_TYPE_DIVIDEDPLANARROAD),
                  new KeyValuePair<object, string>(AcDbAssemblyType.Other, Resources.Resources.ASSEMBLY_TYPE_OTHER),
                  new KeyValuePair<object, string>(AcDbAssemblyType.Railway, Resources.Resources.ASSEMBLY_TYPE_RAILWAY),
                });

    internal Assembly(AcDbAssembly ent, bool isDynamoOwned)
      : base(ent, isDynamoOwned)
    {
    }

    [IsVisibleInDynamoLibrary(false)]
    private static Assembly ByNamePoint(string name, Point insertionPoint, string assemblyType)
    {
      ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));
      ArgumentNullException.ThrowIfNull(insertionPoint, nameof(insertionPoint));
      ArgumentException.ThrowIfNullOrWhiteSpace(assemblyType, nameof(assemblyType));

      // Parsing ignores case, so "dividedcrownedroad" gives DividedCrownedRoad; a name that is not
      // an enum member throws ArgumentException before anything is written.
      AcDbAssemblyType aType = (AcDbAssemblyType)Enum.Parse(typeof(AcDbAssemblyType), assemblyType, true);

      Autodesk.Civil.ApplicationServices.CivilDocument civilDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(Document.Current.AcDocument.Database);
      string layerName = Civil3DUtility.GetDefaultLayerName(Autodesk.Civil.Settings.SettingsObjectLayerType.Assembly);

      // The name scan opens assemblies only for read and compares names exactly and
      // case-sensitively. Its transaction is disposed before construction starts, and the result
      // reaches both delegates through the captured flag.
      OpenCloseTransaction tr = Document.Current.AcDocument.Database.TransactionManager.StartOpenCloseTransaction();

      bool duplicateName = false;
      foreach (var objectId in civilDoc.AssemblyCollection)
      {
        if (tr.GetObject(objectId, OpenMode.ForRead) is AcDbAssembly assembly)
        {
          if (assembly.Name == name)
          {
            duplicateName = true;
          }
        }
      }
      tr.Dispose();
      // The first delegate adds a new assembly but returns null when the name is taken; the second
      // applies name, type and location to the assembly it is given, throwing only when it would
      // rename to a taken name.
      Assembly aAssembly = CommonConstruct<Assembly, AcDbAssembly>(layerName,
                                        Document.Current,
                                        (ctx) => 
                                        {
                                          if (duplicateName == true)
                                          {
                                            return null;
                                          }
                                          ObjectId id = civilDoc.AssemblyCollection.Add(name, aType, insertionPoint.ToAc());
                                        
                                          return ctx.Transaction.GetObject(id, OpenMode.ForWrite) as AcDbAssembly;
                                        },
                                        (ctx, aAssembly, existing) =>
                                        {
                                          if (aAssembly.Name != name)
                                          {
                                            if (duplicateName)
                                            {
                                              throw new ArgumentException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_NAME, "Assembly", name));
                                            }
                                            aAssembly.Name = name;
                                          }
                                          // If the assembly already carries the requested name,
                                          // the match found by the scan was the assembly itself,
                                          // so clearing the flag lets it pass the check below.
                                          duplicateName = false;
                                          aAssembly.Type = aType;
                                          aAssembly.Location = insertionPoint.ToAc();
                                          return true;
                                        });
      // Still set only when the second delegate never cleared it, for example when the first
      // returned null for a taken name; that case ends in ArgumentException instead of a null
      // result.
      if (duplicateName)
      {
        throw new ArgumentException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATE_NAME, "Assembly", name));
      }
      return aAssembly;

    }

    /// <summary>
    /// An assembly already named assemblyName is returned without reading the source file;
    /// otherwise sourceAssemblyName is copied from that drawing under the new name.
    /// </summary>
    public static Assembly Import(string drawingFilePath, string sourceAssemblyName, string assemblyName, Point insertionPoint)
    {      ArgumentException.ThrowIfNullOrWhiteSpace(drawingFilePath, nameof(drawingFilePath));
      ArgumentException.ThrowIfNullOrWhiteSpace(sourceAssemblyName, nameof(sourceAssemblyName));
      ArgumentException.ThrowIfNullOrWhiteSpace(assemblyName, nameof(assemblyName));
      ArgumentNullException.ThrowIfNull(insertionPoint, nameof(insertionPoint));
      Assembly returnValue = null;
      using (var ctx = new DocumentContext(Document.Current.AcDocument))
      {
        Assembly existing = GetAssemblyByName(assemblyName, ctx.Document);
        if (existing != null)
        {
          // Point3d comparison is exact, so any coordinate difference moves the assembly and
          // refreshes the graphics of all its subassemblies, including offset ones.
          if(existing.TheAssembly.Location != insertionPoint.ToAc())
          {
            existing.TheAssembly.UpgradeOpen();
            existing.TheAssembly.Location = insertionPoint.ToAc();
            existing.TheAssembly.DowngradeOpen();
            existing.UpdateSubassemblyGraphics();
          }
          return existing;
        }
        var filePath = drawingFilePath;
        // A relative path is resolved against the current drawing's folder, so lib\asm.dwg beside
        // a drawing in folder D becomes D\lib\asm.dwg; an unsaved drawing has no folder and throws
        // InvalidOperationException.
        if (!System.IO.Path.IsPathRooted(drawingFilePath))
        {
          var directory = System.IO.Path.GetDirectoryName(Document.Current.AcDocument.Name ?? "");
          if (string.IsNullOrEmpty(directory))
          {
            throw new InvalidOperationException(Resources.Resources.ASSEMBLY_IMPORT_DRAWING_NOT_SAVED);
          }
          filePath = System.IO.Path.Combine(directory, filePath);
        }

        // Full paths are compared ignoring case; when the source is the current drawing, existing
        // is null here, so null is returned and nothing is imported.
        if (System.IO.Path.GetFullPath(filePath).Equals(System.IO.Path.GetFullPath(Document.Current.AcDocument.Name), StringComparison.InvariantCultureIgnoreCase))
        {
          return existing;
        }

        if (!File.Exists(filePath))
        {
          throw new FileNotFoundException(string.Format(Resources.Resources.ASSEMBLY_IMPORT_FILE_NOT_FOUND, filePath));
        }
        // Side database with no default drawing and no document; CloseInput(true) loads every
        // object and releases the file, and the database is disposed once ImportAssembly has
        // copied from it.
        using (var sourceDB = new Database(false, true))
        {
          sourceDB.ReadDwgFile(filePath, FileOpenMode.OpenForReadAndAllShare, true, "");
          sourceDB.CloseInput(true);

          Autodesk.Civil.ApplicationServices.CivilDocument db = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(Document.Current.AcDocument.Database);
          string layerName = Civil3DUtility.GetDefaultLayerName(Autodesk.Civil.Settings.SettingsObjectLayerType.Assembly);
          // After the copy, the layer is set to the default assembly layer and the name is written
          // again; if the id does not open as an assembly, null is returned.
          var objectId = db.AssemblyCollection.ImportAssembly(assemblyName, sourceDB, sourceAssemblyName, insertionPoint.ToAc());
          if (objectId.GetObject(OpenMode.ForRead) is AcDbAssembly element)
          {
            element.UpgradeOpen();
            element.Layer = layerName;
            element.Name = assemblyName;
            element.DowngradeOpen();
            returnValue = new Assembly(element, false);
          }
          return returnValue;
        }
      }
    }

    public string CodeSetStyle { get { return TheAssembly.CodeSetStyleName; } }

    /// <summary>
    /// Flattens every group's subassembly ids into one list in group order, creating new wrappers
    /// on each read.
    /// </summary>
    public List<Subassembly> Subassemblies
    {
      get
      {
        List<Subassembly> retVal = new List<Subassembly>();

        foreach (var group in TheAssembly.Groups)
        {
          foreach (ObjectId id in group.GetSubassemblyIds())
          {
            var component = AutoCADUtility.GetAutoCADObjectById(id, null) as AcDbSubassembly;
            retVal.Add(new Subassembly(component, false));
          }
        }
        return retVal;
      }
    }
    /// <summary>
    /// Group names match exactly and case-sensitively; every group with that name contributes, and
    /// no match gives an empty list.
    /// </summary>
    public List<Subassembly> SubassembliesByGroup(string groupName)
    {
      List<Subassembly> retVal = new List<Subassembly>();

      foreach (var group in TheAssembly.Groups)
      {
        if (group.Name == groupName)
        {
          foreach (ObjectId id in group.GetSubassemblyIds())
          {
            var component = AutoCADUtility.GetAutoCADObjectById(id, null) as AcDbSubassembly;
            retVal.Add(new Subassembly(component, false));
          }
        }
      }
      return retVal;
    }

    [MultiReturn(new[] { "Type", "Description" })]
    [NodeCategory("Query")]
    public Dictionary<string, string> Type()
    {
      return new Dictionary<string, string>()
      {
        { "Type", TheAssembly.Type.ToString() },
        { "Description", AssemblyTypeDictionary[TheAssembly.Type] }
      };
    }

    public Assembly SetAssemblyType(string type)
    {
      this.TheAssembly.UpgradeOpen();
      // This parse is case-sensitive, unlike the one used when creating, so "railway" throws
      // ArgumentException while "Railway" succeeds.
      this.TheAssembly.Type = Enum.Parse<AcDbAssemblyType>(type);
      this.TheAssembly.DowngradeOpen(); 
      return this;
    }

    public Assembly SetCodeSetStyle(string codeSetStyleName)
    {
      this.TheAssembly.UpgradeOpen();
      this.TheAssembly.CodeSetStyleName = codeSetStyleName;
      this.TheAssembly.DowngradeOpen(); 
      return this;
    }

    /// <summary>
    /// Opens its own document context and returns the first exact name match, or null when none
    /// matches or the context has no database.
    /// </summary>
    private static Assembly GetAssemblyByName(string name, AcDocument acDocument)
    {
      using (var ctx = new DocumentContext(acDocument))
      {
        if (ctx.Database != null)
        {
          // Get drawing collection of assembly IDs.
          var assemblyIds = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).AssemblyCollection;
          foreach (var assemblyId in assemblyIds)
          {
            if (assemblyId.GetObject(OpenMode.ForRead) is AcDbAssembly assembly)
            {
              if (assembly.Name == name)
              {
                return new Assembly(assembly, false);
              }
            }
          }
        }
        return null;
      }
    }


    /// <summary>
    /// Same walk as Subassemblies, but over the groups of each offset assembly.
    /// </summary>
    private List<Subassembly> OffsetSubassemblies
    {
      get
      {
        List<Subassembly> retVal = new List<Subassembly>();

        foreach (var offset in TheAssembly.OffsetAssemblies)
        {
          foreach (var group in offset.Groups)
          {
            foreach (ObjectId id in group.GetSubassemblyIds())
            {
              var component = AutoCADUtility.GetAutoCADObjectById(id, null) as AcDbSubassembly;
              retVal.Add(new Subassembly(component, false));
            }
          }
        }
        return retVal;
      }
    }

    
    /// <summary>
    /// Each subassembly is opened for write only long enough to flag its graphics as modified so it
    /// is redrawn; Import calls this after moving the assembly.
    /// </summary>
    private void UpdateSubassemblyGraphics()
    {
      foreach (var subassembly in Subassemblies.Concat(OffsetSubassemblies))
      {
        if(subassembly != null)
        {
          subassembly.TheSubassembly.UpgradeOpen();
          subassembly.TheSubassembly.RecordGraphicsModified(true);
          subassembly.TheSubassembly.DowngradeOpen();
        }
        
      }
    }
    public override string ToString()
    {
      return $"Assembly(Name = {Name}, Type = {TheAssembly.Type})";
    }

  }
}
