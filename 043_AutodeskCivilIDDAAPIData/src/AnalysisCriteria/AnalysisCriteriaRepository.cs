/*
 * Wraps each storage call for the rainfall selection and the outfall data in a transaction helper
 * from DatabaseUtils, so callers read and write these values without handling transactions
 * themselves. Reads return what the storage returns, and writes return nothing.
 */
using Autodesk.Civil.IDDA.API.Data.Utils;
using System.Collections.Generic;
using static Autodesk.Civil.IDDA.API.Data.Utils.DatabaseUtils;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;

public class AnalysisCriteriaRepository : IAnalysisCriteriaRepository
{
    private readonly IAnalysisCriteriaStorage storage;

    public AnalysisCriteriaRepository(IAnalysisCriteriaStorage storage)
    {
        this.storage = storage;
    }

    public void UpsertRainfallSelection(IEnumerable<string> rainfallSelection)
    {
        WithTransactionVoid(() => storage.UpsertRainfallSelection(rainfallSelection));
    }

    public void RemoveRainfallsFromSelection(IEnumerable<string> rainfallSelection)
    {
        // The storage removal reads the stored list and saves it again, and both steps run inside
        // this one transaction wrapper.
        WithTransactionVoid(() => storage.DeleteRainfallSelection(rainfallSelection));
    }

    public IEnumerable<string> GetRainfallSelection()
    {
        return WithTransaction(() => storage.ReadRainfallSelection());
    }

    public OutfallData GetOutfalls()
    {
        return WithTransaction(storage.ReadOutfalls);
    }

    public void UpsertOutfalls(OutfallData outfallsData)
    {
        WithTransactionVoid((() => storage.UpsertOutfalls(outfallsData)));
    }

    public void UpsertOutfallsNoUndo(OutfallData outfallsData)
    {
        // Performs the same storage write as UpsertOutfalls, but through
        // WithOpenCloseTransactionVoid instead of WithTransactionVoid.
        WithOpenCloseTransactionVoid((() => storage.UpsertOutfalls(outfallsData)));
    }

}
