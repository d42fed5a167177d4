/*
 * Each read constructs a new SALoop named "LO993" and returns its EndPoint.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.API;

public static class LO993 {
    public static SAPoint EndPoint { get => new SALoop("LO993").EndPoint; }
}
