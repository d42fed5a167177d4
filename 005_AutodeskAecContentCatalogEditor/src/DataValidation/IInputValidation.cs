/*
 * Validate checks a string, and ValidatedValue and LastError expose the result.
 */
namespace Autodesk.Aec.Content.CatalogEditor.DataValidation
{
    public interface IInputValidation
    {
        bool Validate(string value);
        string ValidatedValue { get; }
        string LastError { get; }
    }
}
