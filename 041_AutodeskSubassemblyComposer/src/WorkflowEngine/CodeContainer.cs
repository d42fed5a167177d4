using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    // [Code item contianer]
    // Static container for all user-defined code item and validation of code
    internal class CodeContainer
    {
        /// <summary>
        /// Single shared instance created lazily; the getter has no locking, so first use should
        /// happen on one thread.
        /// </summary>
        private static CodeContainer _this;

        // The container for all code items
        private ObservableCollection<CodeItem> _allItems;

        // Container for all point code items
        private ObservableCollection<CodeItem> _pointItems;

        // Container for all link code items
        private ObservableCollection<CodeItem> _linkItems;

        // Container for all shape code items
        private ObservableCollection<CodeItem> _shapeItems;

        // Code pair to compare when data changes
        internal Dictionary<string, string> updatePointCode = new Dictionary<string, string>();
        internal Dictionary<string, string> updateLinkCode = new Dictionary<string, string>();
        internal Dictionary<string, string> updateShapeCode = new Dictionary<string, string>();

       
        // Hashset containing all code item names in lower case
        internal HashSet<string> ExistingCodeNames = new HashSet<string>();

        /// <summary>
        ///  The singleton constructor
        /// </summary>
        private CodeContainer()
        {
            /* do nothing */
        }

        /// <summary>
        ///  The sub-assembly currently loaded in the designer
        /// </summary>
        public System.Activities.Presentation.WorkflowDesigner WorkflowDesigner { get; set; }

        internal ObservableCollection<CodeItem> AllItems
        {
            get
            {
                if (_allItems == null)
                {
                    _allItems = new ObservableCollection<CodeItem>();
                }
                return _allItems;
            }
            set
            {
                _allItems = value;
            }
        }

        internal ObservableCollection<CodeItem> PointItems
        {
            get
            {
                if(_pointItems == null)
                {
                    _pointItems = new ObservableCollection<CodeItem>();
                }
                return _pointItems;
            }
        }

        internal ObservableCollection<CodeItem> LinkItems
        {
            get
            {
                if (_linkItems == null)
                {
                    _linkItems = new ObservableCollection<CodeItem>();
                }
                return _linkItems;
            }
        }

        internal ObservableCollection<CodeItem> ShapeItems
        {
            get
            {
                if (_shapeItems == null)
                {
                    _shapeItems = new ObservableCollection<CodeItem>();
                }
                return _shapeItems;
            }
        }

        /// <summary>
        ///  Singleton pattern
        /// </summary>
        internal static CodeContainer Instance
        {
            get
            {
                if (_this == null)
                {
                    _this = new CodeContainer();
                }
                return _this;
            }
        }

        /// <summary>
        /// Case-insensitive match, so "Crown" finds "crown"; returns null when nothing matches.
        /// </summary>
        internal CodeItem FindCodeItem(string itemName)
        {
            foreach(var item in AllItems)
            {
                if(String.Compare(item.Name, itemName, true) == 0)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Clears the item lists and name set but not the rename maps, which
        /// ResetOutdatedDynamicLink clears separately.
        /// </summary>
        internal void clear()
        {
            AllItems.Clear();
            PointItems.Clear();
            LinkItems.Clear();
            ShapeItems.Clear();
            ExistingCodeNames.Clear();
        }

        internal void ResetOutdatedDynamicLink()
        {
            updatePointCode.Clear();
            updateLinkCode.Clear();
            updateShapeCode.Clear();
        }

        /// <summary>
        /// An empty string as the new name marks the old code as removed for each type it had when
        /// logged.
        /// </summary>
        internal void DynamicLinkRemoveCode(CodeItem item)
        {
            if (item.OldPoint)
            {
                updatePointCode[item.OldName] = "";
            }

            if(item.OldLink)
            {
                updateLinkCode[item.OldName] = "";
            }

            if(item.OldShape)
            {
                updateShapeCode[item.OldName] = "";
            }
        }

        /// <summary>
        /// Compares current state with the snapshot from logOldValues and records, per type, old
        /// name to new name for a rename or old name to "" when the type was dropped.
        /// </summary>
        internal void MarkUpdatedCodes(ObservableCollection<CodeItem> updatedItems)
        {
            foreach (var item in updatedItems)
            {
                // A null OldName means the item had no snapshot, so it is never treated as
                // renamed.
                bool isNew = item.OldName != null && item.OldName != item.Name;
                // The code is Point type 
                if (item.Point)
                {
                    // The code was the same point code and now has been changed.
                    if (isNew && item.OldPoint)
                    {
                        // An unchanged name with the type still set records nothing; a later entry
                        // for the same old name overwrites an earlier one.
                        updatePointCode[item.OldName] = item.Name;
                    }
                }
                // The code is no longer point type
                else
                {
                    // The code was the same point code and now has been unchecked.
                    if (item.OldPoint)
                    {
                        updatePointCode[item.OldName] = "";
                    }
                }
                if (item.Link)
                {
                    if (isNew && item.OldLink) // the code exists and the code name has changed
                    {
                        updateLinkCode[item.OldName] = item.Name;
                    }
                }
                else
                {
                    if (item.OldLink)
                    {
                        updateLinkCode[item.OldName] = "";
                    }
                }

                if (item.Shape)
                {
                    if (isNew && item.OldShape) // the code exists and the code name has changed
                    {
                        updateShapeCode[item.OldName] = item.Name;
                    }
                }
                else
                {
                    if (item.OldShape)
                    {
                        updateShapeCode[item.OldName] = "";
                    }
                }
            }
        }

        /// <summary>
        /// Replaces AllItems with the caller's collection itself, not a copy, so later edits to
        /// that collection show up here.
        /// </summary>
        internal void UpdateCodeItems(ObservableCollection<CodeItem> updatedItems)
        {
            // assign code items
            clear();
            // clear() emptied the previous AllItems first, so a caller passing AllItems itself
            // ends with an empty container.
            AllItems = updatedItems;
            foreach (CodeItem item in AllItems)
            {
                if (item.Point)
                {
                    PointItems.Add(item);
                }

                if (item.Link)
                {
                    LinkItems.Add(item);
                }

                if (item.Shape)
                {
                    ShapeItems.Add(item);
                }

                // Names are stored lowercased so the duplicate check ignores case; a null Name
                // throws here.
                ExistingCodeNames.Add(item.Name.ToLowerInvariant());
            }            
        }

        /// <summary>
        /// Returns the live maps, so callers see later changes; any other type yields null.
        /// </summary>
        internal Dictionary<string, string> GetUpdatedDynamicLink(CodeType type)
        {
            switch (type)
            {
                case CodeType.Point:
                    return updatePointCode;
                case CodeType.Link:
                    return updateLinkCode;
                case CodeType.Shape:
                    return updateShapeCode;
            }
            return null;
        }
        
        /// <summary>
        /// Does not add the name to ExistingCodeNames, so callers must keep that set in step.
        /// </summary>
        internal void AddItemToContainer(CodeItem item)
        {
            AllItems.Add(item);
            if (item.Point)
            {
                PointItems.Add(item);
            }

            if (item.Link)
            {
                LinkItems.Add(item);
            }

            if (item.Shape)
            {
                ShapeItems.Add(item);
            }
        }

        /// <summary>
        /// Removes the old name before adding the new one, so a rename differing only in case
        /// keeps the name in the set. The result is false when the old name was not in the set.
        /// </summary>
        internal bool UpdateExistingCodeNames(string oldName, string newName)
        {
            bool removed = ExistingCodeNames.Remove(oldName.ToLowerInvariant());
            ExistingCodeNames.Add(newName.ToLowerInvariant());
            return removed;
        }
    }

}
