/*
 * Declares two contracts for analysis criteria. The repository adds, removes and reads the
 * rainfall selection as strings and reads or upserts outfall data, including a NoUndo variant. The
 * storage layer offers matching upsert, read and delete calls. Neither carries an implementation.
 */
using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public interface IAnalysisCriteriaRepository
    {
        void UpsertRainfallSelection(IEnumerable<string> rainfallSelection);
        void RemoveRainfallsFromSelection(IEnumerable<string> rainfallSelection);
        IEnumerable<string> GetRainfallSelection();
        OutfallData GetOutfalls();
        void UpsertOutfalls(OutfallData outfallsData);
        void UpsertOutfallsNoUndo(OutfallData outfallsData);
    }

    public interface IAnalysisCriteriaStorage
    {
        void UpsertRainfallSelection(IEnumerable<string> newRainfallSelections);
        IEnumerable<string> ReadRainfallSelection();
        void DeleteRainfallSelection(IEnumerable<string> rainfallSelectionToRemove);
        void UpsertOutfalls(OutfallData newOutfalls);
        OutfallData ReadOutfalls();
        void DeleteOutfalls();
    }
}
