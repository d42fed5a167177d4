/*
 * Adds Civil 3D specific pieces to the shared Dynamo runtime. Initialize starts the runtime and
 * registers an icon stream loader, a layout spec loader and an object descriptor type. It then
 * points the app data paths at "Dynamo" folders. Terminate removes the two loaders and stops the
 * runtime. A flag makes repeated Initialize or Terminate calls do nothing.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

#nullable disable
namespace Autodesk.Civil.DynamoCmd;

public static class AeccDynamoRuntime
{
  /// <summary>
  /// Guards both methods: Initialize runs only while this is false, and Terminate runs only while
  /// it is true.
  /// </summary>
  private static bool Initialized = false;
  /// <summary>
  /// The loaders are kept in fields so Terminate passes the same delegate instances to the Remove
  /// calls that Initialize passed to the Add calls.
  /// </summary>
  private static Func<KeyValuePair<string, Stream>> Civil3DResourceStreamLoader = () => new KeyValuePair<string, Stream>("/icons/Category.Civil3D.svg", Assembly.GetExecutingAssembly().GetManifestResourceStream("Autodesk.Civil.DynamoCmd.Resources.Category.Civil3D.svg"));
  private static Func<Stream> Civil3DLayoutSpecLoader = () => Assembly.GetExecutingAssembly().GetManifestResourceStream("Autodesk.Civil.DynamoCmd.Resources.LayoutSpecs.json");

  public static void Initialize()
  {
    if (AeccDynamoRuntime.Initialized)
      return;
    // The flag is set before the runtime calls that follow.
    AeccDynamoRuntime.Initialized = true;
    AcDynamoRuntime.Initialize();
    AcDynamoRuntime.AddResourceStreamLoader(AeccDynamoRuntime.Civil3DResourceStreamLoader);
    AcDynamoRuntime.AddLayoutSpecLoader(AeccDynamoRuntime.Civil3DLayoutSpecLoader);
    AcDynamoRuntime.AddObjectDescriptorsRegister("Autodesk.Civil.DynamoNodes.Civil3DObjectDescriptors, Civil3DNodes");
    // The trailing separator is trimmed first so GetDirectoryName returns the parent. For example,
    // "C:\x\Root\" becomes "C:\x\Root", then "C:\x", then "C:\x\Dynamo", a folder beside the root
    // folder rather than inside it.
    AcDynamoRuntime.SetAppDataPaths(Path.Combine(Path.GetDirectoryName(Path.TrimEndingDirectorySeparator(HostApplicationServices.Current.RoamableRootFolder)), "Dynamo"), Path.Combine(Path.GetDirectoryName(Path.TrimEndingDirectorySeparator(HostApplicationServices.Current.AllUsersRootFolder)), "Dynamo"));
  }

  public static void Terminate()
  {
    if (!AeccDynamoRuntime.Initialized)
      return;
    AcDynamoRuntime.RemoveResourceStreamLoader(AeccDynamoRuntime.Civil3DResourceStreamLoader);
    AcDynamoRuntime.RemoveLayoutSpecLoader(AeccDynamoRuntime.Civil3DLayoutSpecLoader);
    AcDynamoRuntime.Terminate();
    // The flag is cleared only after the runtime has been terminated.
    AeccDynamoRuntime.Initialized = false;
  }
}
