/*
 * Plain data shapes for the JavaScript-facing side: culture details, an error message made of
 * title, text and help link, and an internal numeric result code.
 */
namespace AeccHomePageInterop.Models
{
    public class JSCultureInfo
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string ThreeLetterISOLanguageName { get; set; }

        public string TwoLetterISOLanguageName { get; set; }

        public bool IsNeutralCulture { get; set; }
    }

    /// <summary>
    /// Filled and cached by Resource; HelpText and HelpLink stay null for the API-requires-update
    /// message, which sets only Title and Text.
    /// </summary>
    public class JSErrorMessage
    {
        public string Title { get; set; }

        public string Text { get; set; }

        public string HelpText { get; set; }

        public string HelpLink { get; set; }
    }

    /// <summary>
    /// Codes 1001 to 1008 are named for Desktop Connector conditions and 2001 to 2006 for other
    /// failures, with zero for success.
    /// </summary>
    internal enum ReturnCode
    {
        Success = 0,
        DesktopConnectorApiRequiresUpdateError = 1001,
        DesktopConnectorRequiresUpdateError = 1002,
        DesktopConnectorForcedUpdateError = 1003,
        DesktopConnectorNotRunningError = 1004,
        DesktopConnectorNotInstalledError = 1005,
        DesktopConnectorHttpError = 1006,
        DesktopConnectorApiError = 1007,
        DesktopConnectorApiExpectedError = 1008,
        InternalError = 2001,
        InputParameterInvalid = 2002,
        RegistryOperationError = 2003,
        FailedOpenFileError = 2004,
        ResourceNotFound = 2005,
        UserCanceled = 2006,
    }
}
