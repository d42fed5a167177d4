using ADSK = Autodesk.AutoCAD;
using ADB = Autodesk.AutoCAD.DatabaseServices;
using ADSKAppServices = Autodesk.AutoCAD.ApplicationServices.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Dynamo.Graph.Nodes;
using ProtoCore.AST.AssociativeAST;
using AUTOCADNODES = Autodesk.AutoCAD.DynamoNodes;
using Value = ProtoCore.DSASM.StackValue;
using CoreNodeModels;
using Dynamo.Graph;
using Dynamo.Utilities;
using Dynamo.Interfaces;
using Autodesk.AutoCAD.DynamoApp.Services;
using System.Runtime.Serialization;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// A node that allows the user to select an object type from a dropdown menu.
    /// </summary>
    [NodeName("Choose Object Type")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Objects")]
    [NodeDescription("NODE_DESCRIPTION_OBJECT_TYPES", typeof(Resources.Resources))]
    [OutPortTypes("string")]
    [IsDesignScriptCompatible]
    public class AcObjectTypes : AcDropDownBase
    {
        /// <summary>
        /// Also used as the output port name passed to the base dropdown constructor.
        /// </summary>
        private const string outputName = "Object Type";
        
        /// <summary>
        /// Serialization/Deserialization attribute name for the selected object type.
        /// </summary>
        private const string SelectedObjectTypeAttributeName = "selectedObjectType";
        
        /// <summary>
        /// The method name of the object type (IdFor...ObjDesc) is no longer guaranteed to be the display name.
        /// We serialize the actual object type to ensure deterministic deserialization.
        /// </summary>
        public string SelectedObjectType { get; set; }

        /// <summary>
        /// Placeholder shown when no descriptors exist; its presence as the first item marks the
        /// list as empty for selection restore and code generation.
        /// </summary>
        private readonly string NO_OBJECT_TYPES = Resources.Resources.NODE_STRING_OBJECT_TYPES_NO_TYPES_AVAILABLE;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AcObjectTypes" /> class.
        /// </summary>
        public AcObjectTypes() : base(outputName)
        {
            // Only the parameterless constructor registers ports; the JSON constructor receives
            // them already built.
            RegisterAllPorts();
        }
        
        [Newtonsoft.Json.JsonConstructor]
        public AcObjectTypes(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) 
            : base(outputName, inPorts, outPorts)
        {

        }

        /// <inheritdoc/>
        public override void OnNodeModified(bool forceExecute = false)
        {
            // Refreshes SelectedObjectType before the base call so any save or execution triggered
            // by the modification sees the new identifier.
            UpdateSelectedObjectTypeFromIndex();
            base.OnNodeModified(forceExecute);
        }
        
        #region Deserialization

        /// <summary>
        /// Serialize the selected object type to XML.
        /// This allows us to properly restore the selection on deserialize.
        /// </summary>
        [System.Obsolete]
        protected override void SerializeCore(XmlElement nodeElement, SaveContext context)
        {
            base.SerializeCore(nodeElement, context);
            // Null is written as an empty string; DeserializeCore turns an empty attribute back
            // into null.
            nodeElement.SetAttribute(SelectedObjectTypeAttributeName, SelectedObjectType ?? string.Empty);
        }

        /// <summary>
        /// Deserialize the selected object type from XML.
        /// </summary>
        [System.Obsolete]
        protected override void DeserializeCore(XmlElement nodeElement, SaveContext context)
        {
            base.DeserializeCore(nodeElement, context);

            // Graphs saved before this attribute existed have none, so a missing or empty value
            // leaves SelectedObjectType null and restore falls back to the display name.
            var objectTypeAttr = nodeElement.Attributes?[SelectedObjectTypeAttributeName];
            SelectedObjectType = (objectTypeAttr != null && !string.IsNullOrEmpty(objectTypeAttr.Value)) 
                ? objectTypeAttr.Value 
                : null;
            
            // Runs after the base has restored its own state, so the SelectedString fallback can
            // be used.
            DetermineCurrentSelection();
        }

        /// <summary>
        /// Called after deserialization is complete.
        /// Ensures selection is properly restored based on object type.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // JSON-loaded graphs take this path instead of DeserializeCore, so selection is
            // restored here as well.
            DetermineCurrentSelection();
        }

        #endregion
        
        #region UI

        /// <summary>
        /// Update SelectedObjectType property based on current selection.
        /// </summary>
        private void UpdateSelectedObjectTypeFromIndex()
        {
            // An index of -1 (nothing selected) or one left stale after the list shrank clears the
            // stored type instead of throwing.
            if (SelectedIndex < 0 || SelectedIndex >= Items.Count)
            {
                SelectedObjectType = null;
                return;
            }

            var selectedItem = Items[SelectedIndex];
            SelectedObjectType = GetObjectTypeFromItem(selectedItem);
        }

        /// <summary>
        /// Get the object type string from a DynamoDropDownItem.
        /// </summary>
        private string GetObjectTypeFromItem(DynamoDropDownItem item)
        {
            if (item == null) return null;
            var itemValue = item.Item;
            if (itemValue == null) return null;
            // Try direct string cast first
            if (itemValue is string objectType)
                return objectType;
            // Fall back to ToString()
            return itemValue.ToString();
        }

        /// <summary>
        /// Find index of item by object type string.
        /// </summary>
        private int FindIndexByObjectType(string objectType)
        {
            // Null or empty never matches, so a graph with no stored type goes on to the
            // display-name fallback.
            if (string.IsNullOrEmpty(objectType)) return -1;
            for (int i = 0; i < Items.Count; i++)
            {
                // Compares identifiers, not display names, so renamed display names still resolve
                // to the same entry.
                if (GetObjectTypeFromItem(Items[i]) == objectType)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Set the selection either by object type.
        /// </summary>
        private void DetermineCurrentSelection()
        {
            // If no items or no object types available, do nothing
            if (Items.Count == 0 || Items[0].Name == NO_OBJECT_TYPES) 
                return;
            
            // Try to find by object type
            var index = FindIndexByObjectType(SelectedObjectType);
            // The identifier match wins; display names are only consulted when it fails.
            if (index >= 0)
            {
                SelectedIndex = index;
                return;
            }
            
            // Fallback: try by display name (for backward compatibility with old graphs)
            if (!string.IsNullOrEmpty(SelectedString))
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Name == SelectedString)
                    {
                        SelectedIndex = i;
                        // Stores the identifier so the next save no longer depends on the display
                        // name.
                        UpdateSelectedObjectTypeFromIndex();
                        return;
                    }
                }
            }
            
            // If not found, clear selection
            SelectedIndex = -1;
            // Clears both so an unmatched saved type is not written back on the next save.
            SelectedObjectType = null;
        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Rebuilt from scratch on every populate, so indexes from a previous population are
            // not valid here.
            Items.Clear();

            #region SDS ObjectDescriptors Code Changes
            var objectDescriptors = Autodesk.AutoCAD.DynamoApp.Services.ObjectDescriptors.GetAllObjectDescriptors();
            
            // Placeholder with a null item; BuildOutputAst detects it by name and outputs null.
            if (objectDescriptors.Count() <= 0)
            {
                Items.Add(new DynamoDropDownItem(NO_OBJECT_TYPES, null));
                SelectedIndex = 0;
                return SelectionState.Restore;
            }
            
            foreach (var entry in objectDescriptors)
            {
                // Descriptors flagged as hidden are left out, so the item count can be lower than
                // the descriptor count.
                if (!entry.Value.ShowInDropDown) continue;
                var displayName = entry.Value.DisplayName;
                var objectType = entry.Key;
                
                // Node Item is a string: the object-type identifier.
                // Note: The method name of the object type (IdFor...ObjDesc) is no longer guaranteed to be the display name.
                Items.Add(new DynamoDropDownItem(displayName, objectType));
            }

            // Sorted by display name after filling, so an item's index does not follow descriptor
            // order; selection is restored by identifier rather than index.
            Items =  Items.OrderBy(x => x.Name).ToObservableCollection();
            #endregion
            return SelectionState.Done;
        }

        #endregion

        #region Code Generation

        /// <summary>
        /// Dynamo Build Output
        /// Note: ObjectDescriptor is marked non-evaluable here as it is not serializable but does not need to be.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Test if Item Collection is correctly populated.
            // If it is not, return null.
            if (Items.Count == 0 || 
                Items[0].Name == NO_OBJECT_TYPES || 
                SelectedIndex < 0)
            {
                // Outputs null rather than failing when there is nothing valid to select.
                return new[]
                 {
                    AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode())
                 };
            }

            // Emits the identifier, not the display name, so the output stays stable if display
            // names change.
            var objectType = Items[SelectedIndex].Item.ToString();
            var selectedItem = AstFactory.BuildStringNode(objectType);

            return new[]
            {
                AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), selectedItem)
            };
        }

        #endregion
    }
}
