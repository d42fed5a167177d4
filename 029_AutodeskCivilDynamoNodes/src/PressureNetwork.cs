/*
 * Wraps a Civil 3D pressure pipe network as a Dynamo object, with creation or lookup by name,
 * name-based searches for parts, read-only properties and chainable setters. ByName builds through
 * CommonConstruct using a create callback and an update callback, and both callbacks call
 * GetPressureNetworkByName to keep network names unique. Each lookup opens a DocumentContext on
 * the current or given document, walks the network ids that the civil document reports, and wraps
 * the first object whose name matches. Every wrapper made here passes false as its ownership flag.
 * Setters open the underlying network for write for one assignment and return the same instance,
 * so calls can be chained in a graph.
 */
using System;
using System.Collections.Generic;

using Dynamo.Utilities;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Autodesk.Civil.ApplicationServices;

using AcGePoint3d = Autodesk.AutoCAD.Geometry.Point3d;

namespace Autodesk.Civil.DynamoNodes
{
    [DynamoServices.RegisterForTrace]
    public class PressureNetwork : CivilObject
    {
        /// <summary>
        /// Casts the base AcObject to a pressure pipe network on every access, so it yields null if
        /// the wrapped object is of another type.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.PressurePipeNetwork ThePressureNetwork { get { return this.AcObject as Autodesk.Civil.DatabaseServices.PressurePipeNetwork; } }
        internal PressureNetwork(Autodesk.Civil.DatabaseServices.PressurePipeNetwork network, bool isDynamoOwned) : base(network, isDynamoOwned)
        {
            
        }
        /// <summary>
        /// Creates a network named name, or, when the update callback is told the network already
        /// exists, renames that network to name if the name is free. Throws
        /// InvalidOperationException when a new network would take a name already in use. Example:
        /// if a network "Main" exists and a fresh node calls ByName("Main"), the create callback
        /// finds "Main", sets the flag and returns null, and the method then throws.
        /// </summary>
        public static PressureNetwork ByName(string name)
        {
            AutoCAD.DynamoNodes.Document doc = AutoCAD.DynamoNodes.Document.Current;

            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));

