/*
 * Stores analysis criteria in the NOD through SaveDataToNod and LoadDataFromNod, using keys from
 * StorageKeys. One entry holds the rainfall selection as strings, and another holds the
 * OutfallData. Reads replace a null result with an empty value, so callers never get null. Upserts
 * pass the given value straight to SaveDataToNod without reading or combining with what is already
 * stored.
 */
using Autodesk.Civil.IDDA.API.Data.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Autodesk.Civil.IDDA.API.Data.Utils.DatabaseUtils;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria
{
    public class AnalysisCriteriaStorage : IAnalysisCriteriaStorage
    {
        private readonly StorageKeys storageKeys;

        public AnalysisCriteriaStorage(StorageKeys storageKeys)
        {
            this.storageKeys = storageKeys;
        }

        public void UpsertRainfallSelection(IEnumerable<string> newRainfallSelections)
        {
            SaveDataToNod(newRainfallSelections, storageKeys.GetRainfallSelectionKey());
        }

        public IEnumerable<string> ReadRainfallSelection()
        {
            var selection = LoadDataFromNod<IEnumerable<string>>(storageKeys.GetRainfallSelectionKey());
            // A null load result becomes an empty array, so callers such as
            // DeleteRainfallSelection can enumerate it without a null check.
            return selection ?? Array.Empty<string>();
        }

        public void DeleteRainfallSelection(IEnumerable<string> rainfallSelectionToRemove)
        {
            // Reads the stored list, removes the requested entries and saves the rest. Example:
            // stored [a,b,a,c] and removal [a,x] saves [b,c]. RemoveAll drops every copy of a, and
            // x has no effect because it is not stored.
            var existingSelection = ReadRainfallSelection().ToList();
            // The HashSet keeps each membership test constant time and makes duplicate entries in
            // the removal list harmless.
            var removalSet = new HashSet<string>(rainfallSelectionToRemove);
            existingSelection.RemoveAll((x) => removalSet.Contains(x));
            SaveDataToNod(existingSelection, storageKeys.GetRainfallSelectionKey());
        }

        public void UpsertOutfalls(OutfallData newOutfalls)
        {
            SaveDataToNod(newOutfalls, storageKeys.GetOutfallsKey());
        }

        public OutfallData ReadOutfalls()
        {
            return LoadDataFromNod<OutfallData>(storageKeys.GetOutfallsKey()) ?? new OutfallData();
        }

        public void DeleteOutfalls() {
            // Clears outfalls by saving a newly constructed OutfallData under the key rather than
            // removing the key, so a later ReadOutfalls returns that empty instance.
            SaveDataToNod(new OutfallData(), storageKeys.GetOutfallsKey());
        }
    }
}
