// Stand-in for the civil layer: the display of each component of an object style (layer, color, linetype...), by view and component.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class ObjectStyle
    {
        [DrawingField]
        private Dictionary<string, DisplayStyle> displayStyles = new Dictionary<string, DisplayStyle>();

        /// <summary>The display of a component in a view ("Plan", "Model", "Profile", "Section"), made with the defaults on first use.</summary>
        protected DisplayStyle DisplayOf(string view, string component)
        {
            string key = view + "/" + component;
            if (!displayStyles.TryGetValue(key, out var style))
            {
                style = new DisplayStyle();
                displayStyles[key] = style;
            }
            return style;
        }
    }
}
