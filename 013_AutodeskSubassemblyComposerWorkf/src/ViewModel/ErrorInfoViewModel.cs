/*
 * Wraps a SubassemblyErrorInfo for read-only display. The host and description pass straight
 * through. The error level is turned into resource text for the type column.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    internal class ErrorInfoViewModel
    {
        private SubassemblyErrorInfo _errorInfo;

        #region Constructors
        public ErrorInfoViewModel(SubassemblyErrorInfo errorInfo)
        {
            _errorInfo = errorInfo;
        }
        #endregion

        #region Properties

        public string errorType
        {
            get
            {
                // Error and Informational each get their own text. Every other level falls through
                // to the warning text.
                if (_errorInfo.mErrorLevel == ErrorLevel.Error)
                {
                    return Resource.ErrorHandlingType_Error;
                }
                else if (_errorInfo.mErrorLevel == ErrorLevel.Informational)
                {
                    return Resource.ErrorHandlingType_Information;
                }
                else
                {
                    return Resource.ErrorHandlingType_Warning;
                }
            }
        }

        public string errorHost
        {
            get { return _errorInfo.mErrorHost; }
        }

        public string errorDescription
        {
            get { return _errorInfo.mErrorDescption; }
        }
        #endregion
    }
}
