/*
 * Builds the JSErrorMessage objects for Desktop Connector failures on first use and caches each
 * one in a static field. Most messages load title, help text and help link from the native
 * AeccUiBaseRes.dll by numeric string id through PInvoke.GetStringResources, and take the body
 * text from the managed Resources.strings table. The API-requires-update message uses only managed
 * strings, and the API-error message takes all four parts from the DLL. Every later call returns
 * the same shared, mutable instance, so changing a returned object changes it for all callers.
 */
using AeccHomePageInterop.Models;

namespace AeccHomePageInterop.Utils
{
    public class Resource
    {
        /// <summary>
        /// File name passed to PInvoke.GetStringResources for each lookup into the native string
        /// table.
        /// </summary>
        private const string AeccUiBaseResourceFilename = "AeccUiBaseRes.dll";

        /// <summary>
        /// Null until the first read of DesktopConnectorApiRequiresUpdateMessage.
        /// </summary>
        private static JSErrorMessage desktopConnectorApiRequiresUpdateMessage;

        /// <summary>
        /// String ids in AeccUiBaseRes.dll, in the order title, text, foot text, foot link; the
        /// requires-update and not-running groups follow the same order.
        /// </summary>
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_REQUIRESUPDATE_TITLE = 2093;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_REQUIRESUPDATE_TEXT = 2094;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_REQUIRESUPDATE_FOOTTEXT = 2095;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_REQUIRESUPDATE_FOOTLINK = 2096;

        public static JSErrorMessage DesktopConnectorApiRequiresUpdateMessage
        {
            get
            {
                // Built only from managed strings, so no DLL load happens here and HelpText and
                // HelpLink stay null.
                if (desktopConnectorApiRequiresUpdateMessage == null)
                {
                    desktopConnectorApiRequiresUpdateMessage = new JSErrorMessage()
                    {
                        Title = Resources.strings.DesktopConnectorApiRequiresUpdateTitle,
                        Text = Resources.strings.DesktopConnectorApiRequiresUpdateText,
                    };
                }

                return desktopConnectorApiRequiresUpdateMessage;
            }
        }

        /// <summary>
        /// Cache for DesktopConnectorRequireUpdateMessage, filled on first read.
        /// </summary>
        private static JSErrorMessage desktopConnectorRequireUpdateMessage;
        public static JSErrorMessage DesktopConnectorRequireUpdateMessage
        {
            get
            {
                if (desktopConnectorRequireUpdateMessage == null)
                {

                    // The returned array follows the order of the ids passed: [0] title, [1] foot
                    // text, [2] foot link. The body text comes from managed resources instead.
                    string[] strings = PInvoke.GetStringResources(AeccUiBaseResourceFilename,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_REQUIRESUPDATE_TITLE,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_REQUIRESUPDATE_FOOTTEXT,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_REQUIRESUPDATE_FOOTLINK);

                    // Assigned once and returned to every later caller, so nobody should change it
                    // in place.
                    desktopConnectorRequireUpdateMessage = new JSErrorMessage()
                    {
                        Title = strings[0],
                        Text = Resources.strings.DesktopConnectorRequireUpdateText,
                        HelpText = strings[1],
                        HelpLink = strings[2],
                    };
                }
                return desktopConnectorRequireUpdateMessage;
            }
        }

        /// <summary>
        /// Cache for DesktopConnectorNotRunningMessage, filled on first read.
        /// </summary>
        private static JSErrorMessage desktopConnectorNotRunningMessage;
        //desktop connector not running
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTRUNNING_TITLE = 2097;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTRUNNING_TEXT = 2098;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTRUNNING_FOOTTEXT = 2099;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTRUNNING_FOOTLINK = 2100;
        public static JSErrorMessage DesktopConnectorNotRunningMessage
        {
            get
            {
                if (desktopConnectorNotRunningMessage == null)
                {
                    // Same three-id request as the requires-update message, so the same index
                    // mapping applies: [0] title, [1] foot text, [2] foot link.
                    string[] strings = PInvoke.GetStringResources(AeccUiBaseResourceFilename,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTRUNNING_TITLE,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTRUNNING_FOOTTEXT,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTRUNNING_FOOTLINK);

                    desktopConnectorNotRunningMessage = new JSErrorMessage()
                    {
                        Title = strings[0],
                        Text = Resources.strings.DesktopConnectorNotRunningText,
                        HelpText = strings[1],
                        HelpLink = strings[2],
                    };
                }
                return desktopConnectorNotRunningMessage;
            }
        }

        /// <summary>
        /// Cache for DesktopConnectorNotInstalledMessage, filled on first read.
        /// </summary>
        private static JSErrorMessage desktopConnectorNotInstalledMessage;

        //desktop connector not installed
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTINSTALLED_TITLE = 2101;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTINSTALLED_TEXT = 2102;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTINSTALLED_FOOTTEXT = 2103;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTINSTALLED_FOOTLINK = 2104;
        public static JSErrorMessage DesktopConnectorNotInstalledMessage
        {
            get
            {
                if (desktopConnectorNotInstalledMessage == null)
                {
                    // Title, foot text and foot link come from the DLL at indexes 0 to 2. The body
                    // text comes from Resources.strings.
                    string[] strings = PInvoke.GetStringResources(AeccUiBaseResourceFilename,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTINSTALLED_TITLE,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTINSTALLED_FOOTTEXT,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_NOTINSTALLED_FOOTLINK);

                    desktopConnectorNotInstalledMessage = new JSErrorMessage()
                    {
                        Title = strings[0],
                        Text = Resources.strings.DesktopConnectorNotInstalledText,
                        HelpText = strings[1],
                        HelpLink = strings[2],
                    };
                }
                return desktopConnectorNotInstalledMessage;
            }
        }

        /// <summary>
        /// Cache for DesktopConnectorApiErrorMessage; the only message whose body text also comes
        /// from the DLL.
        /// </summary>
        private static JSErrorMessage desktopConnectorApiErrorMessage;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_TITLE = 2105;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_TEXT = 2106;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_FOOTTEXT = 2107;
        const int AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_FOOTLINK = 2108;
        public static JSErrorMessage DesktopConnectorApiErrorMessage
        {
            get
            {
                if (desktopConnectorApiErrorMessage == null)
                {
                    // Four ids are requested here, so the indexes shift: [1] is the body text, [2]
                    // the foot text and [3] the foot link.
                    string[] strings = PInvoke.GetStringResources(AeccUiBaseResourceFilename,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_TITLE,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_TEXT,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_FOOTTEXT,
                        AECCUIB_STR_DESKTOPCONNECTOR_EXCEPTION_APIEXCEPTION_FOOTLINK);

                    desktopConnectorApiErrorMessage = new JSErrorMessage()
                    {
                        Title = strings[0],
                        Text = strings[1],
                        HelpText = strings[2],
                        HelpLink = strings[3],
                    };
                }
                return desktopConnectorApiErrorMessage;
            }
        }
    }
}
