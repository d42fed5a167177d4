// Stand-in for the host CAD program's COM interop: the user-input utility of a drawing.
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCAD.Interop
{
    public class AcadUtility
    {
        private readonly Document document;

        public AcadUtility(Document document)
        {
            this.document = document;
        }

        /// <summary>Asks the user to pick an entity; throws when nothing is picked, as the COM call does.</summary>
        public void GetEntity(out object PickedObject, out object PickedPoint, object Prompt = null)
        {
            var result = document.Editor.GetEntity(new PromptEntityOptions(Prompt as string ?? "Select object: "));
            if (result.Status != PromptStatus.OK)
                throw new COMException("No entity was selected.", unchecked((int)0x80020009));
            PickedObject = ComObjects.Wrap(result.ObjectId.GetObject(OpenMode.ForRead));
            PickedPoint = new[] { result.PickedPoint.X, result.PickedPoint.Y, result.PickedPoint.Z };
        }
    }
}
