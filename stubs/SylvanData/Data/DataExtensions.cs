// Stand-in for the Sylvan.Data library: the AsDataReader extension over object sequences.
using System.Collections.Generic;
using System.Data.Common;

namespace Sylvan.Data
{
    public static class DataExtensions
    {
        /// <summary>
        /// Reads the sequence as rows, one column per public readable property of T, in declared
        /// order.
        /// </summary>
        public static DbDataReader AsDataReader<T>(this IEnumerable<T> data)
        {
            return new ObjectDataReader<T>(data);
        }
    }
}
