/*
 * Lists the geometry names defined on the code path nodes above a given activity, filtered by a
 * name predicate, for choosing points, links and loops. Each private Internal method builds a
 * helper around one predicate from GeometryNamePatterns. Run finds the activity's node and gathers
 * the matching names from its parent nodes. The public Get methods wrap the result in a new
 * ObservableCollection, while the Refresh methods sync a caller-owned list in place and sort it
 * with GeometryNameComparer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    // Used to find upper streams geometry points, links, etc.
    internal class ValidGeometryNamesHelper
    {
        private static List<string> GetRegularPointNamesInternal(CodePathTreeNode codePathTree, int activityId, bool includeOrigin)
        {
            var helper = new ValidGeometryNamesHelper(GeometryNamePatterns.IsRegularPointName);
            return helper.Run(codePathTree, activityId, includeOrigin);
        }

        private static List<string> GetLoopEndPointNamesInternal(CodePathTreeNode codePathTree, int activityId)
        {
            var helper = new ValidGeometryNamesHelper(GeometryNamePatterns.IsLoopName);
            // Loop end points are named by appending .EndPoint to each loop name, so a loop named
            // L yields L.EndPoint; the origin is never added here.
            return helper.Run(codePathTree, activityId, false).Select(name => { return String.Format("{0}.EndPoint", name); }).ToList();
        }

        private static List<string> GetAllValidPointNamesInternal(CodePathTreeNode codePathTree, int activityId, bool includeOrigin)
        {
            // Regular points come first, then loop end points; when includeOrigin is true, the
            // origin sits at the front of the regular part.
            List<string> names = new List<string>();
            names.AddRange(GetRegularPointNamesInternal(codePathTree, activityId, includeOrigin));
            names.AddRange(GetLoopEndPointNamesInternal(codePathTree, activityId));
            return names;
        }

        private static List<string> GetAllValidNonAuxPointNamesInternal(CodePathTreeNode codePathTree, int activityId, bool includeOrigin)
        {
            List<string> names = new List<string>();
            // Differs from GetAllValidPointNamesInternal only in the predicate for regular points;
            // loop end points are added the same way.
            var helper = new ValidGeometryNamesHelper(GeometryNamePatterns.IsNonAuxRegularPointName);
            names.AddRange(helper.Run(codePathTree, activityId, includeOrigin));
            names.AddRange(GetLoopEndPointNamesInternal(codePathTree, activityId));
            return names;
        }

        private static List<string> GetLinkNamesInternal(CodePathTreeNode codePathTree, int activityId)
        {
            var helper = new ValidGeometryNamesHelper(GeometryNamePatterns.IsLinkName);
            return helper.Run(codePathTree, activityId, false);
        }

        private static List<string> GetLoopNamesInternal(CodePathTreeNode codePathTree, int activityId)
        {
            var helper = new ValidGeometryNamesHelper(GeometryNamePatterns.IsLoopName);
            return helper.Run(codePathTree, activityId, false);
        }

        /// <summary>
        /// Each public Get method returns a fresh collection built from the list, so later changes
        /// to the tree are not reflected in it.
        /// </summary>
        public static ObservableCollection<string> GetRegularPointNames(CodePathTreeNode codePathTree, int activityId, bool includeOrigin)
        {
            return new ObservableCollection<string>(GetRegularPointNamesInternal(codePathTree, activityId, includeOrigin));
        }

        public static ObservableCollection<string> GetLoopEndPointNames(CodePathTreeNode codePathTree, int activityId)
        {
            return new ObservableCollection<string>(GetLoopEndPointNamesInternal(codePathTree, activityId));
        }

        public static ObservableCollection<string> GetAllValidPointNames(CodePathTreeNode codePathTree, int activityId, bool includeOrigin)
        {
            return new ObservableCollection<string>(GetAllValidPointNamesInternal(codePathTree, activityId, includeOrigin));
        }

        public static ObservableCollection<string> GetAllValidNonAuxPointNames(CodePathTreeNode codePathTree, int activityId, bool includeOrigin)
        {
            return new ObservableCollection<string>(GetAllValidNonAuxPointNamesInternal(codePathTree, activityId, includeOrigin));
        }

        public static ObservableCollection<string> GetLinkNames(CodePathTreeNode codePathTree, int activityId)
        {
            return new ObservableCollection<string>(GetLinkNamesInternal(codePathTree, activityId));
        }

        public static ObservableCollection<string> GetLoopNames(CodePathTreeNode codePathTree, int activityId)
        {
            return new ObservableCollection<string>(GetLoopNamesInternal(codePathTree, activityId));
        }

        /// <summary>
        /// Returns true only when pointNames gained or lost a name; after sorting, the origin ends
        /// up after every other name because GeometryNameComparer puts it last, even though Run
        /// inserted it first.
        /// </summary>
        public static bool RefreshAllValidPointNames(List<string> pointNames, CodePathTreeNode codePathTree, int activityId, bool includeOrigin)
        {
            bool res = CopyCollection(GetAllValidPointNamesInternal(codePathTree, activityId, includeOrigin), pointNames);
            pointNames.Sort(new GeometryNameComparer());
            return res;
        }

        public static bool RefreshNonAuxPointNames(List<string> pointNames, CodePathTreeNode codePathTree, int activityId, bool includeOrigin)
        {
            bool res = CopyCollection(GetAllValidNonAuxPointNamesInternal(codePathTree, activityId, includeOrigin), pointNames);
            pointNames.Sort(new GeometryNameComparer());
            return res;
        }

        public static bool RefreshLinkNames(List<string> linkNames, CodePathTreeNode codePathTree, int activityId)
        {
            bool res = CopyCollection(GetLinkNamesInternal(codePathTree, activityId), linkNames);
            linkNames.Sort(new GeometryNameComparer());
            return res;
        }

        /// <summary>
        /// The constructor is private, so every instance comes from the static methods and carries
        /// exactly one predicate.
        /// </summary>
        private ValidGeometryNamesHelper(Func<string, bool> predicate)
        {
            Predicate = predicate;
        }

        private Func<string, bool> Predicate { get; set; }

        private List<string> Run(CodePathTreeNode codePathTree, int activityId, bool includeOrigin)
        {
            List<string> result = new List<string>();
            // A null tree gives an empty list even when includeOrigin is true; if no node is found
            // for the id, only the origin is returned, and only when it is requested.
            if (codePathTree != null)
            {
                var currentNode = codePathTree.FindChildNodeById(activityId);
                FindParentGeometryNames(currentNode, result);
                if (includeOrigin)
                {
                    result.Insert(0, GlobleString.String_Origin);
                }
            }
            return result;
        }

        private void FindParentGeometryNames(CodePathTreeNode node, List<string> names)
        {
            if (node == null) return;
            // Names are appended in the order GetAllParentNodes returns the parents, so a name
            // defined on several parents appears once per parent.
            foreach (var parentNode in node.GetAllParentNodes())
            {
                if (parentNode == null)
                    continue;
                foreach (var name in parentNode.GeometryNames)
                {
                    if (Predicate(name))
                    {
                        names.Add(name);
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same in-place sync as GetVariableNamesHelper: removes names missing from
        /// from, appends new ones once each, and reports whether anything changed, so duplicates in
        /// the gathered lists collapse to one entry.
        /// </summary>
        private static bool CopyCollection(List<string> from, List<string> to)
        {
            bool changed = false;
            List<string> itemsToRemove = new List<string>();
            foreach (var item in to)
            {
                if (!from.Contains(item))
                    itemsToRemove.Add(item);
            }
            foreach (var item in itemsToRemove)
            {
                to.Remove(item);
                changed = true;
            }
            foreach (var item in from)
            {
                if (!to.Contains(item))
                {
                    to.Add(item);
                    changed = true;
                }
            }
            return changed;
        }
    }
}
