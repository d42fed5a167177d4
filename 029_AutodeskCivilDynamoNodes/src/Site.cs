/*
 * Wraps a Civil 3D site for Dynamo and lists the alignments, feature lines and parcels attached to
 * it. Each list property gets object ids from the site, opens each one for read in a
 * DocumentContext transaction, and skips any id that does not open as the expected type. Wrappers
 * built from lookups are not marked as Dynamo-owned. ByName reuses a site found by GetSiteByName
 * or creates one, and only a site created this way is marked as Dynamo-owned. GetSites and
 * GetSiteByName use the current document when none is given.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using AcSite = Autodesk.Civil.DatabaseServices.Site;
using AcAlignment = Autodesk.Civil.DatabaseServices.Alignment;
using AcFeatureLine = Autodesk.Civil.DatabaseServices.FeatureLine;
using AcParcel = Autodesk.Civil.DatabaseServices.Parcel;

namespace Autodesk.Civil.DynamoNodes
{
    public class Site : CivilObject
    {
        /// <summary>
        /// Null when the wrapped object is not a Civil site.
        /// </summary>
        internal AcSite TheSite => AcObject as AcSite;

        internal Site(AcSite site, bool isDynamoOwned) : base(site,isDynamoOwned)
        {
        }

        
        /// <summary>
        /// Builds a fresh list on every read. Returns an empty list when the site has no
        /// alignments.
        /// </summary>
        public List<Alignment> Alignments
        {
            get
            {
                var alignments = new List<Alignment>();
                using (var ctx = new DocumentContext(AcDatabase))
                {
                    var alignmentIds = TheSite.GetAlignmentIds();
                    foreach (ObjectId alignmentId in alignmentIds)
                    {
                        var alignment =
                            ctx.Transaction.GetObject(alignmentId, OpenMode.ForRead) as AcAlignment;
                        if (alignment != null)
                        {
                            alignments.Add(new Alignment(alignment, false));
                        }
                    }

                    return alignments;
                }
            }
        }

        /// <summary>
        /// Follows the same steps as Alignments, using the site's feature line ids.
        /// </summary>
        public List<FeatureLine> FeatureLines
        {
            get
            {
                var featureLines = new List<FeatureLine>();
                using (var ctx = new DocumentContext(AcDatabase))
                {
                    var alignmentIds = TheSite.GetFeatureLineIds();
                    foreach (ObjectId alignmentId in alignmentIds)
                    {
                        var alignment =
                            ctx.Transaction.GetObject(alignmentId, OpenMode.ForRead) as AcFeatureLine;
                        if (alignment != null)
                        {
                            featureLines.Add(new FeatureLine(alignment, false));
                        }
                    }

                    return featureLines;
                }
            }
        }

        /// <summary>
        /// Follows the same steps as Alignments, using the site's parcel ids.
        /// </summary>
        public List<Parcel> Parcels
        {
            get
            {
                var parcels = new List<Parcel>();
                using (var ctx = new DocumentContext(AcDatabase))
                {
                    var parcelIds = TheSite.GetParcelIds();
                    foreach (ObjectId parcelId in parcelIds)
                    {
                        var parcel = ctx.Transaction.GetObject(parcelId, OpenMode.ForRead) as AcParcel;
                        if (parcel is not null)
                        {
                            parcels.Add(new Parcel(parcel, false));
                        }
                    }

                    return parcels;
                }
            }
        }

        /// <summary>
        /// Throws for a null, empty or whitespace name. If a site with that name exists, its
        /// description is overwritten whenever it differs. For example, calling ByName("North")
        /// with the default "" on a site described as "A" clears its description.
        /// </summary>
        public static Site ByName(string name, string description="")
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(name);
            var doc = Document.Current;
            using (var ctx = new DocumentContext(doc.AcDocument.Database))
            {
                var site = GetSiteByName(name,doc);
                if (site is not null)
                {
                    if (site.Description != description)
                        site.SetDescription(description);
                    return site;
                }

                // Create takes the Civil document and the name and returns an ObjectId, which is
                // then opened for read through the context's transaction.
                var acSiteId = AcSite.Create(Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(doc.AcDocument.Database), name);
                var acSite = ctx.Transaction.GetObject(acSiteId, OpenMode.ForRead) as AcSite;

                // Returns null if the new id does not open as a site.
                if (acSite is null) return null;
                site = new Site(acSite, true);
                site.SetDescription(description);
                return site;
            }
        }
        
        /// <summary>
        /// A null document falls back to the current one before the name is checked. Sites are
        /// scanned in id order with a case-sensitive equality test, and the first match is
        /// returned; null means no site has that name.
        /// </summary>
        [NodeCategory("Actions")]
        public static Site GetSiteByName(string name, [DefaultArgument("null")]Document document=null)
        {
            document ??= Document.Current;
            ArgumentException.ThrowIfNullOrWhiteSpace(name);
            using (var ctx = new DocumentContext(document.AcDocument.Database))
            {
                var civilDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(document.AcDocument.Database);
                var siteIds = civilDoc.GetSiteIds();
                foreach (ObjectId siteId in siteIds)
                {
                    var site = ctx.Transaction.GetObject(siteId, OpenMode.ForRead) as AcSite;
                    if (site is not null)
                    {
                        if (site.Name == name)
                            return new Site(site, false);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns every site in the document; the list is empty when the drawing has none.
        /// </summary>
        public static List<Site> GetSites(Document document)
        {
            var sites = new List<Site>();
            document ??= Document.Current;
            using (var ctx = new DocumentContext(document.AcDocument.Database))
            {
                var civilDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(document.AcDocument.Database);
                var siteIds = civilDoc.GetSiteIds();
                foreach (ObjectId siteId in siteIds)
                {
                    var site = ctx.Transaction.GetObject(siteId, OpenMode.ForRead) as AcSite;
                    if (site is not null)
                    {
                        sites.Add(new Site(site, false));
                    }
                }

                return sites;
            }
        }

        public override string ToString()
        {
            return  $"Site(Name = {Name})";
        }

        /// <summary>
        /// Reads the name from the wrapped site each time; ToString and the name comparisons above
        /// depend on it.
        /// </summary>
        public string Name => TheSite.Name;
    }
}
