namespace Autodesk.Civil.AeccExportToDwgDgn.ViewModel
{
    /// <summary>
    /// The choices the export window and its settings window offer; values are stored as ints in
    /// the settings.
    /// </summary>
    public static class ViewModelEnum
    {
        public enum ExportFileType
        {
            ExDwg = 0,
            ExDgn = 1
        }

        public enum XREFOption
        {
            Ignore = 0,
            Bind = 1,
            BindInsert = 2,
            BindExplode = 3,
            BindInsertExplode = 4,
            Detach = 5
        }

        public enum DgnVersion
        {
            V7 = 0,
            V8 = 1
        }

        public enum DgnConversionUnits
        {
            Master = 0,
            Sub = 1
        }

        public enum AcadColorBookRemapOption
        {
            UseAcadColorBookColor = 0,
            UseAcadColorIndex = 1,
            UseRgbColor = 2
        }

        public enum ExportFeatureLineType
        {
            Export2D = 0,
            Export3D = 1
        }
    }
}
