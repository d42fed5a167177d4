/*
 * Multi-binding converter that picks one code string through an index table and formats a warning
 * listing its invalid characters; converting back is unsupported.
 */
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI.View
{
    /// <summary>
    /// Converter used for scan the code and creat the warning message about invalid chars.
    /// </summary>
    public class InvalidCodeMsgConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var codeValues = values[0] as string[];
            var invalidIndices = values[1] as int[];
            if (codeValues == null || invalidIndices == null)
                return null;
            // The parameter must be a numeric string; it selects a slot in the index array, whose
            // value is a position in the code array.
            int index = int.Parse((string)parameter);

            var invalididx = invalidIndices[index];
            // An out-of-range position, such as -1, yields null instead of throwing.
            var code = invalididx >= 0 && invalididx < codeValues.Length ? codeValues[invalididx] : null;
            if (code == null)
                return null;
            // The characters found are joined with single spaces into the resource message.
            var chars = CodeValidator.ScanInvalidChars(code);
            return string.Format(Resource.ImportCodes_ErrorMessage_InvalidCharsDetected, string.Join(" ", chars));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
