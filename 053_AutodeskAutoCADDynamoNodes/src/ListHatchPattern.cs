/*
 * Fills the hatch pattern dropdown with the predefined pattern names, sorted, and lets the base
 * class settle the selection. When no patterns come back, it picks a pattern file name from the
 * LUNITS system variable instead, shows a warning naming that file, and reports Done without
 * calling the base.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DynamoNodes.Resources;

using CoreNodeModels;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Node Model for Displaying List of HatchPattern in DropDown
    /// </summary>
    [NodeName("Choose Hatch Pattern")]
    [NodeCategory("AutoCADNodes.Autodesk.AutoCAD.DynamoNodes.Hatch")]
    [NodeDescription("NODE_DESCRIPTION_HATCH_PATTERN", typeof(Resources.Resources))]
    [IsDesignScriptCompatible]
    public class ListHatchPattern : ListBase
    {
        #region private constants

        private const string OutputName = "Hatch Pattern";

        #endregion

        #region public constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ListHatchPattern() : base(OutputName) { }

        /// <summary>
        /// Json constructor
        /// </summary>
        /// <param name="inPorts">IEnumerable for Input <see cref="PortModel"/> </param>
        /// <param name="outPorts">IEnumerable for Output <see cref="PortModel"/> </param>
        [JsonConstructor]
        public ListHatchPattern(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }
        #endregion

        #region overridden methods

        /// <summary>
        /// List of items that populate the dropdown node UI
        /// </summary>
        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            // ToList copies the result of GetPredefinedPatterns into a new list, so the sort below
            // reorders only ItemList.
            ItemList = Hatch.GetPredefinedPatterns().ToList();

            // An empty list is the failure case handled below; only a non-empty list reaches the
            // base selection logic.
            if (ItemList.Count > 0)
            {
                ItemList.Sort();
                return base.PopulateItemsCore(currentSelection);
            }

            string fileName = "";

            var lunitsSysVar = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("LUNITS");
            // The pattern only matches a boxed short; any other value leaves fileName unchanged.
            if (lunitsSysVar is short lunits)
            {
                // Values up to 2 choose acad.pat and larger ones choose acadiso.pat: 2 gives
                // acad.pat and 4 gives acadiso.pat.
                if (lunits <= 2)
                {
                    fileName = "acad.pat";
                }
                else
                {
                    fileName = "acadiso.pat";
                }
            }
            Warning(String.Format(Resources.Resources.HATCH_GETPREDEFINEDPATTERNS_FILE_0_NOT_FOUND, fileName));
            return DSDropDownBase.SelectionState.Done;
        }

        #endregion
    }
}
