/*
 * Find scopes as bit flags; Property combined with Code gives 5.
 */
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel {
    [Flags]
    public enum FindType {
        Property = 0x1,
        Parameter = 0x2,
        Code = 0x4,
        Enum = 0x8
    }
}
