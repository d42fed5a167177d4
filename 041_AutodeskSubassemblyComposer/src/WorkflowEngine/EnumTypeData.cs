/*
 * The user-defined part of the enum setup, serialized as a list of groups plus the names of
 * EnumType workflow variables that EnumContainer keeps when it rewrites variables.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public class EnumTypeData : PropertyChangedBase
    {
        [XmlArray]
        public ObservableCollection<EnumGroup> Groups { get { return _allGroups; } }

        [XmlArray]
        public ObservableCollection<string> DefinedVariables { get { return _definedVariables; } }

        private ObservableCollection<EnumGroup> _allGroups = new ObservableCollection<EnumGroup>();
        private ObservableCollection<string> _definedVariables = new ObservableCollection<string>();

        public void CopyFrom(EnumTypeData data)
        {
            Groups.Clear();
            foreach (var g in data.Groups)
            {
                // The copies are new EnumGroup objects with new GUIDs, so they are not Equal to
                // the source groups. Items are shared by reference, and empty-named ones are
                // dropped.
                var newGroup = new EnumGroup(g.Name);
                newGroup.SetEnum(g.Items);
                Groups.Add(newGroup);
            }
            DefinedVariables.Clear();
            foreach (var v in data.DefinedVariables)
            {
                DefinedVariables.Add(v);
            }
        }

        public EnumGroup FindEnumGroup(string groupName)
        {
            foreach (var group in Groups)
            {
                // Ignores case and returns the first match, or null.
                if (string.Compare(group.Name, groupName, StringComparison.OrdinalIgnoreCase) == 0) return group;
            }
            return null;
        }
    }
}
