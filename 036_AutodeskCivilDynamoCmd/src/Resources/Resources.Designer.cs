using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

#nullable disable
namespace Autodesk.Civil.DynamoCmd.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
[DebuggerNonUserCode]
internal class Resources
{
  private static ResourceManager resourceMan;
  private static CultureInfo resourceCulture;

  internal Resources()
  {
  }

  [EditorBrowsable(EditorBrowsableState.Advanced)]
  internal static ResourceManager ResourceManager
  {
    get
    {
      if (object.ReferenceEquals((object) Autodesk.Civil.DynamoCmd.Resources.Resources.resourceMan, (object) null))
        Autodesk.Civil.DynamoCmd.Resources.Resources.resourceMan = new ResourceManager("Autodesk.Civil.DynamoCmd.Resources.Resources", typeof (Autodesk.Civil.DynamoCmd.Resources.Resources).Assembly);
      return Autodesk.Civil.DynamoCmd.Resources.Resources.resourceMan;
    }
  }

  [EditorBrowsable(EditorBrowsableState.Advanced)]
  internal static CultureInfo Culture
  {
    get => Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture;
    set => Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture = value;
  }

  internal static string FAILED_TO_RUN_SCRIPT
  {
    get
    {
      return Autodesk.Civil.DynamoCmd.Resources.Resources.ResourceManager.GetString(nameof (FAILED_TO_RUN_SCRIPT), Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture);
    }
  }

  internal static string OPEN_SCRIPT_FILE_DIALOG_TITLE
  {
    get
    {
      return Autodesk.Civil.DynamoCmd.Resources.Resources.ResourceManager.GetString(nameof (OPEN_SCRIPT_FILE_DIALOG_TITLE), Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture);
    }
  }

  internal static string OPEN_SCRIPT_FILE_FILTER_PREFIX_DYNAMO_SCRIPT_FILES
  {
    get
    {
      return Autodesk.Civil.DynamoCmd.Resources.Resources.ResourceManager.GetString(nameof (OPEN_SCRIPT_FILE_FILTER_PREFIX_DYNAMO_SCRIPT_FILES), Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture);
    }
  }

  internal static string OPEN_SCRIPT_FILE_PROMPT_MESSAGE
  {
    get
    {
      return Autodesk.Civil.DynamoCmd.Resources.Resources.ResourceManager.GetString(nameof (OPEN_SCRIPT_FILE_PROMPT_MESSAGE), Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture);
    }
  }

  internal static string RUNNING_FINISHED
  {
    get
    {
      return Autodesk.Civil.DynamoCmd.Resources.Resources.ResourceManager.GetString(nameof (RUNNING_FINISHED), Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture);
    }
  }

  internal static string SCRIPT_FILE_DOES_NOT_EXIST
  {
    get
    {
      return Autodesk.Civil.DynamoCmd.Resources.Resources.ResourceManager.GetString(nameof (SCRIPT_FILE_DOES_NOT_EXIST), Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture);
    }
  }

  internal static string SCRIPT_IS_RUNNING
  {
    get
    {
      return Autodesk.Civil.DynamoCmd.Resources.Resources.ResourceManager.GetString(nameof (SCRIPT_IS_RUNNING), Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture);
    }
  }

  internal static string SCRIPT_NOT_RUN_FOR_DYNAMO_STARTED
  {
    get
    {
      return Autodesk.Civil.DynamoCmd.Resources.Resources.ResourceManager.GetString(nameof (SCRIPT_NOT_RUN_FOR_DYNAMO_STARTED), Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture);
    }
  }

  internal static string SCRIPT_RUN_RESULT_WITH_WARNING
  {
    get
    {
      return Autodesk.Civil.DynamoCmd.Resources.Resources.ResourceManager.GetString(nameof (SCRIPT_RUN_RESULT_WITH_WARNING), Autodesk.Civil.DynamoCmd.Resources.Resources.resourceCulture);
    }
  }
}
