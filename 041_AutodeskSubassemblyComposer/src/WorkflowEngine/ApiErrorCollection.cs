/*
 * Collects error messages reported by the API wrappers, grouped by the name of the value that
 * failed, and keeps them until Clear empties the store, which is one static dictionary shared by
 * every caller.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public static class ApiErrorCollection
    {
        private static Dictionary<string, List<string>> _errors = new Dictionary<string, List<string>>();

        public static bool IsEmpty { get { return _errors.Count == 0; } }

        public static void AddError(string name, string message)
        {
            if (!_errors.ContainsKey(name))
                _errors.Add(name, new List<string>());

            // A repeated message under the same name is kept only once, so reading a failing value
            // many times adds one entry.
            if (!_errors[name].Contains(message))
                _errors[name].Add(message);
        }

        public static void Clear()
        {
            _errors.Clear();
        }

        public static List<string> GetAllErrors()
        {
            List<string> result = new List<string>();
            foreach (var key in _errors.Keys)
            {
                result.AddRange(_errors[key]);
            }
            return result;
        }
    }
}
