/*
 * Declares the sub-object table layout and four lists of report text variables, each with explicit
 * numbers starting at 0. Names repeat across the lists but their numbers do not always match, so a
 * value cannot be cast from one list to another.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    internal enum SubObjectTableLayout
    {
        None = 0,
        UseDataColumns = 1,
    }

    /// <summary>
    /// Matches PageHeaderAndFooterVariables value for value from 0 to 14, which adds Page_Number
    /// and Page_Count as 15 and 16.
    /// </summary>
    internal enum ReportVariables
    {
        Drawing_Name = 0,
        Drawing_Path = 1,
        Report_Date = 2,
        User_Name = 3,
        Network_User_Name = 4,
        User_Domain_Name = 5,
        Machine_Name = 6,
        OS_Version = 7,
        Acad_Version = 8,
        ProjectExplorer_Version = 9,
        Report_Version = 10,
        Report_Name = 11,
        Report_Path = 12,
        Report_Revision = 13,
        ObjectSet_Name = 14
    }

    /// <summary>
    /// ObjectSet_Name at 1 moves every later name up by one compared with the quick table list;
    /// Drawing_Name is 2 here but 1 there.
    /// </summary>
    internal enum TitleCellVariableForObjectSets
    {
        Object_Name = 0,
        ObjectSet_Name = 1,
        Drawing_Name = 2,
        Report_Date = 3,
        User_Name = 4,
        Network_User_Name = 5,
        User_Domain_Name = 6,
        Machine_Name = 7,
        OS_Version = 8,
        Acad_Version = 9,
        ProjectExplorer_Version = 10,
    }

    /// <summary>
    /// Same names as the object set title list without ObjectSet_Name, so Report_Date is 2 here but
    /// 3 there.
    /// </summary>
    internal enum TitleCellVariablesForQuickTables
    {
        Object_Name = 0,
        Drawing_Name = 1,
        Report_Date = 2,
        User_Name = 3,
        Network_User_Name = 4,
        User_Domain_Name = 5,
        Machine_Name = 6,
        OS_Version = 7,
        Acad_Version = 8,
        ProjectExplorer_Version = 9,
    }

    /// <summary>
    /// Extends ReportVariables with the page fields; values 0 to 14 keep the same names and numbers
    /// as in that list.
    /// </summary>
    internal enum PageHeaderAndFooterVariables
    {
        Drawing_Name = 0,
        Drawing_Path = 1,
        Report_Date = 2,
        User_Name = 3,
        Network_User_Name = 4,
        User_Domain_Name = 5,
        Machine_Name = 6,
        OS_Version = 7,
        Acad_Version = 8,
        ProjectExplorer_Version = 9,
        Report_Version = 10,
        Report_Name = 11,
        Report_Path = 12,
        Report_Revision = 13,
        ObjectSet_Name = 14,
        Page_Number = 15,
        Page_Count = 16
    }
}
