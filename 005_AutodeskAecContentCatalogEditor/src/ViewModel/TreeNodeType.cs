/*
 * Names the three levels of the catalog tree below the catalog itself: industry, part type and
 * part family.
 */
using System.Windows;

using Autodesk.Aec.Content.CatalogEditor.AddPartWizard;

using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Command;
using Autodesk.Aec.Content.CatalogEditor.Common;

using Autodesk.Aec.Content.WizardFramework.Command;
using Autodesk.Aec.Content.WizardFramework.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// Catalog
    ///     -Industry
    ///         -PartType
    ///             -PartFamily
    /// </summary>
    public enum TreeNodeType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no node type.
        /// </summary>
        IndustryNode = 1,
        PartTypeNode,
        PartFamilyNode,
    }
}
