using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Autodesk.Civil.IDDA.Data.Utils.OpenXML;

/// <summary>
/// Adds a named worksheet to a workbook part: the worksheet part with an empty sheet body and
/// its entry in the workbook's sheet list.
/// </summary>
public class WorksheetBuilder
{
    /// <summary>The longest sheet name a workbook accepts.</summary>
    private const int MaxSheetNameLength = 31;

    private string _name = "Sheet";

    public WorksheetBuilder WithName(string name)
    {
        _name = name;
        return this;
    }

    public WorksheetBuildResult Build(WorkbookPart workbookPart)
    {
        var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
        worksheetPart.Worksheet = new Worksheet(new SheetData());

        workbookPart.Workbook ??= new Workbook();
        var sheets = workbookPart.Workbook.GetFirstChild<Sheets>() ?? workbookPart.Workbook.AppendChild(new Sheets());
        uint sheetId = sheets.Elements<Sheet>().Select(s => s.SheetId?.Value ?? 0u).DefaultIfEmpty(0u).Max() + 1;

        var sheet = new Sheet
        {
            Id = workbookPart.GetIdOfPart(worksheetPart),
            SheetId = sheetId,
            Name = UniqueName(sheets, _name),
        };
        sheets.Append(sheet);
        return new WorksheetBuildResult(worksheetPart, sheet);
    }

    /// <summary>The name cut to the allowed length, numbered when the workbook already has it.</summary>
    private static string UniqueName(Sheets sheets, string name)
    {
        var taken = new HashSet<string>(sheets.Elements<Sheet>().Select(s => s.Name?.Value ?? string.Empty), StringComparer.OrdinalIgnoreCase);
        string baseName = name.Length > MaxSheetNameLength ? name.Substring(0, MaxSheetNameLength) : name;
        string candidate = baseName;
        for (int i = 2; taken.Contains(candidate); i++)
        {
            string suffix = " (" + i + ")";
            candidate = (baseName.Length + suffix.Length > MaxSheetNameLength ? baseName.Substring(0, MaxSheetNameLength - suffix.Length) : baseName) + suffix;
        }
        return candidate;
    }
}

/// <summary>The worksheet part a <see cref="WorksheetBuilder"/> made and its sheet entry.</summary>
public record WorksheetBuildResult(WorksheetPart WorksheetPart, Sheet Sheet);
