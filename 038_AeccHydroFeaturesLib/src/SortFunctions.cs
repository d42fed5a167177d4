/*
 * Sorts data in place in ascending order and offers two small late-bound helpers.
 * SortByValuesInRow bubble-sorts a two-dimensional array indexed [column, row], moving whole rows
 * by the value in one column. The three quicksorts share one randomized partition scheme over an
 * inclusive index range passed as doubles and rounded for indexing. They differ only in what they
 * order: boxed numbers, sample lines by station, or section points by offset.
 */
#pragma warning disable CS0618, CS0162 // type members / unreachable code

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;

namespace AeccHydroFeaturesLib
{
    public sealed class SortFunctions
    {
        /// <summary>
        /// Repeats passes over adjacent rows until a pass makes no swap. It swaps only when a key
        /// is strictly greater, so equal rows keep their order. For keys 3, 1, 2, the first pass
        /// gives 1, 3, 2 and then 1, 2, 3; the second pass swaps nothing and the loop ends. A
        /// RowCount of 1 or less makes no comparisons.
        /// </summary>
        public static void SortByValuesInRow(ref double[,] CA, int ColumnIndexToSortBy, int NumberOfColumns, int RowCount)
        {
            if (RowCount > 0)
            {
                var isSorted = false; // track if sorted

                while (!isSorted)
                {
                    isSorted = true;

                    checked
                    {
                        for (int j = 0, loopTo = RowCount - 2; j <= loopTo; j++)
                        {
                            if (CA[ColumnIndexToSortBy, j] > CA[ColumnIndexToSortBy, j + 1])
                            {
                                // Holds all NumberOfColumns values of row j so the two rows can be
                                // exchanged one column at a time.
                                var bufferArr = new double[NumberOfColumns - 1 + 1];

                                for (int r = 0, loopTo1 = NumberOfColumns - 1; r <= loopTo1; r++)
                                    bufferArr[r] = CA[r, j];

                                for (int r = 0, loopTo2 = NumberOfColumns - 1; r <= loopTo2; r++)
                                {
                                    CA[r, j] = CA[r, j + 1];
                                    CA[r, j + 1] = bufferArr[r];
                                }

                                isSorted = false; // not sorted - try again
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts List between the inclusive indexes Min and max by value compared as a double.
        /// Taking out a random pivot leaves a hole at Min. hi scans down past values not below the
        /// pivot and fills that hole; lo then scans up past smaller values and fills the new hole
        /// at hi. Where the two meet, the pivot is written and each side is sorted recursively.
        /// Values equal to the pivot end on its right.
        /// </summary>
        public static void QuickSort(object[] List, double Min, double max)
        {
            if (!(Min >= max))
            {
                // Rnd lies in [0, 1), so the index lands in [Min, max]. For example, Min 2 and max
                // 5 give 4 × Rnd + 2 in [2, 6), which truncates to 2 through 5.
                int pivot_index = checked(Conversions.ToInteger(Conversion.Int((max - Min + 1d) * VBMath.Rnd() + Min)));
                // The final pivot slot receives this converted double rather than the original
                // object, so elements must be convertible to double.
                var pivot = Conversions.ToDouble(List[pivot_index]);
                // Copies the element at Min into the pivot's slot, making Min the first hole.
                List[pivot_index] = RuntimeHelpers.GetObjectValue(List[checked((int)Math.Round(Min))]);
                var hi = max;

                double lo;
                checked
                {
                    lo = Min;
                }

                while (true)
                {
                    while (Operators.ConditionalCompareObjectGreaterEqual(List[checked((int)Math.Round(hi))], pivot, false))
                    {
                        hi -= 1d;
                        if (hi <= lo)
                            break;
                    }

                    if (hi <= lo)
                    {
                        List[checked((int)Math.Round(lo))] = pivot;
                        break;
                    }

                    checked
                    {
                        List[(int)Math.Round(lo)] = RuntimeHelpers.GetObjectValue(List[(int)Math.Round(hi)]);
                    }

                    lo += 1d;
                    while (Operators.ConditionalCompareObjectLess(List[checked((int)Math.Round(lo))], pivot, false))
                    {
                        lo += 1d;
                        if (lo >= hi)
                            break;
                    }

                    if (lo >= hi)
                    {
                        checked
                        {
                            lo = hi;
                            List[(int)Math.Round(hi)] = pivot;
                        }

                        break;
                    }

                    checked
                    {
                        List[(int)Math.Round(hi)] = RuntimeHelpers.GetObjectValue(List[(int)Math.Round(lo)]);
                    }
                }

                // lo is the pivot's final index and is left out of both halves, so every call
                // shrinks its range, and a range with Min >= max ends the recursion.
                QuickSort(List, Min, lo - 1d);
                QuickSort(List, lo + 1d, max);
            }
        }

        /// <summary>
        /// Uses the same partitioning as QuickSort to order sample lines by ascending m_Station.
        /// Because the pivot is random, lines with equal stations may end in any relative order.
        /// </summary>
        public static void QuickSortSampleLines(ref C3DFuncs.SampleLineData[] List, double Min, double max)
        {
            if (!(Min >= max))
            {
                int pivot_index;
                {
                    pivot_index = checked(Conversions.ToInteger(Conversion.Int((max - Min + 1d) * VBMath.Rnd() + Min)));
                }

                C3DFuncs.SampleLineData pivot = List[pivot_index];
                List[pivot_index] = List[checked((int)Math.Round(Min))];
                var hi = max;

                double lo;
                checked
                {
                    lo = Min;
                }

                while (true)
                {
                    while (List[checked((int)Math.Round(hi))].m_Station >= pivot.m_Station)
                    {
                        hi -= 1d;
                        if (hi <= lo)
                            break;
                    }

                    if (hi <= lo)
                    {
                        List[checked((int)Math.Round(lo))] = pivot;
                        break;
                    }

                    checked
                    {
                        List[(int)Math.Round(lo)] = List[(int)Math.Round(hi)];
                    }

                    lo += 1d;
                    while (List[checked((int)Math.Round(lo))].m_Station < pivot.m_Station)
                    {
                        lo += 1d;
                        if (lo >= hi)
                            break;
                    }

                    if (lo >= hi)
                    {
                        checked
                        {
                            lo = hi;
                            List[(int)Math.Round(hi)] = pivot;
                        }

                        break;
                    }

                    checked
                    {
                        List[(int)Math.Round(hi)] = List[(int)Math.Round(lo)];
                    }
                }

                QuickSortSampleLines(ref List, Min, lo - 1d);
                QuickSortSampleLines(ref List, lo + 1d, max);
            }
        }

        /// <summary>
        /// Uses the same partitioning as QuickSort to order SectionDataObj.m_Points by ascending
        /// m_Offset within the inclusive range Min to max.
        /// </summary>
        public static void QuickSortSampleLineVertices(ref C3DFuncs.SectionData SectionDataObj, double Min, double max)
        {
            if (!(Min >= max))
            {
                int pivot_index;
                {
                    pivot_index = checked(Conversions.ToInteger(Conversion.Int((max - Min + 1d) * VBMath.Rnd() + Min)));
                }

                C3DFuncs.SectionPointLocation pivot = SectionDataObj.m_Points[pivot_index];
                SectionDataObj.m_Points[pivot_index] = SectionDataObj.m_Points[checked((int)Math.Round(Min))];
                var hi = max;

                double lo;
                checked
                {
                    lo = Min;
                }

                while (true)
                {
                    while (SectionDataObj.m_Points[checked((int)Math.Round(hi))].m_Offset >= pivot.m_Offset)
                    {
                        hi -= 1d;
                        if (hi <= lo)
                            break;
                    }

                    if (hi <= lo)
                    {
                        SectionDataObj.m_Points[checked((int)Math.Round(lo))] = pivot;
                        break;
                    }

                    checked
                    {
                        SectionDataObj.m_Points[(int)Math.Round(lo)] = SectionDataObj.m_Points[(int)Math.Round(hi)];
                    }

                    lo += 1d;
                    while (SectionDataObj.m_Points[checked((int)Math.Round(lo))].m_Offset < pivot.m_Offset)
                    {
                        lo += 1d;
                        if (lo >= hi)
                            break;
                    }

                    if (lo >= hi)
                    {
                        checked
                        {
                            lo = hi;
                            SectionDataObj.m_Points[(int)Math.Round(hi)] = pivot;
                        }

                        break;
                    }

                    checked
                    {
                        SectionDataObj.m_Points[(int)Math.Round(hi)] = SectionDataObj.m_Points[(int)Math.Round(lo)];
                    }
                }

                QuickSortSampleLineVertices(ref SectionDataObj, Min, lo - 1d);
                QuickSortSampleLineVertices(ref SectionDataObj, lo + 1d, max);
            }
        }

        /// <summary>
        /// Compares the two values by VB late-bound rules. It returns first only when first is
        /// strictly less, so a tie returns second.
        /// </summary>
        public static object Min(object first, object second)
        {
            object Min;
            if (Operators.ConditionalCompareObjectLess(first, second, false))
            {
                Min = RuntimeHelpers.GetObjectValue(first);
            }
            else
            {
                Min = RuntimeHelpers.GetObjectValue(second);
            }

            return Min;
        }

        /// <summary>
        /// Exchanges the two referenced objects through a temporary and always returns true.
        /// </summary>
        public static bool Swap(ref object first, ref object second)
        {
            bool Swapped;
            var temp = RuntimeHelpers.GetObjectValue(first);
            first = RuntimeHelpers.GetObjectValue(second);
            second = RuntimeHelpers.GetObjectValue(temp);
            Swapped = true;
            return Swapped;
        }
    }
}
