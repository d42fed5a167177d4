/*
 * Turns rainfall sets and custom distributions from the repository into one indented JSON text and
 * writes it to a file the user picks, or reads a picked file and hands its text to RainfallImport.
 * Export runs from the repository through BuildExport to Save. If the user cancels a dialog,
 * nothing is written or imported, and a set id that is not found is only logged. BuildExport
 * touches no file or dialog, so it can build the text on its own.
 */
using System.IO;
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement;
using Autodesk.Civil.IDDA.API.Data.RainfallManagement.Repository;
using Autodesk.Civil.IDDA.Client;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.Civil.IDDA.Service;

/// <summary>
/// Exports the drawing's rainfall library (or one set of it) to a library file and imports such
/// a file, through the host's file dialogs. The file is the 2025-06-13 export layout: the
/// rainfalls as schema records, the custom distributions, and the library's labels and analysis
/// flags as metadata.
/// </summary>
public static class RainfallLibraryService
{
    /// <summary>
    /// Carries the overwrite choice for an import.
    /// </summary>
    public class ImportInput
    {
        public bool overwriteData { get; set; }
    }

    private const string Extension = "json";

    public static void ExportRainfallLibrary()
    {
        var repository = RainfallRepositoryFactory.Create();
        // Every set and every distribution goes out, and the save dialog offers RainfallLibrary as
        // the file name.
        Save(BuildExport(repository.GetRainfallSets().ToList(), repository.GetAllTemporalPatterns().ToList()), "RainfallLibrary");
    }

    public static void ExportRainfallSet(string setId)
    {
        var repository = RainfallRepositoryFactory.Create();
        // Only the one id is asked for, so an empty result means no set has that id.
        var sets = repository.GetRainfallSets([setId]).ToList();
        if (sets.Count == 0)
        {
            Logger.LogError("Rainfall set not found: " + setId);
            return;
        }
        // Only the custom distributions the set's events use go with it.
        var patternIds = new HashSet<string>(sets.SelectMany(s => s.rainfallEvents)
            .Select(e => (e.stormDetail?.stormDetail as Autodesk_aec_water_distributionBasedRainfallStormDetail_1_0_0)?.TemporalPatternRef?.ObjectId?.Id)
            .Where(id => !string.IsNullOrEmpty(id))!);
        var patterns = repository.GetAllTemporalPatterns().Where(p => patternIds.Contains(p.id)).ToList();
        // The file name offered is the set's label.
        Save(BuildExport(sets, patterns), sets[0].rainfallLabel);
    }

    public static void ImportRainfallLibrary(bool overwriteData)
    {
        var dialog = new Autodesk.AutoCAD.Windows.OpenFileDialog(
            Resources.Resources.SELECT_FILE, null, Extension, Resources.Resources.OPEN_FILE,
            Autodesk.AutoCAD.Windows.OpenFileDialog.OpenFileDialogFlags.SearchPath);
        if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            return;
        var import = new RainfallImport(RainfallRepositoryFactory.Create());
        import.ImportRainfallSets(File.ReadAllText(dialog.Filename), overwriteData);
    }

    /// <summary>The library file's text for the given sets and distributions.</summary>
    public static string BuildExport(IReadOnlyList<RainfallSetOutput> sets, IReadOnlyList<TemporalPattern> patterns)
    {
        var rainfalls = new JArray();
        var rainfallMetadata = new JObject();
        foreach (var set in sets)
        {
            // Only the three rainfall type strings listed here map to schema records. A set of any
            // other type is left out entirely, including its metadata.
            object? record = set.rainfallType switch
            {
                "autodesk.aec.water:rainfall.idf-1.0.0" => set.ToApsIdfRainfall(),
                "autodesk.aec.water:rainfall.knownRainfall-1.0.0" => set.ToApsKnownRainfall(),
                "autodesk.aec.water:distributionBasedRainfall-1.0.0" => set.ToApsDistributionBasedRainfall(),
                _ => null,
            };
            if (record == null)
                continue;
            rainfalls.Add(JObject.FromObject(record));
            var events = new JObject();
            foreach (var ev in set.rainfallEvents)
            {
                // Events are keyed by their storm detail's Guid, or by the event id when there is
                // no storm detail. Two events with the same key keep only the last, because the
                // indexer overwrites.
                string stormGuid = ev.stormDetail?.stormDetail?.Guid ?? ev.id;
                // useInAnalysis is written as false when the event has no storm detail.
                events[stormGuid] = new JObject { ["eventLabel"] = ev.eventLabel, ["useInAnalysis"] = ev.stormDetail?.useInAnalysis ?? false };
            }
            rainfallMetadata[set.id] = new JObject { ["events"] = events };
        }

        var distributions = new JObject();
        var distributionMetadata = new JObject();
        foreach (var pattern in patterns)
        {
            // Only the profile type and the time-rain pairs go into the schema record. The label
            // and rainfall depth go separately into metadata under the same id.
            distributions[pattern.id] = JObject.FromObject(new Autodesk_aec_water_distributionBasedRainfallTemporalPattern_1_0_0
            {
                ProfileType = pattern.profileType,
                TimeRains = pattern.timeRains,
            });
            distributionMetadata[pattern.id] = new JObject { ["label"] = pattern.label, ["rainfall"] = pattern.rainfall };
        }

        // Rainfalls go in as an array and distributions as an object keyed by id. Metadata holds a
        // version marker and, for each id, its labels and flags.
        var root = new JObject
        {
            ["rainfalls"] = rainfalls,
            ["customDistributions"] = distributions,
            ["metadata"] = new JObject
            {
                ["version"] = "2025_06_13",
                ["rainfalls"] = rainfallMetadata,
                ["customDistributions"] = distributionMetadata,
            },
        };
        return root.ToString(Formatting.Indented);
    }

    private static void Save(string text, string name)
    {
        // An existing file is overwritten without the dialog asking first.
        var dialog = new Autodesk.AutoCAD.Windows.SaveFileDialog(
            Resources.Resources.SELECT_FILE, name, Extension, Resources.Resources.SELECT_FILE,
            Autodesk.AutoCAD.Windows.SaveFileDialog.SaveFileDialogFlags.DoNotWarnIfFileExist);
        // Cancelling leaves the built text unwritten.
        if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            return;
        File.WriteAllText(dialog.Filename, text);
    }
}
