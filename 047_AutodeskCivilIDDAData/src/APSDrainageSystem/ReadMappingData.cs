/*
 * Declares records used when reading drawing elements into APS form. One bundles the GUID-keyed
 * elements with the id and channel maps, and the other pairs one read element with its ObjectId
 * and GUID. Every property is required and init-only, so it must be set in an object initializer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;



 
namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;


public record ReadMappingDataInput<T>
{
    public required IDictionary<string, T> ApsElements { get; init; }
    public required IDictionary<ObjectId, string> ObjectIdToGuid { get; init; }
    public required IDictionary<ObjectId, ChannelConnection> ChannelConnections { get; init; }
}

/// <summary>
/// Holds the result of reading a single APS element.
/// </summary>
public record ApsElementRef<T>
{
    public required ObjectId Oid { get; init; }
    public required string Guid { get; init; }
    public required T ApsElement { get; init; }
}
