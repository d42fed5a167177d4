/*
 * Sorts an array of strings in place by binary comparison and returns that same array. The cast to
 * string[] succeeds only when the array passed in is really a string array. Each pass stops one
 * place earlier because the largest remaining item has reached the end. An empty array comes back
 * unchanged.
 */
using System;

namespace AeccHydroFeaturesLib
{
    public sealed class TextBubbleSort
    {
        public static string[] BubbleSort(object[] TextList)
        {
            string[] ReturnText;
            string Temp = "";
            var isSorted = false;

            checked
            {
                var idx = Microsoft.VisualBasic.Information.UBound(TextList, 1);

                ReturnText = (string[])TextList;

                while (!isSorted)
                {
                    isSorted = true;
                    idx -= 1;
                    for (var i = 0; i <= idx; i++)
                    {
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(ReturnText[i], ReturnText[i + 1], false) > 0)
                        {
                            Temp = ReturnText[i];
                            ReturnText[i] = ReturnText[i + 1];
                            ReturnText[i + 1] = Temp;

                            isSorted = false;
                        }
                    }
                }
            }

            return ReturnText;
        }
    }
}
