/*
 * Selection node base that lets the user pick a point in the startup AutoCAD document and stores
 * the point as text so it survives saving. AcPointSelectionHelper runs the prompt, and
 * UpdateSelection records the document that owns the result. The identifier methods turn a Point3d
 * into an invariant-culture "X;Y;Z" string and back. Once the view customization assigns
 * DynamoModel, document deactivation clears the selection and RunEnabled changes refresh CanSelect
 * and SelectionSuggestion. The point code casts T to Point3d, so T must be Point3d.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DynamoApp;
using Autodesk.AutoCAD.DynamoApp.Services;
using Dynamo.Graph.Nodes;
using Dynamo.Graph.Workspaces;
using Newtonsoft.Json;
using Dynamo.Logging;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using CoreNodeModels;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using dynRevitNodes = Autodesk.DesignScript.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public class AcPointSelectionBase<T, TNodeType> : SelectionBase<T, T>
    {
        [JsonIgnore]
        public AcDynamoModel DynamoModel
        {
            get
            {
                return dynamoModel;
            }
            // Handlers are detached from the previous model before the swap so that a second
            // assignment leaves no duplicate or stale subscriptions; a null value only detaches.
            // RunSettings handlers attach only if the current workspace is a home workspace at
            // that moment.
            set
            {
                if (dynamoModel != null)
                {
                    dynamoModel.DocumentEvent -= DynamoModel_DocumentEvent;

                    if (dynamoModel.CurrentWorkspace is HomeWorkspaceModel dynamoModelHomeWorkspace)
                    {
                        dynamoModelHomeWorkspace.RunSettings.PropertyChanged -= DynamoModelRunSettings_PropertyChanged;
                    }
                }

                dynamoModel = value;

                if (dynamoModel == null)
                {
                    return;
                }

                DynamoModel.DocumentEvent += DynamoModel_DocumentEvent;

                if (dynamoModel.CurrentWorkspace is HomeWorkspaceModel homeWorkspace)
                {
                    homeWorkspace.RunSettings.PropertyChanged += DynamoModelRunSettings_PropertyChanged;
                }
            }
        }

        private AcDynamoModel dynamoModel;
        protected Autodesk.AutoCAD.ApplicationServices.Document SelectionOwner { get; private set; }

        [JsonIgnore]
        public override bool CanSelect
        {
            get
            {
                // With a host model, selection needs all of the base rule, the startup document
                // being the active MDI document, a home workspace and RunEnabled. Without a host
                // model, only the base rule applies.
                if (dynamoModel != null)
                {
                    var doc = DocumentContext.StartupDocument;
                    if (doc == null)
                    {
                        return false;
                    }

                    if (!doc.Equals(DocumentContext.MdiActiveDocument))
                    {
                        return false;
                    }

                    if (!(dynamoModel.CurrentWorkspace is HomeWorkspaceModel homeWorkspace))
                    {
                        return false;
                    }

                    return homeWorkspace != null
                            && base.CanSelect
                            && (dynamoModel != null
                                && (dynamoModel.CurrentWorkspace is HomeWorkspaceModel dynamoModelHomeWorkspace
                                    && dynamoModelHomeWorkspace.RunSettings.RunEnabled));
                }
                else
                    return base.CanSelect;
            }
            set
            {
                base.CanSelect = value;
            }
        }

        public override string SelectionSuggestion
        {
            get
            {
                // The disable message shows whenever a host model exists but the workspace is not
                // a home workspace or runs are disabled.
                var str = Resources.Resources.NODE_PICK_POINT_SELECT_MESSAGE;

                if (dynamoModel != null)
                {
                    var disableMessage = Resources.Resources.NODE_PICK_POINT_DISABLE_MESSAGE;
                    if (dynamoModel.CurrentWorkspace is HomeWorkspaceModel dynamoModelHomeWorkspace)
                    {
                        if (!dynamoModelHomeWorkspace.RunSettings.RunEnabled)
                        {
                            return disableMessage;
                        }

                        return str;
                    }
                    return disableMessage;
                }
                return str;
            }
        }

        protected AcPointSelectionBase(SelectionType selectionType, CoreNodeModels.SelectionObjectType selectionObjectType, string message, string prefix)
            : base(selectionType, selectionObjectType, message, prefix) { }

        [JsonConstructor]
        public AcPointSelectionBase(SelectionType selectionType, CoreNodeModels.SelectionObjectType selectionObjectType, string message, string prefix,
            IEnumerable<string> selectionIdentifier, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(selectionType, selectionObjectType, message, prefix, selectionIdentifier, inPorts, outPorts)
        { }

        /// <summary>
        /// The output port is named after the node type argument, e.g. Point for PickPoint.
        /// </summary>
        protected override string GetOutputPortName() => typeof(TNodeType).Name;

        public override void Dispose()
        {
            base.Dispose();

            if (dynamoModel == null)
            {
                return;
            }

            dynamoModel.DocumentEvent -= DynamoModel_DocumentEvent;

            if (dynamoModel.CurrentWorkspace is HomeWorkspaceModel homeWorkspace)
            {
                homeWorkspace.RunSettings.PropertyChanged -= DynamoModelRunSettings_PropertyChanged;
            }
        }

        public override void UpdateSelection(IEnumerable<T> newSelection)
        {
            // Records the document the selection came from, which SelectionOwner exposes.
            base.UpdateSelection(newSelection);

            SelectionOwner = DocumentContext.StartupDocument;
        }

        public override IModelSelectionHelper<T> SelectionHelper
        {
            get { return AcPointSelectionHelper<T>.Instance; }
        }

        #region Out-of-Process selection helper
        protected override string FormatSelectionText<TT>(IEnumerable<TT> elements)
        {
            if (typeof(TT) != typeof(T))
            {
                return "";
            }

            // The LUPREC value sets the decimals of the N format, e.g. 3 gives N3 and shows X =
            // 1.23456 as 1.235. Only the first element is shown.
            var pt = ApplicationServices.Core.Application.TryGetSystemVariable("LUPREC");
            var format = $"N{pt}";
            var element = (from el in elements.Cast<Point3d>() select el).First();

            return $"\nX = {element.X.ToString(format)}\nY = {element.Y.ToString(format)}\nZ = {element.Z.ToString(format)}";
        }

        /// <summary>
        /// Writes the first point as X;Y;Z in the invariant culture so the text parses back the
        /// same on any locale, e.g. (1.5, 2, -3) gives "1.5;2;-3".
        /// </summary>
        protected string FormatForSerialize<TT>(IEnumerable<TT> elements)
        {
            if (typeof(TT) != typeof(T))
            {
                return "";
            }

            var element = (from el in elements.Cast<Point3d>() select el).First();

            return $"{element.X.ToString(CultureInfo.InvariantCulture)};{element.Y.ToString(CultureInfo.InvariantCulture)};{element.Z.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// A single pick is one result, so the value is wrapped as a one-item sequence.
        /// </summary>
        protected override IEnumerable<T> ExtractSelectionResults(T selections)
        {
            yield return selections;
        }

        /// <summary>
        /// Any failure while formatting becomes a null identifier instead of an exception.
        /// </summary>
        protected override string GetIdentifierFromModelObject(T modelObject)
        {
            try
            {
                // A null value stores no identifier.
                return modelObject == null ? null : FormatForSerialize(new[] { modelObject });
            }
            catch
            {
                return null;
            }
        }

        protected override T GetModelObjectFromIdentifer(string id)
        {
            var data = id.Split(new[] { ";" }, System.StringSplitOptions.None).Select(x => System.Convert.ToDouble(x, CultureInfo.InvariantCulture)).ToArray();

            return new List<Point3d> { new Point3d(data) }.Cast<T>().First();
        }
        #endregion

        /// <summary>
        /// Clears the picked point when the document is about to be deactivated; other event types
        /// are ignored.
        /// </summary>
        private void DynamoModel_DocumentEvent(AcDynamoModel.DocumentEventType eventType)
        {
            switch (eventType)
            {
                case AcDynamoModel.DocumentEventType.DocumentToBeDeactivated:
                    ClearSelections();
                    break;
            }
        }

        /// <summary>
        /// Only RunEnabled changes matter, since CanSelect and SelectionSuggestion both depend on
        /// it; raising both refreshes the bound view.
        /// </summary>
        private void DynamoModelRunSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "RunEnabled")
            {
                return;
            }

            RaisePropertyChanged(nameof(CanSelect));
            RaisePropertyChanged(nameof(SelectionSuggestion));
        }
    }
}
