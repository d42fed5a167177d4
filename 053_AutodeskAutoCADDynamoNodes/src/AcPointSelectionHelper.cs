/*
 * Point picking service that one static instance per type argument shares across all point
 * selection nodes. It prompts in the startup document for exactly one point and returns it as a
 * sequence cast to T, so T must be Point3d.
 */
using System.Collections.Generic;
using System.Linq;
using CoreNodeModels;
using Dynamo.Logging;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.DynamoNodes
{
    internal class AcPointSelectionHelper<T> : LogSourceBase, IModelSelectionHelper<T>
    {
        public static AcPointSelectionHelper<T> Instance { get; } = new AcPointSelectionHelper<T>();

        public IEnumerable<T> RequestSelectionOfType(string selectionMessage, SelectionType selectionType, CoreNodeModels.SelectionObjectType objectType)
        {
            if (objectType == CoreNodeModels.SelectionObjectType.None)
            {
                return null;
            }

            var selectedPoints = new List<Geometry.Point3d>();

            var doc = DocumentContext.StartupDocument;
            if (doc == null)
            {
                return selectedPoints.Cast<T>();
            }

            // Only single selection is supported; any other type returns an empty sequence without
            // prompting.
            if (selectionType != SelectionType.One)
            {
                return selectedPoints.Cast<T>();
            }

            try
            {
                // The main window is focused first so the prompt takes input. A cancelled prompt
                // or any exception leaves the result empty.
                using (var context = new DocumentContext(doc))
                {
                    ApplicationServices.Core.Application.MainWindow?.Focus();

                    var result = doc.Editor.GetPoint(new PromptPointOptions($"\r\n{selectionMessage}") { AllowNone = false });

                    if (result.Status == PromptStatus.OK)
                    {
                        var pointValue = result.Value;
                        selectedPoints.Add(pointValue);
                    }
                }
            }
            catch { }

            return selectedPoints.Cast<T>();
        }
    }
}
