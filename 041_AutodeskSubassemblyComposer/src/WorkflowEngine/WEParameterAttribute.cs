using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// The name and description a script API member shows in the expression editor.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false)]
    public class WEParameterAttribute : Attribute
    {
        private string _displayName;
        private string _description;

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public WEParameterAttribute()
        {
        }
    }
}
