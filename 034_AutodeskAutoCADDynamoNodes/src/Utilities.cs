/*
 * Collects general helpers for the nodes: construction through non-public constructors, a
 * recursive file search that fills one shared list, removal of a fixed set of characters from
 * text, tolerance comparisons of numbers, and mapping of loosely typed inputs to AutoCAD index
 * colors. The file search and the color mapping log failures as Dynamo warnings or console output
 * instead of throwing, so callers get partial results or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [Autodesk.DesignScript.Runtime.SupressImportIntoVMAttribute]
    public class Utilities
    {
        public static T CreateInstance<T>(params object[] args)
        {
            var type = typeof(T);
            // Finds a non-public instance constructor of T in T's own assembly whose parameters
            // match args; if none matches, Assembly.CreateInstance throws MissingMethodException.
            return (T) type.Assembly.CreateInstance(
              type.FullName, false,
              System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
              null, args, null, null);
        }

        /// <summary>
        /// Search files in a selected folder
        /// </summary>
        /// <param name="root"></param>
        /// <param name="lemma"></param>
        /// <param name="files"></param>
        /// <returns></returns>
        public static List<FileInfo> SearchFile(DirectoryInfo root, string lemma = "*.*",
          List<FileInfo> files = null)
        {
            // initialize result, if not given
            if (files == null)
            {
                files = new List<FileInfo>();
            }

            // An unreadable or missing folder adds no files; the error is logged and the search
            // goes on.
            try
            {
                //updating files list with files in current subdirectory
                files.AddRange(root.GetFiles(lemma));
            }
            catch (UnauthorizedAccessException e)
            {
                // we should not throw error from Core, therefore converting into warning
                DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(e.Message);
            }

            catch (DirectoryNotFoundException e)
            {
                Console.WriteLine(e.Message);
            }

            if (files != null)
            {
                // Prints every file gathered so far, including those from earlier folders, so
                // during recursion the same paths can print more than once.
                foreach (var file in files)
                {
                    Console.WriteLine(file.FullName);
                }

                // An error listing subfolders is handled the same way as one listing files.
                try
                {
                    foreach (var subDir in root.GetDirectories())
                    {
                        // The same list is passed down, so results come depth first: each folder's
                        // own files come before those of its subfolders.
                        SearchFile(subDir, lemma, files);
                    }
                }
                catch (UnauthorizedAccessException e)
                {
                    DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(e.Message);
                }
                catch (DirectoryNotFoundException e)
                {
                    Console.WriteLine(e.Message);
                }
            }

            return files;
        }

        /// <summary>
        /// Remove Illegal Characters
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string RemoveIllegalCharacters(string text)
        {
            // Deletes * = / \ , ` ; " and ?; for example a/b?c becomes abc.
            return Regex.Replace(text, @"[\*=/\\,`;""\?]", string.Empty);
        }

        /// <summary>
        /// Strict bound: values exactly tolerance apart are not equal; the other numeric overloads
        /// widen both values to double and behave the same way.
        /// </summary>
        public static bool Aeq(double first, double second, double tolerance = 1e-05)
        {
            return Math.Abs(first - second) < tolerance;
        }

        public static bool Aeq(double first, int second, double tolerance = 1e-05)
        {
            return Math.Abs(first - second) < tolerance;
        }

        public static bool Aeq(double first, long second, double tolerance = 1e-05)
        {
            return Math.Abs(first - second) < tolerance;
        }

        /// <summary>
        /// With two ints and the default tolerance this is plain equality; other differences pass
        /// only when tolerance exceeds 1.
        /// </summary>
        public static bool Aeq(int first, int second, double tolerance = 1e-05)
        {
            return Math.Abs(first - second) < tolerance;
        }

        public static bool Aeq(int first, double second, double tolerance = 1e-05)
        {
            return Math.Abs(first - second) < tolerance;
        }

        public static bool Aeq(int first, long second, double tolerance = 1e-05)
        {
            return Math.Abs(first - second) < tolerance;
        }

        public static bool Aeq(long first, double second, double tolerance = 1e-05)
        {
            return Math.Abs(first - second) < tolerance;
        }
        
        public static bool Aeq(long first, int second, double tolerance = 1e-05)
        {
            return Math.Abs(first - second) < tolerance;
        }
        
        public static bool Aeq(long first, long second, double tolerance = 1e-05)
        {
            return Math.Abs(first - second) < tolerance;
        }
    
    /// <summary>
    /// Inclusive band: a value exactly ±tol counts as zero, unlike the strict bound in Aeq.
    /// </summary>
    private static bool FuzzyZero(double value, double tol = .00001)
    {
      if (value < -tol)
        return false;
      else if (value > tol)
        return false;
      else
        return true;
    }

    public static bool FuzzyEqual(double first, double second, double tol = .00001)
    {
      return FuzzyZero(first - second, tol);
    }

    public static bool FuzzyGreaterThanEq(double first, double second, double tol = .00001)
    {
      // True when first is no more than tol below second; for example 0.999995 against 1 passes
      // because 0.999995 + 0.00001 ≥ 1.
      return FuzzyEqual(first, second, tol) || first + tol >= second;
    }

    public static Color GetColor(object input)
    {
      Color color = null;
      switch (input)
      {
        case DSCore.Color dynCol:
          color = dynCol.ToAc();
          break;
        case int intInput:
          color = GetColorByInt(intInput);
          break;
        case long longInput:
          color = GetColorByInt(Convert.ToInt32(longInput));
          break;
        case double doubleInput:
          // Convert.ToInt32 rounds ties to even, so 2.5 gives index 2 and 3.5 gives 4.
          color = GetColorByInt(Convert.ToInt32(doubleInput));
          break;
        // Strings and lists of strings or ints all give index 254, whatever they contain.
        case string stringInput:
          color = GetColorByInt(254);
          break;
        case List<string> stringInputList:
          color = GetColorByInt(254);
          break;
        case List<int> intInputList:
          color = GetColorByInt(254);
          break;
        default:
          // Null input also lands here, so the method returns null after the warning.
          DynamoServices.LogWarningMessageEvents.OnLogWarningMessage("Unknown input for color");
          break;
      }

      return color;
    }

    private static Color GetColorByInt(int input)
    {
      Color color = null;

      try
      {
        // Numbers beyond the short range throw here; the catch logs the message and the method
        // returns null.
        short s = Convert.ToInt16(input);
        // Indexes outside 0 to 255 fall back to 0.
        if (s < 0 || s > 255) // 256 looks to be the value of ByLayer Color
          s = 0;

        color = Color.FromColorIndex(ColorMethod.ByAci, s);
      }
      catch (Exception e)
      {
        DynamoServices.LogWarningMessageEvents.OnLogWarningMessage(e.Message);
      }

      return color;
    }
  }
}
