namespace ZalvoTix
{
    /// <summary>
    /// Outcome of a drive operation. Codes from 1001 to 1008 are connector failures and codes from
    /// 2001 up are internal or input failures, numbered as the start page reports them.
    /// </summary>
    public enum ReturnCode
    {
        Success = 0,
        /// <summary>
        /// Nothing failed (or there was nothing to do).
        /// </summary>
        None = 1,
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
        /// <summary>
        /// The connector refused to delete the item.
        /// </summary>
        SettingPortTempFilesBad = 2006
    }
}
