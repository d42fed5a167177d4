/*
 * Static lookups read Civil 3D objects from a drawing database and wrap them as Dynamo node
 * objects. GetCivilObjectNames scans model space for entities of one runtime class and collects
 * their names, which SectionView uses to number new section views. The other methods list
 * alignment, corridor or surface ids from the Civil document, open each for read in a
 * DocumentContext transaction, and wrap them with false as the ownership flag. Those methods log a
 * deprecation message first; the list forms return null for a null document, while the by-name
 * forms throw.
 */
using System;
using System.Collections.Generic;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using ACDB = Autodesk.AutoCAD.DatabaseServices;
using civDB = Autodesk.Civil.DatabaseServices;
using Document = Autodesk.AutoCAD.DynamoNodes.Document;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Hidden from the Dynamo library, so these helpers are reached only from other code.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public class Selection
    {
        /// <summary>
        /// Only model space is scanned, and ObjectClass must equal rxClass exactly, so entities of
        /// derived classes are not counted. Duplicate names are all kept, which matters to callers
        /// that count matches.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static List<string> GetCivilObjectNames(RXClass rxClass)
        {
            // Callers always get a list back, empty rather than null when nothing matches.
            List<string> civils = new List<string>();
            // exit early if the requested class has no descriptors
            if (!ObjectDescriptors.ContainsDescriptorsForRXClass(rxClass))
                return civils;
            using (var ctx = new DocumentContext(Document.Current.AcDocument))
            {
                // Model space is found through the block table, so paper space layouts are never
                // searched.
                ACDB.ObjectId modelSpaceId = (ctx.Database.BlockTableId.GetObject(ACDB.OpenMode.ForRead)
                      as ACDB.BlockTable)[ACDB.BlockTableRecord.ModelSpace];
                ACDB.BlockTableRecord modelSpaceBlockRecord = modelSpaceId.GetObject(ACDB.OpenMode.ForRead) as ACDB.BlockTableRecord;
                var transaction = ctx.Transaction;
                foreach (ACDB.ObjectId id in modelSpaceBlockRecord)
                {
                    // The class is checked on the id before opening, so non-matching entities are
                    // never opened.
                    if (id.ObjectClass.Equals(rxClass))
                    {
                        // The cast to the Civil entity type filters out plain AutoCAD objects,
                        // since only Civil entities carry the Name read here.
                        var civilObject = transaction.GetObject(id, ACDB.OpenMode.ForRead) as civDB.Entity;
                        if (civilObject != null) civils.Add(civilObject.Name);
                    }

                }
            }
            return civils;
        }
        [IsVisibleInDynamoLibrary(false)]
        public static IList<Alignment> Alignments(Document document)
        {
            // The resource text holds a "$OBJECT" placeholder that is replaced by this method's
            // name.
            DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE.Replace("$OBJECT", nameof(Alignments)));
            // A null document gives null, while a document without a database gives an empty list;
            // callers must handle both.
            if (document == null)
                return null;

            var result = new List<Alignment>();
            using (var ctx = new DocumentContext(document?.AcDocument))
            {
                // Without a database the loop is skipped and the empty list is returned.
                if (ctx.Database != null)
                {
                    foreach (ACDB.ObjectId id in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).GetAlignmentIds())
                    {
                        var alignment = ctx.Transaction.GetObject(id, ACDB.OpenMode.ForRead) as civDB.Alignment;
                        if (alignment != null)
                        {
                            // The wrapper gets false as its ownership flag, the same flag
                            // SectionView passes when it wraps an alignment it only reads.
                            result.Add(new Alignment(alignment, false));
                        }
                    }
                }
            }
            return result;
        }
        [IsVisibleInDynamoLibrary(false)]
        public static Alignment AlignmentByName(string name, Document document)
        {
            DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE.Replace("$OBJECT", nameof(AlignmentByName)));
            // A name of only spaces throws ArgumentNullException too, not just a null or empty
            // one.
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException(nameof(name));

            if (document == null)
                throw new ArgumentNullException(nameof(document));

            // The document is already known to be non-null here, so the context always opens on
            // its drawing.
            using (var ctx = new DocumentContext(document?.AcDocument))
            {
                if (ctx.Database != null)
                {
                    foreach (ACDB.ObjectId id in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).GetAlignmentIds())
                    {
                        var alignment = ctx.Transaction.GetObject(id, ACDB.OpenMode.ForRead) as civDB.Alignment;
                        // The match is exact and case-sensitive; an id that does not open as an
                        // Alignment gives null and never matches. The first match wins, so later
                        // alignments with the same name are never returned.
                        if (alignment?.Name == name)
                        {
                            return new Alignment(alignment, false);
                        }
                    }
                }
            }
            // No match, or no database, gives null instead of an exception.
            return null;
        }
        [IsVisibleInDynamoLibrary(false)]
        public static IList<Corridor> Corridors(Document document)
        {
            DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE.Replace("$OBJECT", nameof(Corridors)));
            if (document == null)
                return null;

            var result = new List<Corridor>();
            using (var ctx = new DocumentContext(document?.AcDocument))
            {
                if (ctx.Database != null)
                {
                    // Corridor ids come from the Civil document's corridor collection, not from
                    // scanning model space.
                    foreach (ACDB.ObjectId id in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).CorridorCollection)
                    {

                        var corridor = ctx.Transaction.GetObject(id, ACDB.OpenMode.ForRead) as civDB.Corridor;
                        if (corridor != null)
                        {
                            result.Add(new Corridor(corridor, false));
                        }
                    }
                }
            }
            return result;
        }
        [IsVisibleInDynamoLibrary(false)]
        public static Corridor CorridorByName(string name, Document document)
        {
            DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE.Replace("$OBJECT", nameof(CorridorByName)));
            // Same checks as AlignmentByName: a blank name or null document throws before any
            // database access.
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException(nameof(name));

            if (document == null)
                throw new ArgumentNullException(nameof(document));

            using (var ctx = new DocumentContext(document?.AcDocument))
            {
                if (ctx.Database != null)
                {
                    foreach (ACDB.ObjectId id in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).CorridorCollection)
                    {
                        var corridor = ctx.Transaction.GetObject(id, ACDB.OpenMode.ForRead) as civDB.Corridor;
                        // As with alignments, the first corridor with an exact, case-sensitive
                        // name match is returned.
                        if (corridor?.Name == name)
                        {
                            return new Corridor(corridor, false);
                        }
                    }
                }
            }
            return null;
        }
        [IsVisibleInDynamoLibrary(false)]
        public static IList<Surface> Surfaces(Document document)
        {
            DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE.Replace("$OBJECT", nameof(Surfaces)));
            if (document == null)
                return null;

            var result = new List<Autodesk.Civil.DynamoNodes.Surface>();
            using (var ctx = new DocumentContext(document?.AcDocument))
            {
                if (ctx.Database != null)
                {
                    foreach (ACDB.ObjectId id in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).GetSurfaceIds())
                    {
                        var surface = ctx.Transaction.GetObject(id, ACDB.OpenMode.ForRead) as civDB.Surface;
                        if (surface != null)
                        {
                            // TIN surfaces get the more specific TinSurface wrapper; every other
                            // surface kind falls back to the base Surface wrapper.
                            if (surface is civDB.TinSurface tinSurface)
                                result.Add(new Autodesk.Civil.DynamoNodes.TinSurface(tinSurface, false));
                            else
                                result.Add(new Autodesk.Civil.DynamoNodes.Surface(surface, false));
                        }
                    }
                }
            }
            return result;
        }
        [IsVisibleInDynamoLibrary(false)]
        public static Surface SurfaceByName(string name, Document document)
        {
            DynamoServices.LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE.Replace("$OBJECT", nameof(SurfaceByName)));
            // Blank names and null documents throw here as in the other by-name lookups.
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException(nameof(name));

            if (document == null)
                throw new ArgumentNullException(nameof(document));

            using (var ctx = new DocumentContext(document?.AcDocument))
            {
                if (ctx.Database != null)
                {
                    foreach (ACDB.ObjectId id in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).GetSurfaceIds())
                    {
                        var surface = ctx.Transaction.GetObject(id, ACDB.OpenMode.ForRead) as civDB.Surface;
                        // The first surface with an exact, case-sensitive name match is wrapped
                        // and returned.
                        if (surface?.Name == name)
                        {
                            // The wrapper type is chosen the same way as in Surfaces, so both
                            // lookups return the same wrapper for a given surface.
                            if (surface is civDB.TinSurface tinSurface)
                                return new Autodesk.Civil.DynamoNodes.TinSurface(tinSurface, false);

                            return new Autodesk.Civil.DynamoNodes.Surface(surface, false);
                        }
                    }
                }
            }
            // A missing name returns null, so callers must check before use.
            return null;
        }
    }
}
