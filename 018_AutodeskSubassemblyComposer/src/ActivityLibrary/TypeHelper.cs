using System;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Type checks of argument values against the type of what they are assigned to.
    /// </summary>
    static class TypeHelper
    {
        /// <summary>A value of the source type can be stored where the destination type is expected.</summary>
        public static bool AreTypesCompatible(Type source, Type destination)
        {
            if (source == null || destination == null)
                return false;
            return source == destination || destination.IsAssignableFrom(source);
        }
    }
}
