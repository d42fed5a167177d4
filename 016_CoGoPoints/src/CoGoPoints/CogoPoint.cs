using Autodesk.AutoCAD.DatabaseServices;
using DbBlockRef = Autodesk.AutoCAD.DatabaseServices.BlockReference;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.ApplicationServices;
using AeccDbMgd = Autodesk.Civil.DatabaseServices;
using DynamoServices;
using System;
using System.Collections.Generic;
using DynamoNodesBlockRef = Autodesk.AutoCAD.DynamoNodes.BlockReference;

namespace CoGoPoints
{
    /// <summary>
    /// Entry point for CoGo Point related operations.
    /// </summary>
    public class CogoPoint
    {
        /// <summary>
        /// Not public, so callers only reach the static factory below; no instance is ever needed.
        /// </summary>
        internal CogoPoint()
        {
        }

        /// <summary>
        /// Converts AutoCAD Block Reference(not Dynamo Block reference) to a CoGo point, existing CoGo points will be removed
        /// </summary>
        /// <param name="blockReferences">A list of <see cref="Autodesk.AutoCAD.DynamoNodes.BlockReference"/></param>
        /// <param name="blockName">The name of block</param>
        /// <param name="document">The document where to get points from</param>
        /// <returns>An integer list(uint) of point id that are created. This list contains the point numbers of newly created points, NOT Object id.
        /// In addition, this returned list only contains the newly created user-defined points, 
        /// it does not include the point list itself.</returns> 
        public static IList<uint> CreateFromBlockReferences(IList<DynamoNodesBlockRef> blockReferences, string blockName, Document document)
        {
            if (document == null)
                throw new ArgumentNullException("document");

            IList<UInt32> outputPointNumbers = new List<UInt32>();

            using (DocumentContext ctx = new DocumentContext(document?.AcDocument))
            {
                var trans = ctx.Transaction;
                var civDoc = CivilDocument.GetCivilDocument(ctx.Database);

                // Remove existing points before creating the new ones.

                try
                {
                    // Every CogoPoint in the drawing is erased, not only those from earlier runs,
                    // so each call leaves just the points created here.
                    foreach (ObjectId pointId in civDoc.CogoPoints)
                    {
                        if (pointId.IsValid)
                        {
                            AeccDbMgd.CogoPoint point = trans.GetObject(pointId, OpenMode.ForWrite) as AeccDbMgd.CogoPoint;
                            if (point != null)
                                point.Erase();
                        }
                    }
                }
                catch
                {
                    throw;
                }

                // One failing block reference is skipped by the empty catch, so the rest still
                // convert; a null list throws here, outside any catch.
                foreach (var reference in blockReferences)
                {
                    try
                    {
                        // Only references whose block name equals blockName exactly become points;
                        // others are silently ignored.
                        if (reference.InternalDBObject is DbBlockRef blockRef && blockRef.Name == blockName)
                        {
                            // The block name is passed as the raw description of the new point.
                            var cogoPointId = CivilDocument.GetCivilDocument(ctx.Database).CogoPoints.Add(blockRef.Position, blockRef.Name, true);

                            if (!cogoPointId.IsValid)
                                continue;

                            var outputPoint = trans.GetObject(cogoPointId, OpenMode.ForRead) as AeccDbMgd.CogoPoint;

                            if (outputPoint == null)
                                continue;

                            // Point numbers, not ObjectIds, are collected so they can feed
                            // PointGroup.CreateFromPoints directly.
                            outputPointNumbers.Add(outputPoint.PointNumber);
                        }
                    }
                    catch
                    {
                    }
                }
                // Returned inside the using block, so the context is disposed after the list is
                // built; an empty list means no block matched.
                return outputPointNumbers;
            }

        }
    }
}
