/*
 * A display-name attribute that fixes its text when it is built, either from a resource class or
 * from the literal string given. The resource path finds the first static non-public
 * ResourceManager property on the provider type and reads the key. It caches the result in its own
 * static dictionary, keyed by provider name plus resource key. Index only stores the number passed
 * in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.ComponentModel;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Dynamically put the attribute in the Xaml view.
    /// Using this attribute to override the static attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    class CustomDisplayNameAttribute : DisplayNameAttribute
    {
        public CustomDisplayNameAttribute(Type resourceManagerProvider, string resourceKey, int index)
        {
            Index = index;

            // The cache key joins the provider's full name and the resource key, the same scheme
            // the category attribute uses in its own, separate cache.
            var key = resourceManagerProvider.FullName + resourceKey;
            if (_cacheResources.ContainsKey(key))
            {
                DisplayNameValue = _cacheResources[key];
                return;
            }

            // If the provider has no ResourceManager property, DisplayNameValue keeps the base
            // default and nothing is cached.
            foreach (var property in resourceManagerProvider.GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic))
            {
                if (property.PropertyType == typeof(System.Resources.ResourceManager))
                {
                    var rm = (System.Resources.ResourceManager)property.GetValue(null, null);
                    DisplayNameValue = rm.GetString(resourceKey);
                    _cacheResources.Add(key, DisplayNameValue);
                    return;
                }
            }
        }

        /// <summary>
        /// This overload uses the given text as the display name as it stands, with no resource
        /// lookup.
        /// </summary>
        public CustomDisplayNameAttribute(string resourceKey, int index)
        {
            Index = index;
            DisplayNameValue = resourceKey;
        }

        public int Index { get; private set; }

        private static Dictionary<string, string> _cacheResources = new Dictionary<string, string>();
    }
}
