#region using

using System.Resources;

#endregion

namespace System.Drawing
{
    /// <summary>
    ///     stubs for the Visual Studio designer
    /// </summary>
    internal class ToolboxBitmap : Attribute
    {
        /// <summary>
        /// Both arguments are ignored and nothing is stored.
        /// </summary>
        public ToolboxBitmap(Type t, string name)
        {
        }
    }
}
