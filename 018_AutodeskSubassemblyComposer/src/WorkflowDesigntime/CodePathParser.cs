/*
 * Builds a tree of CodePathTreeNode objects, in execution order, from the flowchart under the
 * designer root's Implementation property. The flowchart is wrapped in a Tree. Then two passes
 * alternate until the Tree reports IsBasic: ExpandTreeNodes swaps recognised activities for
 * CodePathTreeNode placeholders and gives containers an ExpandedTree, and RebuildTree splices each
 * ExpandedTree in place of its owner. BuildFlowChartTree runs a cycle check first, which throws an
 * ApplicationException naming the looping node; the public Traverse catches it and shows it.
 * CreateCodePathTree finally copies the TreeNode links onto the CodePathTreeNode children.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.Services;
using System.Activities.Statements;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// An instance holds only ActivitiesInLoop; the property descriptor cache is static and shared
    /// by all instances.
    /// </summary>
    class CodePathParser
    {
        public CodePathParser()
        {
            ActivitiesInLoop = new List<int>();
        }

        /// <summary>
        /// Returns null when there is no designer context, no Implementation property, or a loop
        /// was found. On a loop the exception message is shown in an error box and a 0 is added to
        /// ActivitiesInLoop, so that list is non-empty after a rejected loop.
        /// </summary>
        public CodePathTreeNode Traverse()
        {
            CodePathTreeNode node = null;
            if (ActivityDesigntime.Instance.Context != null)
            {
                var modelService = ActivityDesigntime.Instance.Context.Services.GetService<ModelService>();                
                var implementationProperty = modelService.Root.Properties["Implementation"];
                if (implementationProperty != null)
                {
                    try
                    {                                           
                        // GetCurrentValue gives the underlying activity object rather than its
                        // ModelItem wrapper, which is what Traverse(object) works on.
                        node = Traverse(implementationProperty.Value.GetCurrentValue());                      
                    }
                    catch (ApplicationException fe)
                    {
                        // An ApplicationException with an empty message is swallowed with no
                        // dialog and no entry in ActivitiesInLoop; either way null is returned.
                        if (!string.IsNullOrEmpty(fe.Message))
                        {
                            ActivitiesInLoop.Add(0);

                            System.Windows.MessageBox.Show(fe.Message, Resource.Message_Caption_Error, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                        }
                    }
                }
            }
            return node;
        }
        /// <summary>
        /// Names given to CodePathTreeNode objects that stand for flow decisions and flow switches
        /// (created with id 0) or for recognised condition, switch-condition and custom activities
        /// (created with their activity id).
        /// </summary>
        public const string c_FlowDecision = "FlowDecision";
        public const string c_FlowSwitch = "FlowSwitch";
        public const string c_Switch = "Switch";
        public const string c_Condition = "Condition";
        public const string c_CustomActivity = "CustomActivity";

        /// <summary>
        /// Receives a 0 each time the public Traverse reports a loop; this class only adds to it,
        /// so on one instance it grows with each reported loop.
        /// </summary>
        public List<int> ActivitiesInLoop { get; private set; }
        /// <summary>
        /// A non-Flowchart object becomes a TreeNode with a null Obj through the as cast. Each
        /// RebuildTree inlines the containers expanded so far, and the following ExpandTreeNodes
        /// handles what those containers held; the loop stops once IsBasic holds.
        /// </summary>
        private CodePathTreeNode Traverse(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            Tree resultTree = new Tree(new TreeNode(obj as Flowchart));
            ExpandTreeNodes(resultTree);
            while (!resultTree.IsBasic())
            {
                resultTree = RebuildTree(resultTree);
                ExpandTreeNodes(resultTree);
            }
            return CreateCodePathTree(resultTree);

        }

        /// <summary>
        /// Expands the tree nodes.
        /// </summary>
        /// <param name="tree">The tree.</param>
        private void ExpandTreeNodes(Tree tree)
        {
            // nodeMap is keyed by the hash of each node's original Obj. It first holds that Obj
            // and, once the node is processed, the TreeNode itself. A later TreeNode for the same
            // object is only dequeued after that swap, so it finds the TreeNode and copies its
            // Obj, SubNodes and ExpandedTree. In this way the one-TreeNode-per-edge copies made by
            // BuildFlowChartTree share one expansion.
            var nodeMap = new Dictionary<int, object>();
            var queue = new Queue<TreeNode>();
            queue.Enqueue(tree.Root);
            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                if (node != null)
                {
                    if (nodeMap.ContainsKey(node.Obj.GetHashCode()))
                    {
                        var existed = (nodeMap[node.Obj.GetHashCode()]) as TreeNode;
                        node.Obj = existed.Obj;
                        node.SubNodes = existed.SubNodes;
                        node.ExpandedTree = existed.ExpandedTree;
                    }
                    else
                    {
                        var hashCode = node.Obj.GetHashCode();
                        nodeMap.Add(hashCode, node.Obj);
                        if (node == null)
                        {
                            break;
                        }
                        // Children are queued before the node is expanded, so the successors it
                        // had before expansion are the ones walked; nodes that SubExpandTreeNodes
                        // inserts, such as the CreateOffset wrapper, are not walked in this pass.
                        foreach (var child in node.SubNodes)
                        {
                            if (child != null)
                            {
                                queue.Enqueue(child);
                            }
                        }
                        var type = node.Obj.GetType();
                        if (type == typeof(FlowStep))
                        {
                            var step = node.Obj as FlowStep;
                            SubExpandTreeNodes(node, step.Action);
                        }
                        else if (type == typeof(FlowDecision))
                        {
                            // Flow decisions and switches are not expanded: their Obj becomes a
                            // placeholder with id 0 and their branches stay as SubNodes.
                            var fakeNode = new CodePathTreeNode(c_FlowDecision, 0);
                            node.Obj = fakeNode;                            
                        }
                        else if (type == typeof(FlowSwitch<string>))
                        {
                            var fakeNode = new CodePathTreeNode(c_FlowSwitch, 0);
                            node.Obj = fakeNode;                            
                        }
                        else
                        {
                            SubExpandTreeNodes(node, node.Obj);
                        }
                        nodeMap[hashCode] = node;
                    }
                }
            }
        }

        /// <summary>
        /// Gives currentNode either an ExpandedTree (flowchart, sequence) or a CodePathTreeNode as
        /// its Obj (subassembly activity with geometry names, custom condition, string condition,
        /// custom activity); the first matching branch wins. IsSubclassOf is false for the type
        /// itself, so an object whose type is exactly one of these base classes is left as it is,
        /// and so is one whose activity id is not positive.
        /// </summary>
        private void SubExpandTreeNodes(TreeNode currentNode, object obj)
        {
            var type = (obj.GetType());
            if (type == typeof(Flowchart))
            {
                var activity = obj as Flowchart;
                // An empty flowchart still gets an ExpandedTree, but with a null Root;
                // ResolveEffectiveRoot later skips such a node by following its first successor.
                var expandTree = new Tree(null);
                if (activity.StartNode != null)
                {
                    expandTree = BuildFlowChartTree(activity.StartNode);
                }
                currentNode.ExpandedTree = expandTree;
                return;
            }
            else if (type == typeof(Sequence))
            {
                var activity = obj as Sequence;
                var expandTree = new Tree(null);
                // Each activity becomes a TreeNode linked to the next one, so activities A, B, C
                // give the chain A -> B -> C, whose only leaf is C.
                if (activity.Activities.Count != 0)
                {
                    var activityNodeList = new List<TreeNode>();
                    for (int i = 0; i < activity.Activities.Count; i++)
                    {
                        var activityNode = new TreeNode(activity.Activities[i]);
                        activityNodeList.Add(activityNode);
                    }
                    expandTree.Root = activityNodeList[0];
                    for (int i = 0; i < activityNodeList.Count - 1; i++)
                    {
                        activityNodeList[i].SubNodes.Add(activityNodeList[i + 1]);
                    }
                }
                currentNode.ExpandedTree = expandTree;
                return;
            }
            else if (type.IsSubclassOf(typeof(SubassemblyActivity)))
            {
                CodePathTreeNode val = null;
                var sharedActivity = obj as SubassemblyActivity;
                var sharedActivityId = ActivityHelpers.GetActivityId(sharedActivity.ActivityId);
                // With an id that is not positive, or with no geometry names found, the activity
                // stays as Obj, and a CreateOffset then gets no inner sequence.
                if (sharedActivityId > 0)
                {
                    val = GetNodeOfSubassemblyActivity(sharedActivity, sharedActivityId);
                }
                if (val != null)
                {
                    currentNode.Obj = val;
                    if (obj is CreateOffset)
                    {
                        var createOffset = obj as CreateOffset;
                        if (createOffset != null)
                        {
                            var activities = new List<Activity>();
                            activities.AddRange(createOffset.Activities);
                            var combinatorSequence = new Tree(null);
                            if (activities.Count != 0)
                            {
                                var activityNodeList = new List<TreeNode>();
                                for (int i = 0; i < createOffset.Activities.Count; i++)
                                {
                                    var activityNode = new TreeNode(createOffset.Activities[i]);
                                    activityNodeList.Add(activityNode);
                                }
                                combinatorSequence.Root = activityNodeList[0];
                                for (int i = 0; i < activityNodeList.Count - 1; i++)
                                {
                                    activityNodeList[i].SubNodes.Add(activityNodeList[i + 1]);
                                }
                            }
                            // The offset's own activities go into a new Sequence node placed
                            // between the offset and its former successors, giving offset ->
                            // Sequence -> old SubNodes. When RebuildTree splices the Sequence's
                            // chain in, those activities run after the offset node.
                            var parentNode = new TreeNode(new Sequence());
                            parentNode.ExpandedTree = combinatorSequence;
                            parentNode.SubNodes.AddRange(currentNode.SubNodes);
                            currentNode.SubNodes.Clear();
                            currentNode.SubNodes.Add(parentNode);
                            return;
                        }
                    }

                }
            }
            else if (type.IsSubclassOf(typeof(CustomCondition)))
            {
                var activity = obj as CustomCondition;
                var activityId = ActivityHelpers.GetActivityId(activity.ActivityId);
                if (activityId > 0)
                {
                    var codePath = new CodePathTreeNode(c_Condition, activityId);
                    currentNode.Obj = codePath;
                    return;
                }
            }
            else if (type.IsSubclassOf(typeof(ConditionBase<string>)))
            {
                var activity = obj as ConditionBase<string>;
                var activityId = ActivityHelpers.GetActivityId(activity.ActivityId);
                if (activityId > 0)
                {
                    var codePath = new CodePathTreeNode(c_Switch, activityId);
                    currentNode.Obj = codePath;
                    return;
                }
            }
            else if (type.IsSubclassOf(typeof(CustomActivity)))
            {
                var activity = obj as CustomActivity;
                var activityId = ActivityHelpers.GetActivityId(activity.ActivityId);
                if (activityId > 0)
                {
                    var codePath = new CodePathTreeNode(c_CustomActivity, activityId);
                    // Only InternalVariableDefine contributes a variable name; other custom
                    // activities get a node with no name added.
                    var variableDefineActivity = activity as InternalVariableDefine;
                    if (variableDefineActivity != null)
                    {
                        codePath.VariableNames.Add(variableDefineActivity.VariableName);
                    }
                    currentNode.Obj = codePath;
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree.
        /// </summary>
        /// <param name="tree">The tree.</param>
        /// <returns></returns>
        private Tree RebuildTree(Tree tree)
        {
            // Leafs must be cached before splicing, because the splice below adds SubNodes to
            // those leaves and would change what GetLeafNodes finds.
            ComputeExpandedLeaves(tree);

            // Resolve the effective root once, then reuse it below.
            var effectiveRoot = ResolveEffectiveRoot(tree.Root);
            if (effectiveRoot == null)
            {
                return new Tree(null);
            }

            // The new root is the first usable node's expanded root, or the node itself when it
            // has no expansion; a root flowchart node whose expanded tree starts at step S gives a
            // result rooted at S.
            var result = new Tree(effectiveRoot.ExpandedTree?.Root ?? effectiveRoot);

            var bfsQueue = new Queue<TreeNode>();
            var visited = new HashSet<int>();

            // Walks the old tree. Each node's successors are resolved to usable nodes and replaced
            // by their expanded roots, then attached to the node's expanded leaves, or to the node
            // itself when it is not expanded. For Z -> X -> Y where X expands to P -> Q, the
            // result is Z -> P -> Q -> Y.
            bfsQueue.Enqueue(tree.Root);
            while (bfsQueue.Count > 0)
            {
                var node = bfsQueue.Dequeue();

                // Mark the dequeued node as visited.
                visited.Add(node.GetHashCode());

                var newSubNodes = new List<TreeNode>();
                foreach (var subNode in node.SubNodes)
                {
                    var tmpNode = ResolveEffectiveRoot(subNode);
                    if (tmpNode != null)
                    {
                        newSubNodes.Add(tmpNode.ExpandedTree?.Root ?? tmpNode);
                        if (!visited.Contains(tmpNode.GetHashCode()))
                        {
                            bfsQueue.Enqueue(tmpNode);
                        }
                    }
                }

                IEnumerable<TreeNode> targetNodes;
                if (node.ExpandedTree != null)
                {
                    targetNodes = node.ExpandedTree.Leafs;
                }
                else
                {
                    // SubNodes is cleared only after newSubNodes has been read from it, and is
                    // then refilled with the resolved successors.
                    node.SubNodes.Clear();
                    targetNodes = new List<TreeNode> { node };
                }

                foreach (var resultNode in targetNodes)
                {
                    foreach (var subNode in newSubNodes)
                    {
                        // The Contains check keeps a successor from being attached twice when the
                        // same target is reached along more than one path.
                        if (!resultNode.SubNodes.Contains(subNode))
                        {
                            resultNode.SubNodes.Add(subNode);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Walks only the outer tree's SubNodes, not into expanded trees, and stores on each
        /// ExpandedTree its leaves, where RebuildTree attaches the owner's successors.
        /// </summary>
        private void ComputeExpandedLeaves(Tree tree)
        {
            var queue = new Queue<TreeNode>();
            var visited = new HashSet<int>();

            queue.Enqueue(tree.Root);
            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                visited.Add(node.GetHashCode());

                if (node.ExpandedTree != null)
                {
                    node.ExpandedTree.Leafs = GetLeafNodes(node.ExpandedTree);

                    foreach (var leaf in node.ExpandedTree.Leafs)
                    {
                        leaf.SubNodes.Clear();
                    }
                }

                foreach (var subNode in node.SubNodes)
                {
                    if (subNode != null && !visited.Contains(subNode.GetHashCode()))
                    {
                        queue.Enqueue(subNode);
                    }
                }
            }
        }

        /// <summary>
        /// Walks a node chain to its effective root (the first node without an
        /// expanded subtree, or whose expanded subtree has a non-null Root).
        /// Returns null if the chain dead-ends or is cyclic.
        /// </summary>
        private static TreeNode ResolveEffectiveRoot(TreeNode node)
        {
            var seen = new HashSet<int>();
            while (node != null)
            {
                if (node.ExpandedTree == null || node.ExpandedTree.Root != null)
                {
                    return node;
                }
                if (node.SubNodes.Count == 0)
                {
                    return null;
                }
                if (!seen.Add(node.GetHashCode()))
                {
                    Trace.TraceError("[RebuildTree] Cycle detected in ResolveEffectiveRoot.");
                    return null;
                }
                // When skipping a node with an empty expansion, only its first successor is
                // followed.
                node = node.SubNodes[0];
            }
            return null;
        }

        private void CheckForLinkAOR(object root)
        {

        }

        /// <summary>
        /// Never returns. Each branch throws an ApplicationException with Resource.Message_Loop
        /// filled with a name for the node where the loop closes: a fixed word for decisions and
        /// switches, the step action's DisplayName (or "Step"), or else the runtime type name.
        /// </summary>
        private void ReportFlowChartCycle(object obj)
        {
            var type = obj.GetType();
            if (type == typeof(FlowDecision))
            {
                throw new ApplicationException(string.Format(Resource.Message_Loop, "Decision"));
            }
            else if (type == typeof(FlowSwitch<string>))
            {
                throw new ApplicationException(string.Format(Resource.Message_Loop, c_Switch));
            }
            else if (type == typeof(FlowStep))
            {
                var step = (FlowStep)obj;
                var stepName = step.Action != null && !string.IsNullOrEmpty(step.Action.DisplayName)
                    ? step.Action.DisplayName
                    : "Step";
                throw new ApplicationException(string.Format(Resource.Message_Loop, stepName));
            }
            throw new ApplicationException(string.Format(Resource.Message_Loop, obj.GetType().Name));
        }

        /// <summary>
        /// Each edge gets a new TreeNode, so a flow node reached along two paths appears as two
        /// TreeNodes with the same Obj, which ExpandTreeNodes later merges. The cycle pass throws
        /// on any loop, so the tree pass only ever walks a graph without cycles and ends. Branch
        /// order in SubNodes is True then False for decisions, and Default then the cases for
        /// switches.
        /// </summary>
        private Tree BuildFlowChartTree(object root)
        {
            // Pass 1: iterative DFS to detect back-edges before building the tree.
            var inProgress = new HashSet<int>();
            var done = new HashSet<int>();
            BuildFlowChartTreeCycleDfs(root, inProgress, done);

            // Pass 2: BFS to build the tree.
            var result = new TreeNode(root);
            var queue = new Queue<TreeNode>();
            var visited = new HashSet<int>();
            queue.Enqueue(result);

            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                if (node != null)
                {
                    visited.Add(node.GetHashCode());
                    var type = node.Obj.GetType();
                    if (type == typeof(FlowStep))
                    {
                        var step = node.Obj as FlowStep;
                        if (step.Next != null)
                        {
                            var tmp = new TreeNode(step.Next);
                            node.SubNodes.Add(tmp);
                            if (tmp != null && !visited.Contains(tmp.GetHashCode()))
                            {
                                queue.Enqueue(tmp);
                            }
                        }
                    }
                    else if (type == typeof(FlowDecision))
                    {
                        var flowDecision = node.Obj as FlowDecision;
                        if (flowDecision.True != null)
                        {
                            var tmp = new TreeNode(flowDecision.True);
                            node.SubNodes.Add(tmp);
                            if (tmp != null && !visited.Contains(tmp.GetHashCode()))
                            {
                                queue.Enqueue(tmp);
                            }
                        }
                        if (flowDecision.False != null)
                        {
                            var tmp = new TreeNode(flowDecision.False);
                            node.SubNodes.Add(tmp);
                            if (tmp != null && !visited.Contains(tmp.GetHashCode()))
                            {
                                queue.Enqueue(tmp);
                            }
                        }
                    }
                    else if (type == typeof(FlowSwitch<string>))
                    {
                        var flowSwitch = node.Obj as FlowSwitch<string>;
                        if (flowSwitch.Default != null)
                        {
                            var tmp = new TreeNode(flowSwitch.Default);
                            node.SubNodes.Add(tmp);
                            if (tmp != null && !visited.Contains(tmp.GetHashCode()))
                            {
                                queue.Enqueue(tmp);
                            }
                        }
                        if (flowSwitch.Cases != null)
                        {
                            foreach (KeyValuePair<string, FlowNode> item in flowSwitch.Cases)
                            {
                                var tmp = new TreeNode(item.Value);
                                node.SubNodes.Add(tmp);
                                if (tmp != null && !visited.Contains(tmp.GetHashCode()))
                                {
                                    queue.Enqueue(tmp);
                                }
                            }
                        }
                    }
                }
            }

            return new Tree(result);
        }

        /// <summary>
        /// Iterative DFS cycle detector for the static flowchart node graph.
        /// Detects back-edges (cycles) in an explicitly-built flowchart and reports them.
        /// </summary>
        private void BuildFlowChartTreeCycleDfs(object root, HashSet<int> inProgress, HashSet<int> done)
        {
            // Each stack entry is (node, isPostVisit).
            // Post-visit entries remove the node from inProgress and mark it done.
            var stack = new Stack<Tuple<object, bool>>();
            if (root != null)
            {
                stack.Push(Tuple.Create<object, bool>(root, false));
            }
            while (stack.Count > 0)
            {
                var entry = stack.Pop();
                var obj = entry.Item1;
                var isPostVisit = entry.Item2;

                if (obj == null)
                {
                    continue;
                }
                var hashCode = obj.GetHashCode();

                if (isPostVisit)
                {
                    inProgress.Remove(hashCode);
                    done.Add(hashCode);
                    continue;
                }

                // A finished node reached again along another path is not a loop. For example, for
                // a decision with True -> B and False -> C, where both B and C lead to E, E is
                // done after the B path and is skipped when reached from C.
                if (done.Contains(hashCode))
                {
                    continue;
                }

                // A node still in progress means a path led back to it; for A -> B -> A, A is in
                // progress when B's successor is popped, and ReportFlowChartCycle throws naming A.
                if (inProgress.Contains(hashCode))
                {
                    ReportFlowChartCycle(obj);
                    return;
                }

                inProgress.Add(hashCode);
                stack.Push(Tuple.Create<object, bool>(obj, true));

                var type = obj.GetType();
                if (type == typeof(FlowStep))
                {
                    var step = obj as FlowStep;
                    if (step.Next != null)
                    {
                        stack.Push(Tuple.Create<object, bool>(step.Next, false));
                    }
                }
                else if (type == typeof(FlowDecision))
                {
                    var flowDecision = obj as FlowDecision;
                    // Pushing False before True makes True the first branch explored, the same
                    // order the tree pass uses.
                    if (flowDecision.False != null)
                    {
                        stack.Push(Tuple.Create<object, bool>(flowDecision.False, false));
                    }
                    if (flowDecision.True != null)
                    {
                        stack.Push(Tuple.Create<object, bool>(flowDecision.True, false));
                    }
                }
                else if (type == typeof(FlowSwitch<string>))
                {
                    var flowSwitch = obj as FlowSwitch<string>;
                    if (flowSwitch.Cases != null)
                    {
                        var children = new List<FlowNode>();
                        foreach (KeyValuePair<string, FlowNode> item in flowSwitch.Cases)
                        {
                            if (item.Value != null)
                            {
                                children.Add(item.Value);
                            }
                        }
                        // Cases are pushed in reverse and Default last, so Default is explored
                        // first and the cases then follow in enumeration order.
                        for (int i = children.Count - 1; i >= 0; i--)
                        {
                            stack.Push(Tuple.Create<object, bool>(children[i], false));
                        }
                    }
                    if (flowSwitch.Default != null)
                    {
                        stack.Push(Tuple.Create<object, bool>(flowSwitch.Default, false));
                    }
                }
            }
        }

        /// <summary>
        /// Gets the leaf nodes.
        /// </summary>
        /// <param name="subtree">The subtree.</param>
        /// <returns></returns>
        private static List<TreeNode> GetLeafNodes(Tree subtree)
        {
            if (subtree.Root == null)
            {
                return new List<TreeNode>();
            }
            var resultList = new List<TreeNode>();
            var queue = new Queue<TreeNode>();
            var visited = new HashSet<int>();
            queue.Enqueue(subtree.Root);
            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                // visited makes a TreeNode shared by several parents count once; for A -> B, A ->
                // C, B -> D, C -> D the result is only D, and a null Root gives an empty list.
                if (node == null || !visited.Add(node.GetHashCode()))
                {
                    continue;
                }
                if (node.SubNodes.Count == 0)
                {
                    resultList.Add(node);
                }
                else
                {
                    foreach (var subNode in node.SubNodes)
                    {
                        if (subNode != null && !visited.Contains(subNode.GetHashCode()))
                        {
                            queue.Enqueue(subNode);
                        }
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// Returns the root's Obj as a CodePathTreeNode, or null for an empty tree or a root
        /// holding something else. A child is appended to every parent that points at it but queued
        /// only once, and the walk stops at nodes whose Obj is not a CodePathTreeNode.
        /// </summary>
        private CodePathTreeNode CreateCodePathTree(Tree tree)
        {
            CodePathTreeNode node = null;
            if (tree.Root != null)
            {
                node = tree.Root.Obj as CodePathTreeNode;
                var queue = new Queue<TreeNode>();
                var visited = new HashSet<int>();

                visited.Add(tree.Root.GetHashCode());
                queue.Enqueue(tree.Root);
                while (queue.Count > 0)
                {
                    var currentNode = queue.Dequeue();
                    if (currentNode != null)
                    {
                        var parent = currentNode.Obj as CodePathTreeNode;
                        if (parent != null)
                        {
                            // Clearing first means the children come only from this pass, even if
                            // the CodePathTreeNode already had children.
                            parent.ClearChildNodes();
                            foreach (var child in currentNode.SubNodes)
                            {
                                if (child != null)
                                {
                                    if (visited.Add(child.GetHashCode()))
                                    {
                                        // child obj not been processed
                                        queue.Enqueue(child);
                                    }
                                    var childPathNode = (child.Obj as CodePathTreeNode);
                                    parent.AppendChildNode(childPathNode);
                                }
                            }
                        }
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Gets the node of geometry.
        /// </summary>
        /// <param name="activity">The activity.</param>
        /// <param name="activityId">The activity id.</param>
        /// <returns></returns>
        private CodePathTreeNode GetNodeOfSubassemblyActivity(SubassemblyActivity activity, int activityId)
        {
            CodePathTreeNode node = null;

            // Descriptors are fetched once per runtime type and then reused from the static cache.
            Type sharedActivityType = activity.GetType();
            PropertyDescriptorCollection sharedActivityPropertyDescriptors;
            if (!s_propertyDescriptorCache.TryGetValue(sharedActivityType, out sharedActivityPropertyDescriptors))
            {
                sharedActivityPropertyDescriptors = TypeDescriptor.GetProperties(sharedActivityType);
                s_propertyDescriptorCache[sharedActivityType] = sharedActivityPropertyDescriptors;
            }
                
            // Each property marked with GeometryAutoNumberingAttribute whose check passes adds its
            // expression text to GeometryNames. The node is created with the activity's
            // DisplayName and id on the first name, so null comes back when no property yields
            // one. Two marked properties with texts P1 and P2, neither with a check property set
            // to False, give one node with GeometryNames P1, P2.
            foreach (PropertyDescriptor pr in sharedActivityPropertyDescriptors)
            {
                var attr = pr.Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
                if (attr != null)
                {
                    var type = activity.GetType();
                    var check = true;

                    if (!string.IsNullOrEmpty(attr.CheckPropertyName))
                    {
                        // The check property must exist by that name; a set expression that does
                        // not read as "True" or "False" leaves the check on.
                        var inArgument = type.GetProperty(attr.CheckPropertyName).GetValue(activity, null) as InArgument<bool>;
                        if (inArgument != null)
                        {
                            var exp = inArgument.Expression;
                            if (exp != null)
                            {
                                bool parsed;
                                if (bool.TryParse(exp.ToString(), out parsed))
                                {
                                    check = parsed;
                                }
                            }
                        }
                    }

                    if (check)
                    {
                        // The value is read through reflection by the descriptor's name; a value
                        // that is not an InArgument<string>, or that has no expression or empty
                        // text, adds nothing.
                        var obj = type.GetProperty(pr.Name).GetValue(activity, null) as InArgument<string>;
                        if (obj != null)
                        {
                            if (obj.Expression != null)
                            {
                                var name = obj.Expression.ToString();
                                if (!string.IsNullOrEmpty(name))
                                {
                                    if (node == null)
                                    {
                                        node = new CodePathTreeNode(activity.DisplayName, activityId);
                                        node.GeometryNames.Add(name);
                                    }
                                    else
                                    {
                                        node.GeometryNames.Add(name);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return node;
        }

        /// <summary>
        /// Static, so it is shared by every parser instance for the life of the process; its keys
        /// are runtime activity types.
        /// </summary>
        private static readonly Dictionary<Type, PropertyDescriptorCollection> s_propertyDescriptorCache = new Dictionary<Type, PropertyDescriptorCollection>();
    }
}
