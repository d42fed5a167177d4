/*
 * Declares the handler signature for page data errors, which takes a sender and PageDataErrorArgs.
 */
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.WizardFramework.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.Model
{
    public delegate void PageDataError(object sender, PageDataErrorArgs e);
}
