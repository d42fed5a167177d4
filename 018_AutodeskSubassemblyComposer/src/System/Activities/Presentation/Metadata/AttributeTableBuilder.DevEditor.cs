/*
 * Does no real work: CreateTable returns a new empty object, and AddCustomAttributes ignores its
 * owner type, member and attributes.
 */
using System;
using System.Reflection;

namespace System.Activities.Presentation.Metadata
{
    internal class AttributeTableBuilder
    {
        public object CreateTable()
        {
            return new object();
        }

        public void AddCustomAttributes(
            Type ownerType,
            MemberInfo member,
            params Attribute[] attributes)
        {
        }
    }
}
