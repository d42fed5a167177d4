/*
 * Asks the user to pick a point in the AutoCAD document's editor and returns it converted to a
 * DesignScript point.
 */
using Autodesk.DesignScript.Runtime;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.DesignScript.Geometry;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [IsVisibleInDynamoLibrary(true)]
    public class PointSelection
    {
        /// <summary>
        /// Kept out of the Dynamo library, although its class is listed there.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        static Autodesk.DesignScript.Geometry.Point GetPoint(Document document)
        {
            Editor editor = document.AcDocument.Editor;
            PromptPointOptions pPtOpts = new PromptPointOptions("\nPick a Point...");
            // Pressing Enter without picking a point is not accepted as a reply to the prompt.
            pPtOpts.AllowNone = false;
            PromptPointResult pPtRes = editor.GetPoint(pPtOpts);
            return pPtRes.Value.ToDyn();
        }
    }

}
