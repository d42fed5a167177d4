/*
 * Wraps a Civil 3D subassembly for Dynamo, reading its side, version, parent assembly, attached
 * subassembly and parameters, and writing its side or a single parameter value. Parameters come
 * from four typed collections (bool, double, long and string), which both the reader and the
 * writer merge into one list in that order. Names are matched by key or by display name. A purely
 * numeric display name is first resolved as a resource string through DisplayName. Writers open
 * the object for write, change it, downgrade it and return the same wrapper for chaining.
 */
using System;
using System.Collections.Immutable;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.Runtime;
using Autodesk.DesignScript.Runtime;
using AcDbSubAssemblySideType = Autodesk.Civil.DatabaseServices.SubassemblySideType;
using AcDbSubassembly = Autodesk.Civil.DatabaseServices.Subassembly;

namespace Autodesk.Civil.DynamoNodes
{
  public class Subassembly : CivilObject
  {
    /// <summary>
    /// Maps the two sides, keyed by boxed enum values, to localized descriptions.
    /// </summary>
    public static readonly ImmutableDictionary<object, string> SubassemblySideTypeDictionary =
        ImmutableDictionary.CreateRange(
            new List<KeyValuePair<object, string>>
                {
                  new KeyValuePair<object, string>(
                      AcDbSubAssemblySideType.Left,
                      Resources.Resources.SUBASSEMBLYSIDE_TYPE_LEFT),
                  new KeyValuePair<object, string>(
                      AcDbSubAssemblySideType.Right,
                      Resources.Resources.SUBASSEMBLYSIDE_TYPE_RIGHT),
                });

    internal new AcDbSubassembly TheSubassembly => base.AcObject as AcDbSubassembly;

    internal Subassembly(AcDbSubassembly subassembly, bool isDynamoOwned)
        :base(subassembly, isDynamoOwned)
    {
    }

    /// <summary>
    /// Matching ignores case and tests both the key and the resolved display name. Only the first
    /// match, in bool, double, long, string order, is changed, because the loop stops there.
    /// </summary>
    public Subassembly SetParameterValue(string parameterName, object parameterValue)
    {
      ArgumentException.ThrowIfNullOrWhiteSpace(parameterName);
      ArgumentNullException.ThrowIfNull(parameterValue);

      this.TheSubassembly.UpgradeOpen();

      //Get a list of all parameters
      List<object> ps = this.TheSubassembly.ParamsBool.Cast<object>().ToList();
      ps.AddRange(this.TheSubassembly.ParamsDouble.Cast<object>().ToList());
      ps.AddRange(this.TheSubassembly.ParamsLong.Cast<object>().ToList());
      ps.AddRange(this.TheSubassembly.ParamsString.Cast<object>().ToList());

      //Change parameter value for each subassembly
      bool found = false;
      foreach (var param in ps)
      {
        string dispName = "";
        string key = "";

        //Change value for the specific subassembly type
        if (param is ParamBool pb)
        {
          key = pb.Key;
          dispName = DisplayName(pb.DisplayName);
          if (parameterName.Equals(key, StringComparison.InvariantCultureIgnoreCase) ||
              parameterName.Equals(dispName, StringComparison.InvariantCultureIgnoreCase))
          {
            // Convert.ToBoolean accepts "True" or "false" strings and numbers, where nonzero is
            // true; any other string throws FormatException.
            pb.Value = Convert.ToBoolean(parameterValue);
            found = true;
          }
        }
        else if (param is ParamDouble pd)
        {
          key = pd.Key;
          dispName = DisplayName(pd.DisplayName);
          if (parameterName.Equals(key, StringComparison.InvariantCultureIgnoreCase) ||
              parameterName.Equals(dispName, StringComparison.InvariantCultureIgnoreCase))
          {
            pd.Value = Convert.ToDouble(parameterValue);
            found = true;
          }
        }
        else if (param is ParamLong pl)
        {
          key = pl.Key;
          dispName = DisplayName(pl.DisplayName);
          if (parameterName.Equals(key, StringComparison.InvariantCultureIgnoreCase) ||
              parameterName.Equals(dispName, StringComparison.InvariantCultureIgnoreCase))
          {
            // Convert.ToInt32 rounds to the nearest integer with halves to even, so 3.6 becomes 4
            // and 2.5 becomes 2.
            pl.Value = Convert.ToInt32(parameterValue);
            found = true;
          }
        }
        else if (param is ParamString ps1)
        {
          key = ps1.Key;
          dispName = DisplayName(ps1.DisplayName);
          if (parameterName.Equals(key, StringComparison.InvariantCultureIgnoreCase) ||
              parameterName.Equals(dispName, StringComparison.InvariantCultureIgnoreCase))
          {
            // Any value type is accepted here, since ToString gives its text form, for example 1.5
            // becomes "1.5" in an invariant-style culture.
            ps1.Value = parameterValue.ToString();
            found = true;
          }
        }
        if (found)
          break;
      }

      this.TheSubassembly.DowngradeOpen();

      // Checked after the downgrade, so the object is back in read mode before the not-found error
      // is thrown.
      if (!found)
      {
        throw new InvalidOperationException(string.Format(Resources.Resources.SUBASSEMBLY_SETPARAMETERVALUE_PARAMETER_0_NOT_FOUND, parameterName));
      }

      return this;
    }

