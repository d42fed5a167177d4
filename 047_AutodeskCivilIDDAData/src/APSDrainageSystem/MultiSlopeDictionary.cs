using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

public class MultiSlopeChannel
{
    public string Name { get; set; } = "";
    /// <summary>
    /// Every new instance gets a fresh GUID unless one is assigned.
    /// </summary>
    public string Guid { get; set; } = System.Guid.NewGuid().ToString();
    public double Slope { get; set; } = 0.0;
    public double Length { get; set; } = 0.0;
    public double StartStation { get; set; } = 0.0;
    public double EndStation { get; set; } = 0.0;
    public double StartElevation { get; set; } = 0.0;
    public double EndElevation { get; set; } = 0.0;

}

/// <summary>
/// Shared static state across the whole process; call Clear between runs so entries from an earlier
/// mapping don't leak into the next.
/// </summary>
public static class MultiSlopeDictionary
{
    /// <summary>
    /// A static dictionary to temporarily store the multi-slope channels associated with each channel
    /// </summary>
    /// <remarks>
    /// key: the channel guid, value: list of multi-slope channels
    /// </remarks>
    public static Dictionary<string, List<MultiSlopeChannel>> ChannelGuidToMultiSlope { get; set; } = new();

    /// <summary>
    /// A static dictionary to temporarily store the name and multi-slope guids associated with each channel
    /// </summary>
    /// <remarks>
    /// key: the channel guid, value: a tuple of the channel name and the set of multi-slope guids that this channel belongs to
    /// </remarks>
    public static Dictionary<string, (string, HashSet<string>)> ChannelGuidToNameAndMultiSlopeGuid { get; set; } = new();

    /// <summary>
    /// Replaces both dictionaries with new instances instead of emptying them, so references taken
    /// earlier still see the old contents.
    /// </summary>
    public static void Clear()
    {
        ChannelGuidToMultiSlope = new Dictionary<string, List<MultiSlopeChannel>>();
        ChannelGuidToNameAndMultiSlopeGuid = new Dictionary<string, (string, HashSet<string>)>();
    }
}
