/*
 * Dropdown node that lists AutoCAD lineweights and outputs the chosen one as an identifier string
 * such as "LineWeight025". PopulateItemsCore reads the LWUNITS system variable to decide whether
 * the labels show millimetres or inches. Both lists carry the same identifiers, so the output a
 * graph produces does not change with the units setting. BuildOutputAst turns the selected item
 * into a string literal when the graph is compiled, or into null when nothing usable is selected.
 */
using CoreNodeModels;
using Dynamo.Graph;
using Dynamo.Graph.Nodes;
using ProtoCore.AST.AssociativeAST;
using System.Collections.Generic;
using System.Linq;
using CW=Autodesk.AutoCAD.Colors;
using ADSKAppServices = Autodesk.AutoCAD.ApplicationServices.Core;
using System.Collections.ObjectModel;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// A node that allows the user to select a lineweight from a dropdown menu.
    /// </summary>
    [NodeName("Choose Lineweight")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Layer")]
    [NodeDescription("NODE_DESCRIPTION_LINEWEIGHT", typeof(Autodesk.AutoCAD.DynamoNodes.Resources.Resources))]
    [OutPortTypes("string")]
    [IsDesignScriptCompatible]
    public class Lineweight : AcDropDownBase
    {
        private const string outputName = "Lineweight";

        /// <summary>
        /// New node: ports are registered here, while the JSON constructor below skips this because
        /// the saved ports are supplied.
        /// </summary>
        public Lineweight() : base(outputName)
        {
            RegisterAllPorts();
        }

        [Newtonsoft.Json.JsonConstructor]
        public Lineweight(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(outputName, inPorts, outPorts)
        {

        }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // Millimetres are the fallback whenever LWUNITS cannot be read or holds anything other
            // than a short 0.
            var useMetric = true;
            try
            {
                // Queried on every repopulation, so a change of units takes effect the next time
                // the list is rebuilt.
                var measurement = ADSKAppServices.Application.GetSystemVariable("LWUNITS");
                // The value arrives boxed as object; only a boxed short is inspected, and any
                // other type leaves the metric default in place.
                if (measurement is short)
                {
                    short shortValue = (short)measurement;
                    // 0 selects inches and 1 keeps millimetres; any other value, such as 2, falls
                    // through and also keeps millimetres.
                    if (shortValue == 0)
                    {
                        useMetric = false;
                    }
                    else if (shortValue == 1)
                    {
                        useMetric = true;
                    }
                }
            }
            catch
            {
                // Any exception while reading the variable is swallowed, and the list is then
                // built in millimetres.
                useMetric = true;
            }

            // Cleared first so that repeated population never duplicates entries.
            Items.Clear();
            // Index 0 is the default entry in both unit modes, so the lineweight indices after it
            // line up between the two lists.
            Items.Add(new DynamoDropDownItem(Autodesk.AutoCAD.DynamoNodes.Resources.Resources.TEXT_LINEWEIGHT_DEFAULT, "ByLineWeightDefault"));
            if (useMetric)
            {
                // 24 metric labels, added in ascending order and left unsorted; each Item is the
                // identifier that BuildOutputAst later emits.
                Items.Add(new DynamoDropDownItem("0.00 mm", "LineWeight000"));
                Items.Add(new DynamoDropDownItem("0.05 mm", "LineWeight005"));
                Items.Add(new DynamoDropDownItem("0.09 mm", "LineWeight009"));
                Items.Add(new DynamoDropDownItem("0.13 mm", "LineWeight013"));
                Items.Add(new DynamoDropDownItem("0.15 mm", "LineWeight015"));
                Items.Add(new DynamoDropDownItem("0.18 mm", "LineWeight018"));
                Items.Add(new DynamoDropDownItem("0.20 mm", "LineWeight020"));
                Items.Add(new DynamoDropDownItem("0.25 mm", "LineWeight025"));
                Items.Add(new DynamoDropDownItem("0.30 mm", "LineWeight030"));
                Items.Add(new DynamoDropDownItem("0.35 mm", "LineWeight035"));
                Items.Add(new DynamoDropDownItem("0.40 mm", "LineWeight040"));
                Items.Add(new DynamoDropDownItem("0.50 mm", "LineWeight050"));
                Items.Add(new DynamoDropDownItem("0.53 mm", "LineWeight053"));
                Items.Add(new DynamoDropDownItem("0.60 mm", "LineWeight060"));
                Items.Add(new DynamoDropDownItem("0.70 mm", "LineWeight070"));
                Items.Add(new DynamoDropDownItem("0.80 mm", "LineWeight080"));
                Items.Add(new DynamoDropDownItem("0.90 mm", "LineWeight090"));
                Items.Add(new DynamoDropDownItem("1.00 mm", "LineWeight100"));
                Items.Add(new DynamoDropDownItem("1.06 mm", "LineWeight106"));
                Items.Add(new DynamoDropDownItem("1.20 mm", "LineWeight120"));
                Items.Add(new DynamoDropDownItem("1.40 mm", "LineWeight140"));
                Items.Add(new DynamoDropDownItem("1.58 mm", "LineWeight158"));
                Items.Add(new DynamoDropDownItem("2.00 mm", "LineWeight200"));
                Items.Add(new DynamoDropDownItem("2.11 mm", "LineWeight211"));
            }
            else
            {
                // The same 24 identifiers in the same order as the metric list, only with inch
                // labels: 0.010" and 0.25 mm both map to LineWeight025, so a saved index selects
                // the same lineweight in either mode.
                Items.Add(new DynamoDropDownItem("0.000\"", "LineWeight000"));
                Items.Add(new DynamoDropDownItem("0.002\"", "LineWeight005"));
                Items.Add(new DynamoDropDownItem("0.004\"", "LineWeight009"));
                Items.Add(new DynamoDropDownItem("0.005\"", "LineWeight013"));
                Items.Add(new DynamoDropDownItem("0.006\"", "LineWeight015"));
                Items.Add(new DynamoDropDownItem("0.007\"", "LineWeight018"));
                Items.Add(new DynamoDropDownItem("0.008\"", "LineWeight020"));
                Items.Add(new DynamoDropDownItem("0.010\"", "LineWeight025"));
                Items.Add(new DynamoDropDownItem("0.012\"", "LineWeight030"));
                Items.Add(new DynamoDropDownItem("0.014\"", "LineWeight035"));
                Items.Add(new DynamoDropDownItem("0.016\"", "LineWeight040"));
                Items.Add(new DynamoDropDownItem("0.020\"", "LineWeight050"));
                Items.Add(new DynamoDropDownItem("0.021\"", "LineWeight053"));
                Items.Add(new DynamoDropDownItem("0.024\"", "LineWeight060"));
                Items.Add(new DynamoDropDownItem("0.028\"", "LineWeight070"));
                Items.Add(new DynamoDropDownItem("0.031\"", "LineWeight080"));
                Items.Add(new DynamoDropDownItem("0.035\"", "LineWeight090"));
                Items.Add(new DynamoDropDownItem("0.039\"", "LineWeight100"));
                Items.Add(new DynamoDropDownItem("0.042\"", "LineWeight106"));
                Items.Add(new DynamoDropDownItem("0.047\"", "LineWeight120"));
                Items.Add(new DynamoDropDownItem("0.055\"", "LineWeight140"));
                Items.Add(new DynamoDropDownItem("0.062\"", "LineWeight158"));
                Items.Add(new DynamoDropDownItem("0.079\"", "LineWeight200"));
                Items.Add(new DynamoDropDownItem("0.083\"", "LineWeight211"));
            }

            return SelectionState.Done;
        }

        /// <summary>
        /// Dynamo Build Output
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Test if Item Collection is correctly populated.
            // If it is not, return null.
            if (Items.Count == 0 || 
                SelectedIndex < 0 ||
                Items[0].Item == null)
            {
                // Guard: an empty list, no selection, or a first item without an identifier
                // produces a null output instead of an exception from indexing or ToString.
                return new[]
                 {
                    AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode())
                 };
            }

            // Get the selected item as a string.
            // If no item is found, try the first item.
            var selectedItem = Items[0].Item.ToString();
            if (SelectedIndex >= 0)
            {
                // After the guard SelectedIndex is non-negative, so this branch supplies the
                // value; for example, index 8 gives "LineWeight025" in either unit list.
                selectedItem = Items[SelectedIndex].Item.ToString();
            }
            else if (Items.Count > 0)
            {
                selectedItem = Items[0].Item.ToString();
            }

            // Emitted as a string literal, so the output is a constant string in the generated
            // code rather than a call evaluated at run time.
            var singleItemNode = AstFactory.BuildStringNode(selectedItem);

            // Assign it to the output identifier
            return new[]
            {
                AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), singleItemNode)
            };
        }
    }
}
