/*
 * Each read constructs a new SALoop named "LO984" and returns its EndPoint.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.API;

public static class LO984 {
    public static SAPoint EndPoint { get => new SALoop("LO984").EndPoint; }
}
