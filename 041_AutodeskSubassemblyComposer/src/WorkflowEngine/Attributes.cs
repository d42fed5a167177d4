/*
 * Three serializable attributes that each carry one value: a description text, a display name or
 * an enabled flag. The value is set either through the constructor or through the named property
 * when the attribute is applied. None of them declares AttributeUsage, so each can go on any
 * target.
 */
using System;
using System.ComponentModel;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    [Serializable]
    public class Description2Attribute : Attribute
    {
        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Leaves Description null until the property is set.
        /// </summary>
        public Description2Attribute()
        {
        }

        public Description2Attribute(string description)
        {
            _description = description;
        }
    }

    [Serializable]
    public class DisplayName2Attribute : Attribute
    {
        private string _displayName;

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public DisplayName2Attribute()
        {
        }

        public DisplayName2Attribute(string displayName)
        {
            _displayName = displayName;
        }
    }

    [Serializable]
    public class EnabledFlag2Attribute : Attribute
    {
        private bool _enabled;

        public bool EnabledFlag
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// Leaves EnabledFlag at false, the bool default, unless the property is set.
        /// </summary>
        public EnabledFlag2Attribute()
        {
        }

        public EnabledFlag2Attribute(bool enabled)
        {
            _enabled = enabled;
        }
    }
}
