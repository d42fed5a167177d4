namespace Autodesk.SubassemblyComposer.WorkflowEngine {
    public class Civil3DInfo {
        public static string ReleaseYear { get { return _releaseYear; } }
        public static string CopyRightYear { get { return _copyRightYear; } }
        static string _releaseYear = "2027";
        static string _copyRightYear = "2026";
    }
}
