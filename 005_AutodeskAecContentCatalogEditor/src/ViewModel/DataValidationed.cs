/*
 * Declares the handler signature for data validation events, which takes a sender and
 * DataValidationArgs.
 */
using Autodesk.Aec.Content.CatalogEditor.AddPartWizard.Model;
using Autodesk.Aec.Content.CatalogEditor.CatalogData;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public delegate void DataValidationed(object sender, DataValidationArgs e);
}
