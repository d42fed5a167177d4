// Stand-in for the civil layer: a parameter of an applied subassembly: its value, design value and override.
using System;

namespace Autodesk.Civil.DatabaseServices
{
    public interface IAppliedSubassemblyParam
    {
        string KeyName { get; }

        string DisplayName { get; }

        object ValueAsObject { get; }

        Type ValueType { get; }

        object DesignValueAsObject { get; }

        bool IsOverriden { get; }

        string Comment { get; set; }

        void ClearOverride();
    }
}
