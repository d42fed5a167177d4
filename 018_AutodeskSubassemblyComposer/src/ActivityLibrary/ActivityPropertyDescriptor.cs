/*
 * Exposes a named property whose value is held by the component's ICustomAccessProperty
 * implementation rather than in a field. Reads and writes pass the descriptor's Name to
 * GetPropertyValue and SetPropertyValue, but only when the component's runtime type exactly equals
 * the registered component type.
 */
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using System;
using System.ComponentModel;
using System.Windows;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// A property which is not stored in a field but kept in the custom data container "PropertyCollection".
    /// Used together with interface ICustomAccessProperty
    /// </summary>
    internal class ActivityPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Exact runtime type this descriptor serves; GetValue and SetValue compare with ==, so
        /// instances of a derived type do not match.
        /// </summary>
        private Type _componentType;
        private Type _propertyType;

        public ActivityPropertyDescriptor(string propertyName, Type componentType, Type propertyType, params Attribute[] attributes) : base(propertyName, attributes)
        {
            _componentType = componentType;
            _propertyType = propertyType;
        }

        /// <summary>
        /// Reset is not supported, and ResetValue below does nothing.
        /// </summary>
        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get { return _componentType; }
        }

        public override object GetValue(object component)
        {
            // A mismatched type yields null instead of a value. The cast requires the component to
            // implement ICustomAccessProperty.
            if (component.GetType() == _componentType)
            {
                return ((ICustomAccessProperty)component).GetPropertyValue(Name);
            }
            return null;
        }

        public override void SetValue(object component, object value)
        {
            // On a type mismatch the write is silently dropped.
            if (component.GetType() == _componentType)
            {
                ((ICustomAccessProperty)component).SetPropertyValue(Name, value);
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public override Type PropertyType
        {
            get
            {
                return _propertyType;
            }
        }

        public override void ResetValue(object component)
        {
        }

        /// <summary>
        /// Returning true makes serializers persist every value, even one equal to a default.
        /// </summary>
        public override bool ShouldSerializeValue(object component)
        {
            return true;
        }
    }
}
