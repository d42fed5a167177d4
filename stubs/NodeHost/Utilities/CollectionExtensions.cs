// Stand-in for the visual-programming host's utilities: list helpers.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dynamo.Utilities
{
    public static class CollectionExtensions
    {
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> items) => new ObservableCollection<T>(items ?? new T[0]);
    }
}
