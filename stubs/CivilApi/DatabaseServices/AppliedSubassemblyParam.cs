// Stand-in for the civil layer: a typed parameter of an applied subassembly; setting Value overrides the design value at that station.
using System;

namespace Autodesk.Civil.DatabaseServices
{
    public class AppliedSubassemblyParam<T> : IAppliedSubassemblyParam
    {
        private readonly AppliedSubassembly owner;

        internal AppliedSubassemblyParam(AppliedSubassembly owner, string keyName, T designValue)
        {
            this.owner = owner;
            KeyName = keyName;
            DesignValue = designValue;
        }

        public string KeyName { get; }

        /// <summary>
        /// DisplayName is just the key in this stub; in Civil 3D it is the parameter's own display
        /// name.
        /// </summary>
        public string DisplayName => KeyName;

        public T DesignValue { get; }

        public T Value
        {
            get
            {
                object value;
                return owner.TryGetOverride(KeyName, out value) ? (T)value : DesignValue;
            }
            set => owner.SetOverride(KeyName, value);
        }

        public object ValueAsObject => Value;

        public Type ValueType => typeof(T);

        public object DesignValueAsObject => DesignValue;

        public bool IsOverriden
        {
            get
            {
                object value;
                return owner.TryGetOverride(KeyName, out value);
            }
        }

        public string Comment { get; set; } = string.Empty;

        public void ClearOverride() => owner.ClearOverride(KeyName);
    }
}
