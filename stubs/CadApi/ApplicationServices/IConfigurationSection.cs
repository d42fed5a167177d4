// Stand-in for the host CAD program's API: a section of the user's settings profile.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public interface IConfigurationSection : IDisposable
    {
        bool ContainsSubsection(string name);

        IConfigurationSection OpenSubsection(string name);

        IConfigurationSection CreateSubsection(string name);

        bool Contains(string name);

        /// <summary>The stored value of a property, or the default given when it has none.</summary>
        object ReadProperty(string name, object defaultValue);

        void WriteProperty(string name, object value);

        void Delete(string name);
    }
}