    /// <summary>
    /// Builds a new Assembly wrapper from the stored assembly id on every read.
    /// </summary>
    public Assembly Assembly
    {
      get
      {
        var id = this.TheSubassembly.AssemblyId;
        return new Assembly(
            AutoCADUtility.GetAutoCADObjectById(id, null) as Autodesk.Civil.DatabaseServices.Assembly, false); ;
      }
    }
    public string CodeSetStyle { get { return this.TheSubassembly.CodeSetStyleName; } }
    public bool HasSide { get { return this.TheSubassembly.HasSide; } }

    /// <summary>
    /// Keyed by parameter key; each entry holds display name, description, value and read-only
    /// flag. Two parameters sharing a key would make Add throw ArgumentException.
    /// </summary>
    public Dictionary<string, Dictionary<string, object>> Parameters
    {
      get
      {
        //First ID for each parameter, then Name, then Description, then Value
        var retVal = new Dictionary<string, Dictionary<string, object>>();

        //get a list of all parameters
        var pranges = this.TheSubassembly.ParamsBool.Cast<object>().ToList();
        pranges.AddRange(this.TheSubassembly.ParamsDouble.Cast<object>().ToList());
        pranges.AddRange(this.TheSubassembly.ParamsLong.Cast<object>().ToList());
        pranges.AddRange(this.TheSubassembly.ParamsString.Cast<object>().ToList());

        string key = "";
        string dispName = "";
        string desc = "";
        object val = null;
        bool readOnly = false;
        //Recover real name, description and current value of each parameter
        foreach (var param in pranges)
        {
          if (param is ParamBool pb)
          {
            key = pb.Key;
            dispName = pb.DisplayName;
            desc = pb.Description;
            val = pb.Value;
            readOnly = pb.IsReadOnly;
          }
          else if (param is ParamDouble pd)
          {
            key = pd.Key;
            dispName = pd.DisplayName;
            desc = pd.Description;
            val = pd.Value;
            readOnly = pd.IsReadOnly;
          }
          else if (param is ParamLong pl)
          {
            key = pl.Key;
            dispName = pl.DisplayName;
            desc = pl.Description;
            val = pl.Value;
            readOnly = pl.IsReadOnly;
          }
          else if (param is ParamString ps)
          {
            key = ps.Key;
            dispName = ps.DisplayName;
            desc = ps.Description;
            val = ps.Value;
            readOnly = ps.IsReadOnly;
          }
          dispName = DisplayName(dispName);
          // An empty description stays empty; any other is passed to GetResourceString on the
          // subassembly.
          desc = desc == string.Empty? "" :this.TheSubassembly.GetResourceString(desc);
          retVal.Add(key, new Dictionary<string, object>() { { "Display Name", dispName }, { "Description", desc }, { "Value", val }, { "Is Read Only", readOnly} });
        }
        return retVal;
      }
    }

    /// <summary>
    /// Only a name that parses as an Int32 is looked up, so "12" is replaced by resource string 12
    /// while "Width" is returned unchanged.
    /// </summary>
    private string DisplayName(string name)
    {
      if (Int32.TryParse(name, out int i))
      {
        name = this.TheSubassembly.GetResourceString(name);
      }
      return name;
    }
    public string Side { get { return this.TheSubassembly.Side.ToString(); } }
    /// <summary>
    /// Returns null when there is no parent assembly, the hook id is null, or the hooked object
    /// does not open as a subassembly.
    /// </summary>
    public Subassembly SubassemblyAttachedTo
    {
      get
      {
        if (!this.TheSubassembly.HasParentAssembly)
          return null;
        var id = this.TheSubassembly.SubassemblyHookTo;
        if (id == ObjectId.Null)
          return null;

        var subassembly = AutoCADUtility.GetAutoCADObjectById(id, null) as AcDbSubassembly;
        if (subassembly == null)
          return null;
        return new Subassembly(subassembly, false);
      }
    }

    public string Version { get { return this.TheSubassembly.Version; } }

    public Subassembly SetSide(string side)
    {
      ArgumentException.ThrowIfNullOrWhiteSpace(side);
      this.TheSubassembly.UpgradeOpen();
      // Parsing ignores case, so "left" sets Left; a blank string is rejected first, and an
      // unknown name throws ArgumentException.
      this.TheSubassembly.Side = Enum.Parse<AcDbSubAssemblySideType>(side, true);
      this.TheSubassembly.DowngradeOpen();
      return this;
    }

    public override string ToString()
    {
      return $"Subassembly(Name = {this.Name})";
    }

  }



}
