/*
 * Validation rule for code text that scans the string with CodeValidator, using the multi-code
 * scan when IsMultiCodes is set. If any invalid characters are found, it fails with those
 * characters joined by spaces, followed by a singular or plural message resource; otherwise it
 * returns the valid result.
 */
using System.Globalization;
using System.Windows.Controls;

using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    public class NoInvalidCharsRule : ValidationRule
    {
        public bool IsMultiCodes { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var scanResult = IsMultiCodes ? CodeValidator.ScanInvalidCharsForMultiCodes((string)value) : CodeValidator.ScanInvalidChars((string)value);
            var invalidChars = scanResult;
            if (invalidChars.Length > 0)
            {
                var errorMsg = invalidChars.Length == 1 ? Resource.Error_Invalid_Char : Resource.Error_Invalid_Chars;
                return new ValidationResult(false, string.Join(" ", invalidChars) + " " + errorMsg);
            }
            return ValidationResult.ValidResult;
        }
    }
}
