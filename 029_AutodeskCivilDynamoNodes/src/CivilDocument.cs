/*
 * Exposes the drawing scale and drawing units of a Civil 3D drawing to Dynamo. Each method
 * resolves a Dynamo document wrapper to its AutoCAD database, gets the Civil document for that
 * database and reaches its unit zone settings. A null document falls back to the current document
 * in all three methods. Reads go straight to the settings. The write happens while a
 * DocumentContext on the database is open, and it returns the same document so a graph can chain
 * further nodes after the change.
 */
using System;
using Autodesk.AutoCAD.DynamoApp;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using Autodesk.Civil.DynamoNodes.Resources;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// The attribute keeps this class out of the Dynamo library listing, so its static methods are
    /// not offered as nodes from there.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public class CivilDocument
    {
        /// <summary>
        /// Get the scale of the Civil 3D drawing
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        [NodeCategory("Query")]
        public static double Scale(Autodesk.AutoCAD.DynamoNodes.Document document)
        {
            if (document == null)
            {
                document = Autodesk.AutoCAD.DynamoNodes.Document.Current;
            }
            var acDoc = document.AcDocument;
            return global::Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(acDoc.Database).Settings.DrawingSettings.UnitZoneSettings.DrawingScale;
        }

        /// <summary>
        /// Set the scale of the Civil 3D drawing
        /// </summary>
        /// <param name="document"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static Autodesk.AutoCAD.DynamoNodes.Document SetScale(Autodesk.AutoCAD.DynamoNodes.Document document, double scale)
        {
            // The scale must be strictly positive. Zero or a negative value throws before any
            // document is resolved or opened, so bad input changes nothing.
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(scale, 0d, nameof(scale));

            if (document == null)
            {
                document = Autodesk.AutoCAD.DynamoNodes.Document.Current;
            }
            var acDoc = document.AcDocument;
            // The write is done while a DocumentContext for this database is open. Returning from
            // inside the using block still disposes the context before the caller gets the
            // document.
            using (new DocumentContext(acDoc.Database))
            {
                var civilDoc = global::Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(acDoc.Database);
                civilDoc.Settings.DrawingSettings.UnitZoneSettings.DrawingScale = scale;
                return document;
            }
        }

        /// <summary>
        /// Get the unit of the Civil 3D drawing
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        [NodeCategory("Query")]
        public static string Units(Autodesk.AutoCAD.DynamoNodes.Document document)
        {
            if (document == null)
            {
                document = Autodesk.AutoCAD.DynamoNodes.Document.Current;
            }
            var acDoc = document.AcDocument;
            // ToString turns the units value into text for the node output, rather than passing
            // the value itself.
            return global::Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(acDoc.Database).Settings.DrawingSettings.UnitZoneSettings.DrawingUnits.ToString();
        }
    }
}
