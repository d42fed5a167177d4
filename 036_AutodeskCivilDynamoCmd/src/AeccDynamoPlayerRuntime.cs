/*
 * Works out, once, two values for the Dynamo Player in this host: a folder of sample scripts and a
 * help page address. The static constructor sets both. The sample folder is picked by the current
 * UI culture and falls back to en-US. The help address is put together from values under the host
 * product's machine registry key.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp;
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;

#nullable disable
namespace Autodesk.Civil.DynamoCmd;

public static class AeccDynamoPlayerRuntime
{
  public static string SamplePath { get; private set; }

  public static string Helplink { get; private set; }

  public static string Hostname { get; private set; } = "Civil 3D";

  static AeccDynamoPlayerRuntime()
  {
    string directoryName = "DynamoPlayer";
    // Hostname already holds "Civil 3D" here, because property initializers run before the static
    // constructor body. For UI culture fr-FR the path is
    // DynamoCommonDataFolder\samples\fr-FR\Civil 3D\DynamoPlayer.
    AeccDynamoPlayerRuntime.SamplePath = Path.Combine(AcDynamoRuntime.DynamoCommonDataFolder, "samples", CultureInfo.CurrentUICulture.Name, AeccDynamoPlayerRuntime.Hostname, directoryName);
    // The en-US fallback is assigned without checking that it exists.
    if (!Directory.Exists(AeccDynamoPlayerRuntime.SamplePath))
      AeccDynamoPlayerRuntime.SamplePath = Path.Combine(AcDynamoRuntime.DynamoCommonDataFolder, "samples", "en-US", AeccDynamoPlayerRuntime.Hostname, directoryName);
    AeccDynamoPlayerRuntime.Helplink = AeccDynamoPlayerRuntime.GetHelpLink();
  }

  private static string GetHelpLink()
  {
    RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(HostApplicationServices.Current.MachineRegistryProductRootKey);
    string helpLink = registryKey.GetValue("HelpBaseURL").ToString();
    if (helpLink.Contains("://"))
      helpLink = helpLink.Substring(helpLink.IndexOf("://", StringComparison.Ordinal) + 3);
    if (!helpLink.EndsWith("/", StringComparison.Ordinal))
      helpLink += "/";
    // ToUpper uses the current culture.
    string langAbbrev = ((string) registryKey.GetValue("LangAbbrev")).ToUpper();
    string releaseVersion = AcDynamoRuntime.ReleaseVersion;
    // "%3D" is an encoded "=", so the contextId pair stays escaped inside the returned string.
    return helpLink + $"CIV3D/{releaseVersion}/{langAbbrev}/index.html?contextId%3D{"IDH_AECC_DYNAMO_PLAYER_DLG"}";
  }
}
