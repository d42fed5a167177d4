/*
 * Provides a generic Dynamo node for selecting AutoCAD entities of type T, keeping the chosen
 * entities and outputting a single one rebuilt from its handle string through ByObjectHandleFunc.
 * Both constructors subscribe to the drawing reactor's ObjectUpdated, and Dispose removes that
 * subscription, so modifying or erasing a selected entity marks the node as modified. Assigning
 * DynamoModel hooks its document events and the home workspace's RunSettings; a change of default
 * document clears the selection. With a model attached, selection is allowed only from the startup
 * document while it is the active document and graph runs are enabled; RunEnabled changes re-raise
 * CanSelect and SelectionSuggestion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp;
using Autodesk.AutoCAD.DynamoApp.Services;
using CoreNodeModels;
using ProtoCore.AST.AssociativeAST;
using Dynamo.Graph.Nodes;
using Dynamo.Graph.Workspaces;
using Dynamo.Logging;
using Newtonsoft.Json;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public class AcObjectSelectionBase<T, TNodeType> : SelectionBase<T, T> where T : Entity
    {

        #region New

        /// <summary>
        /// Null until DynamoModel is assigned; while null, CanSelect and SelectionSuggestion just
        /// return the base values.
        /// </summary>
        private AcDynamoModel dynamoModel;

        [JsonIgnore]
        public AcDynamoModel DynamoModel
        {
            get => dynamoModel;
            // The old model's handlers are removed before the field is replaced, so a model that
            // is no longer attached stops notifying this node and a reassignment does not add the
            // same handler twice.
            set
            {
                // Detach the event handlers from the old model when a new DynamoModel is set.
                if (dynamoModel != null)
                {
                    dynamoModel.DocumentEvent -= DynamoModel_DocumentEvent;

                    if (dynamoModel.CurrentWorkspace is HomeWorkspaceModel homeWorkspace)
                    {
                        homeWorkspace.RunSettings.PropertyChanged -= DynamoModelRunSettings_PropertyChanged;
                    }
                }

                dynamoModel = value;

                // Ensure the newly set (non-null) DynamoModel is subscribed to events
                if (dynamoModel != null)
                {
                    dynamoModel.DocumentEvent += DynamoModel_DocumentEvent;

                    if (dynamoModel.CurrentWorkspace is HomeWorkspaceModel homeWorkspace)
                    {
                        homeWorkspace.RunSettings.PropertyChanged += DynamoModelRunSettings_PropertyChanged;
                    }
                }
            }
        }

        #region CanSelect and SelectionSuggestion Overrides

        /// <summary>
        /// Example: with a model attached, if there is no startup document, or it is not the active
        /// document, the result is false whatever the base says. Otherwise it is true only if the
        /// base allows selection and RunEnabled is true.
        /// </summary>
        public override bool CanSelect
        {
            get
            {
                if (dynamoModel != null)
                {
                    // *** Condition 1: Must be a Startup Command context ***
                    var startupDoc = DocumentContext.StartupDocument;
                    if (startupDoc == null)
                        return false; // If it's null, it's not a valid selection context.

                    // Check if the document that started the command is the current active document.
                    bool isStartupCommandContext = startupDoc.Equals(DocumentContext.MdiActiveDocument);

                    // If it's not a command context (it's an external update), we must disable selection.
                    if (!isStartupCommandContext)
                        return false;

                    // *** Condition 2: RunEnabled must be true ***
                    if (dynamoModel.CurrentWorkspace is HomeWorkspaceModel homeWorkspace)
                    {
                        // Selection is allowed only if the base allows it AND running the graph is enabled
                        return base.CanSelect && homeWorkspace.RunSettings.RunEnabled;
                    }
                    // A model is attached but the current workspace is not a HomeWorkspaceModel,
                    // so there are no run settings to consult and selection is refused.
                    return false;
                }
                return base.CanSelect;
            }
            // The setter only writes the base value, so reading CanSelect right after setting true
            // can still return false because of the checks above.
            set => base.CanSelect = value;
        }


        /// <summary>
        /// Mirrors the RunEnabled part of CanSelect, so the user sees why selection is off. Note
        /// that the document-context conditions do not change this message.
        /// </summary>
        public override string SelectionSuggestion
        {
            get
            {
                if (dynamoModel != null)
                {
                    // Also returned when the current workspace is not a HomeWorkspaceModel,
                    // matching CanSelect's false result in that case.
                    string errorMessage = Resources.Resources.SELECTION_DISABLED_WHEN_DYNAMO_RUN_DISABLED;

                    if (dynamoModel.CurrentWorkspace is HomeWorkspaceModel homeWorkspace)
                    {
                        // Check if RunEnabled is false (i.e., running the graph is disabled)
                        if (!homeWorkspace.RunSettings.RunEnabled)
                        {
                            // Return a specific warning message to the user
                            return errorMessage;
                        }
                        // If RunEnabled is true, fall back to the base's suggestion logic
                        return base.SelectionSuggestion;
                    }
                    // If current workspace is not a HomeWorkspaceModel, default to the error message
                    return errorMessage;
                }
                return base.SelectionSuggestion;
            }
        }

        #endregion
        #endregion New

        /// <summary>
        /// The startup document recorded at the last UpdateSelection. OnEntityErased compares it
        /// with the current startup document, so erasures count only in the document where the
        /// selection was made.
        /// </summary>
        protected Autodesk.AutoCAD.ApplicationServices.Document SelectionOwner { get; private set; }

        protected AcObjectSelectionBase(SelectionType selectionType, SelectionObjectType selectionObjectType,
        string message, string prefix) : 
            base(selectionType, selectionObjectType, message, prefix) 
        {
            // Balanced by the unsubscribe in Dispose; the JSON constructor subscribes the same
            // way, so loaded nodes also react to drawing changes.
            DrawingReactors.Instance.ObjectUpdated += Drawing_ObjectUpdated;
        }

        [JsonConstructor]
        public AcObjectSelectionBase(SelectionType selectionType, SelectionObjectType selectionObjectType,
        string message, string prefix,
        IEnumerable<string> selectionIdentifier,
        IEnumerable<PortModel> inPorts,
        IEnumerable<PortModel> outPorts) :
            base(selectionType, selectionObjectType, message, prefix, selectionIdentifier, inPorts, outPorts)
        {
            DrawingReactors.Instance.ObjectUpdated += Drawing_ObjectUpdated;
        }

        protected override string GetOutputPortName()
        {
            // The output port is named after the node type argument; for example, a TNodeType
            // named Circle gives the port "Circle".
            return typeof(TNodeType).Name;
        }

        public override void Dispose()
        {
            base.Dispose();

            //Event
            DrawingReactors.Instance.ObjectUpdated -= Drawing_ObjectUpdated;

            // Unsubscribe Defaultoption event
            if (dynamoModel != null)
            {
                dynamoModel.DocumentEvent -= DynamoModel_DocumentEvent;

                if (dynamoModel.CurrentWorkspace is HomeWorkspaceModel homeWorkspace)
                {
                    homeWorkspace.RunSettings.PropertyChanged -= DynamoModelRunSettings_PropertyChanged;
                }
            }

        }


        public override void UpdateSelection(IEnumerable<T> newSelection)
        {
            base.UpdateSelection(newSelection);

            // Recorded after the base update so SelectionOwner always pairs with the selection
            // just stored.
            SelectionOwner = DocumentContext.StartupDocument;
        }

        /// <summary>
        /// One shared helper instance exists for each entity type T.
        /// </summary>
        public override IModelSelectionHelper<T> SelectionHelper => AcObjectSelectionHelper<T>.Instance;

        /// <summary>
        /// Entries that are null or whose ObjectId is no longer valid are dropped first. No
        /// remaining entries or more than one gives a null output. Exactly one gives a call to
        /// ByObjectHandleFunc with the entity's handle as a string, so the node re-resolves the
        /// entity from the drawing on each run.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            AssociativeNode resultNode = null;
            // Filter out disposed entities before building AST
            List<T> filteredResults = SelectionResults?
                .Where(x => x is not null && x.ObjectId.IsValid)
                .ToList();

            if (filteredResults == null || filteredResults.Count() == 0)
            {
                resultNode = AstFactory.BuildNullNode();
            }
            else if (filteredResults.Count == 1)
            {
                T singleObject = filteredResults.First();
                if (singleObject is not null && ByObjectHandleFunc is not null)
                {
                    resultNode = AstFactory.BuildFunctionCall(ByObjectHandleFunc,
                        new List<AssociativeNode>() { AstFactory.BuildStringNode(singleObject.ObjectId.Handle.ToString()) });
                }
            }
            else
            {
                resultNode = AstFactory.BuildNullNode();
            }

            // The result is always a single assignment to output 0.
            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), resultNode) };
        }

        /// <summary>
        /// Returns "" when TT is not T or when no valid entity remains. Otherwise it joins handles
        /// with spaces, capped at 20: 25 valid entities show only the first 20 handles.
        /// </summary>
        protected override string FormatSelectionText<TT>(IEnumerable<TT> elements)
        {
            if (typeof(TT) != typeof(T))
            { return ""; }

            var ids = elements
                .Cast<Entity>()
                .Where(x => x != null && x.ObjectId.IsValid)
                .Select(x => x.ObjectId.Handle.ToString());

            if (!ids.Any())
            { return ""; }

            return string.Join(" ", ids.Take(20));
        }

        /// <summary>
        /// A selection is identified by its handle string, the same value used as the
        /// ByObjectHandleFunc argument.
        /// </summary>
        protected override string GetIdentifierFromModelObject(T modelObject)
        {
            return modelObject != null ? modelObject.ObjectId.Handle.ToString() : null;
        }

        /// <summary>
        /// This class never assigns it; while it is null, a single selection produces no function
        /// call.
        /// </summary>
        protected Func<string, TNodeType> ByObjectHandleFunc;
        
        /// <summary>
        /// Only DefaultDocumentChanged clears the selection; other document events are ignored.
        /// </summary>
        private void DynamoModel_DocumentEvent(AcDynamoModel.DocumentEventType eventType)
        {
            if (eventType == AcDynamoModel.DocumentEventType.DefaultDocumentChanged)
            {
                base.ClearSelections();
            }
        }

        /// <summary>
        /// Update types other than Modified and Erased are ignored, as is everything while
        /// DynamicUpdateLogic reports itself unavailable.
        /// </summary>
        private void Drawing_ObjectUpdated(ObjectUpdateType type, DBObject obj)
        {
            // Bail out if dynamic updates are not currently available.
            if (!DynamicUpdateLogic.Instance.Available)
                return;

            if (type == ObjectUpdateType.Modified)
                OnEntityModified(obj);
            else if (type == ObjectUpdateType.Erased)
                OnEntityErased(obj);
        }

        protected void OnEntityModified(DBObject obj)
        {
            // Matching is by ObjectId, so any update to an entity in the selection marks this
            // node, regardless of what changed.
            if (SelectionResults.Any(x => x != null && x.ObjectId == obj.ObjectId))
            {
                DynamicUpdateLogic.Instance.MarkNodeAsModified(this);
            }
        }

        protected void OnEntityErased(DBObject obj)
        {
            // Example: three selected entities, and one has the erased ObjectId. The filtered
            // count is 2 and the full count is 3, so they differ and the node is marked. If no
            // entity matches, both counts are 3 and nothing happens.
            if (SelectionResults.Any() && DocumentContext.StartupDocument?.Equals(SelectionOwner) == true)
            {
                // Only mark this node as modified when the erased object
                // is part of its own selection.
                if (SelectionResults.Where(x => x != null && x.ObjectId != obj.ObjectId).Count()
                    != SelectionResults.Count())
                {
                    DynamicUpdateLogic.Instance.MarkNodeAsModified(this);
                }
            }
        }

        /// <summary>
        /// Each selection result is a single entity, wrapped as a one-element sequence.
        /// </summary>
        protected override IEnumerable<T> ExtractSelectionResults(T selections)
        {
            yield return selections;
        }

        /// <summary>
        /// Only RunEnabled matters here; both properties are raised because both getters read it.
        /// </summary>
        private void DynamoModelRunSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "RunEnabled")
            {
                this.RaisePropertyChanged(nameof(CanSelect));
                this.RaisePropertyChanged(nameof(SelectionSuggestion));
            }
        }

    }
}