            // Set inside the create callback and tested only after CommonConstruct returns, so the
            // exception is thrown outside that call.
            bool hasNetworkWithSameName = false;
            var pressureNetwork = AutoCAD.DynamoNodes.ObjectBase.CommonConstruct<PressureNetwork, Autodesk.Civil.DatabaseServices.PressurePipeNetwork>(doc, ctx => {
                // Refuses to create a second network with the same name, and returns null instead
                // of a new object.
                if (PressureNetwork.GetPressureNetworkByName(name, AutoCAD.DynamoNodes.Document.Current) != null)
                {
                    hasNetworkWithSameName = true;
                    return null;
                }
                // The new network's id is opened for write in the same transaction, so the object
                // handed back is the one just created.
                var objectId = Autodesk.Civil.DatabaseServices.PressurePipeNetwork.Create(ctx.Database, name);
                return ctx.Transaction.GetObject(objectId, AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.PressurePipeNetwork;
            }, (ctx, network, existing) => {
                // A network that was just created already carries the requested name, so only an
                // existing one can need a rename.
                if (existing)
                {
                    // Renames only when no other network in the current document already holds the
                    // requested name.
                    if (network.Name != name && PressureNetwork.GetPressureNetworkByName(name, AutoCAD.DynamoNodes.Document.Current) == null)
                    {
                        network.Name = name;
                    }
                    else if (network.Name != name && PressureNetwork.GetPressureNetworkByName(name, AutoCAD.DynamoNodes.Document.Current) != null)
                    {
                        // The requested name belongs to a different network, so the update
                        // callback reports false instead of renaming.
                        return false;
                    }
                }
                return true;
            });

            if (hasNetworkWithSameName)
            {
                throw new InvalidOperationException(string.Format(Resources.Resources.PRESSURE_NETWORK_0_ALREADY_EXISTS, name));
            }

            return pressureNetwork;
        }
        /// <summary>
        /// Searches the appurtenances of every pressure network in the current document, not only
        /// this one, and wraps the first whose name equals name under a case-sensitive ordinal
        /// comparison. Returns null when there is no database or no match.
        /// </summary>
        public Appurtenance GetAppurtenanceByName(string name)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));

            var doc = AutoCAD.DynamoNodes.Document.Current;
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(doc?.AcDocument))
            {
                // With no database there is nothing to search, so the lookup returns null instead
                // of throwing.
                if (ctx.Database == null)
                {
                    return null;
                }
                foreach (var netId in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).GetPressurePipeNetworkIds())
                {
                    var network = ctx.Transaction.GetObject(netId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipeNetwork;
                    // Ids that do not resolve to a pressure network are skipped, so the search
                    // goes on with the next network.
                    if (network == null)
                    {
                        continue;
                    }
                    foreach (var appId in network.GetAppurtenanceIds())
                    {
                        var app = ctx.Transaction.GetObject(appId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressureAppurtenance;
                        if (app != null && app.Name == name)
                        {
                            return new Appurtenance(app, false);
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Same search as GetAppurtenanceByName, run over the fitting ids of every network in the
        /// current document. The first fitting whose name matches is returned, or null when none
        /// matches.
        /// </summary>
        public Fitting GetFittingByName(string name)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));

            var doc = AutoCAD.DynamoNodes.Document.Current;
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(doc?.AcDocument))
            {
                if (ctx.Database == null)
                {
                    return null;
                }
                foreach (var netId in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).GetPressurePipeNetworkIds())
                {
                    var network = ctx.Transaction.GetObject(netId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipeNetwork;
                    if (network == null)
                    {
                        continue;
                    }
                    foreach (var fittId in network.GetFittingIds())
                    {
                        var fitt = ctx.Transaction.GetObject(fittId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressureFitting;
                        if (fitt != null && fitt.Name == name)
                        {
                            return new Fitting(fitt, false);
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Uses the current document when none is given. Returns the first network, in the order
        /// the civil document lists them, whose name equals name, wrapped without Dynamo ownership,
        /// or null if none matches. ByName and PressurePart.PressureNetwork depend on this lookup.
        /// </summary>
        [Dynamo.Graph.Nodes.NodeCategory("Actions")]
        public static PressureNetwork GetPressureNetworkByName(string name, [DefaultArgument("null")] AutoCAD.DynamoNodes.Document document = null)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));

            if (document == null)
            {
                document = AutoCAD.DynamoNodes.Document.Current;
            }
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(document?.AcDocument))
            {
                if (ctx.Database == null)
                {
                    return null;
                }
                foreach (var netId in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).GetPressurePipeNetworkIds())
                {
                    var network = ctx.Transaction.GetObject(netId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipeNetwork;
                    // A failed cast leaves network null, so its name reads as null and can never
                    // equal the non-blank name.
                    if (network?.Name == name)
                    {
                        return new PressureNetwork(network, false);
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Walks the pipe ids of every network in the current document and returns the first pipe
        /// with a matching name, or null.
        /// </summary>
        public PressurePipe GetPressurePipeByName(string name)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));

            var doc = AutoCAD.DynamoNodes.Document.Current;
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(doc?.AcDocument))
            {
                if (ctx.Database == null)
                {
                    return null;
                }
                foreach (var netId in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).GetPressurePipeNetworkIds())
                {
                    var network = ctx.Transaction.GetObject(netId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipeNetwork;
                    if (network == null)
                    {
                        continue;
                    }
                    foreach (var pipeId in network.GetPipeIds())
                    {
                        var pipe = ctx.Transaction.GetObject(pipeId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipe;
                        if (pipe?.Name == name)
                        {
                            return new PressurePipe(pipe, false);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike the single-item lookups, this returns an empty list rather than null when there
        /// is no database. A null document falls back to the current one.
        /// </summary>
        public static IList<PressureNetwork> GetPressureNetworks(AutoCAD.DynamoNodes.Document document)
        {
            if (document == null)
            {
                document = AutoCAD.DynamoNodes.Document.Current;
            }
            var networks = new List<PressureNetwork>();
            using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(document?.AcDocument))
            {
                if (ctx.Database == null)
                {
                    return networks;
                }
                foreach (var netId in Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database).GetPressurePipeNetworkIds())
                {
                    var network = ctx.Transaction.GetObject(netId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipeNetwork;
                    if (network != null)
                    {
                        var pressureNetwork = new PressureNetwork(network, false);
                        networks.Add(pressureNetwork);
                    }
                }
                return networks;
            }
        }

        /// <summary>
        /// Reads ids from this network only and resolves them in a context opened on the network's
        /// own database. Ids that do not cast to an appurtenance are left out of the list.
        /// </summary>
        public IList<Appurtenance> Appurtenances
        {
            get
            {
                using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(this.AcDatabase))
                {
                    var appList = new List<Appurtenance>();
                    foreach (var appId in this.ThePressureNetwork.GetAppurtenanceIds())
                    {
                        var appurtenance = ctx.Transaction.GetObject(appId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressureAppurtenance;
                        if (appurtenance != null)
                        {
                            var pressureAppurtenance = new Appurtenance(appurtenance, false);
                            appList.Add(pressureAppurtenance);
                        }
                    }
                    return appList;
                }
            }
        }
        public string Description
        {
            get
            {
                return this.ThePressureNetwork.Description;
            }
        }
        /// <summary>
        /// Same pattern as Appurtenances, applied to this network's fitting ids.
        /// </summary>
        public IList<Fitting> Fittings
        {
            get
            {
                using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(this.AcDatabase))
                {
                    var fittList = new List<Fitting>();
                    foreach (var fittId in this.ThePressureNetwork.GetFittingIds())
                    {
                        var fitting = ctx.Transaction.GetObject(fittId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressureFitting;
                        if (fitting != null)
                        {
                            var pressureFitting = new Fitting(fitting, false);
                            fittList.Add(pressureFitting);
                        }
                    }
                    return fittList;
                }
            }
        }
        /// <summary>
        /// These properties read the wrapped network directly, without opening a DocumentContext.
        /// </summary>
        public bool IsEmpty {  get { return this.ThePressureNetwork.IsEmpty; } }
        public double MaxElevation { get { return this.ThePressureNetwork.MaximumElevation; } }
        public double MinElevation { get { return this.ThePressureNetwork.MinimumElevation; } }
        public string Name { get { return this.ThePressureNetwork.Name; } }
        public string PartsList { get { return this.ThePressureNetwork.PartsListName; } }
        /// <summary>
        /// Uses a type test before wrapping, so objects behind the pipe ids that are not pressure
        /// pipes are left out of the list.
        /// </summary>
        public IList<PressurePipe> PressurePipes
        {
            get
            {
                using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(this.AcDatabase))
                {
                    var pipeList = new List<PressurePipe>();
                    foreach (var objId in this.ThePressureNetwork.GetPipeIds())
                    {
                        var obj = ctx.Transaction.GetObject(objId, AutoCAD.DatabaseServices.OpenMode.ForRead);
                        if (obj is Autodesk.Civil.DatabaseServices.PressurePipe)
                        {
                            pipeList.Add(new PressurePipe(obj as Autodesk.Civil.DatabaseServices.PressurePipe, false));
                        }
                    }
                    return pipeList;
                }
            }
        }
        /// <summary>
        /// An unset reference (ObjectId.Null) gives null instead of an Alignment wrapper around
        /// nothing.
        /// </summary>
        public Alignment ReferenceAlignment
        {
            get
            {
                if (this.ThePressureNetwork.ReferenceAlignmentId == AutoCAD.DatabaseServices.ObjectId.Null)
                    return null;

                using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(this.ThePressureNetwork.Database))
                {
                    return new Alignment(ctx.Transaction.GetObject(this.ThePressureNetwork.ReferenceAlignmentId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment, false);
                }
            }
        }
        public Surface ReferenceSurface
        {
            get
            {
                // The as-cast gives null when the id does not resolve to a Surface wrapper.
                return Civil3DUtility.GetCivilObjectById(this.ThePressureNetwork.ReferenceSurfaceId) as Surface;
            }
        }
        // Write
        public PressureNetwork SetDescription(string description)
        {
            // The network is upgraded to write only for the assignment and downgraded back to read
            // afterwards. Returning this lets further setters be chained in a graph.
            this.ThePressureNetwork.UpgradeOpen();

            this.ThePressureNetwork.Description = description;

            this.ThePressureNetwork.DowngradeOpen();

            return this;
        }
        /// <summary>
        /// Unlike ByName, this setter does not compare the new name against other networks.
        /// </summary>
        public PressureNetwork SetName(string name)
        {
            this.ThePressureNetwork.UpgradeOpen();

            this.ThePressureNetwork.Name = name;

            this.ThePressureNetwork.DowngradeOpen();

            return this;
        }
        public PressureNetwork SetPartsList(string partsListName)
        {
            this.ThePressureNetwork.UpgradeOpen();

            this.ThePressureNetwork.PartsListName = partsListName;

            this.ThePressureNetwork.DowngradeOpen();

            return this;
        }
        /// <summary>
        /// Passing null clears the reference by storing ObjectId.Null. The write happens inside a
        /// context opened on the network's database.
        /// </summary>
        public PressureNetwork SetReferenceAlignment(Alignment referenceAlignment)
        {
            using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(this.ThePressureNetwork.Database))
            {
                this.ThePressureNetwork.UpgradeOpen();

                this.ThePressureNetwork.ReferenceAlignmentId = referenceAlignment?.InternalObjectId ?? AutoCAD.DatabaseServices.ObjectId.Null;

                this.ThePressureNetwork.DowngradeOpen();

                return this;
            }
        }
        /// <summary>
        /// Passing null clears the surface reference in the same way, by storing ObjectId.Null.
        /// </summary>
        public PressureNetwork SetReferenceSurface(Surface referenceSurface)
        {
            using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(this.ThePressureNetwork.Database))
            {
                this.ThePressureNetwork.UpgradeOpen();

                this.ThePressureNetwork.ReferenceSurfaceId = referenceSurface?.InternalObjectId ?? AutoCAD.DatabaseServices.ObjectId.Null;

                this.ThePressureNetwork.DowngradeOpen();

                return this;
            }
        }
        /// <summary>
        /// For example, a network named Main prints as "PressureNetwork(Name = Main)".
        /// </summary>
        public override string ToString()
        {
            return "PressureNetwork(Name = " + this.Name + ")";
        }
    }
}
