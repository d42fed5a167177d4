// Stand-in for the DGN program's COM interface: the application.
namespace Bentley.Interop.MicroStationDGN
{
    public interface Application
    {
        bool Visible { get; set; }
        int ProcessID { get; }
        Workspace ActiveWorkspace { get; }
        DesignFile ActiveDesignFile { get; }
        CadInputQueue CadInputQueue { get; }
        DesignFile OpenDesignFile(string DesignFileName, bool ReadOnly, MsdV7Action V7Action);
        void SetCExpressionValue(string CExpression, object NewValue, string MdlApplicationName);
        object GetCExpressionValue(string CExpression, string MdlApplicationName);
        void Quit();
    }
}
