/*
 * Wraps a Civil 3D pipe network for Dynamo graphs. It exposes the network's name, description,
 * parts list, reference alignment and reference surface, and the pipes and structures it holds.
 * Getters either read the wrapped Network directly or open its child objects through a
 * DocumentContext transaction on the network's database, wrapping each one as a non-owned Dynamo
 * object. Setters switch the open object to write mode and back, then return the same wrapper so
 * calls can be chained. Static members create a network by name, find networks in a drawing and
 * trace the shortest path between two parts.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DynamoServices;
using Autodesk.Civil.DynamoNodes.Resources;

namespace Autodesk.Civil.DynamoNodes
{
    [RegisterForTrace]
    public class PipeNetwork : CivilObject
    {
        /// <summary>
        /// The base AcObject is cast with `as`, so this is null when the wrapped object is not a
        /// Network; the members below dereference it without a check.
        /// </summary>
        internal Network ThePipeNetwork
        {
            get { return AcObject as Network; }
        }
        
        /// <summary>
        /// Every lookup in this file passes false here, so the wrappers it hands out are marked as
        /// not owned by Dynamo.
        /// </summary>
        internal PipeNetwork(Network network, bool isDynamoOwned) : base(network, isDynamoOwned)
        {
        }

        #region Properties

        /// <summary>
        /// Get the name of the network
        /// </summary>
        public string Name => ThePipeNetwork.Name;

        /// <summary>
        /// Assign a new name to this pipe network
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public PipeNetwork SetName(string name)
        {
            // The network is already open, so UpgradeOpen switches it to write mode for the
            // assignment and DowngradeOpen returns it to read mode. If the assignment throws, the
            // downgrade is skipped.
            ThePipeNetwork.UpgradeOpen();
            ThePipeNetwork.Name = name;
            ThePipeNetwork.DowngradeOpen();

            // Returning this lets a graph chain several setters on one wrapper.
            return this;
        }

        /// <summary>
        /// List of all structures in this network.
        /// </summary>
        public IList<Structure> Structures
        {
            get
            {
                // Each access builds a new list of new wrappers, so callers holding an earlier
                // list do not see later changes.
                var result = new List<Structure>();
                // The context supplies the transaction that is used to open each structure id.
                // Disposing it at the end of the block closes that transaction.
                using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext ctx = new Autodesk.AutoCAD.DynamoApp.Services.DocumentContext(this.ThePipeNetwork.Database))
                {
                    // Without a database the loop is skipped and the empty list is returned.
                    if (ctx.Database != null)
                    {
                        foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId objectId in this.ThePipeNetwork.GetStructureIds())
                        {
                            // The `as` cast turns any id that does not open as a Structure into
                            // null, and the check below skips it.
                            Autodesk.Civil.DatabaseServices.Structure structure = ctx.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Structure;
                            if (structure != null)
                            {
                                result.Add(new Structure(structure, false));
                            }
                        }
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Get a given structure by its name in this network instance
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Structure GetStructureByName(string name)
        {
            // An empty string is rejected with ArgumentNullException as well, not only null.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext ctx = new Autodesk.AutoCAD.DynamoApp.Services.DocumentContext(this.ThePipeNetwork.Database))
            {
                if (ctx.Database != null)
                {
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId objectId in this.ThePipeNetwork.GetStructureIds())
                    {
                        Autodesk.Civil.DatabaseServices.Structure structure = ctx.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Structure;
                        // The comparison is ordinal and case-sensitive, and the first structure
                        // whose name matches is returned. The null-conditional skips ids that did
                        // not open as a Structure.
                        if (structure?.Name == name)
                        {
                            return new Structure(structure, false);
                        }
                    }
                }
                // Null means either no structure has that name or the context had no database.
                return null;
            }
        }

        /// <summary>
        /// List of all pipes in this network.
        /// </summary>
        public IList<Pipe> Pipes
        {
            get
            {
                // Built the same way as Structures, but from GetPipeIds. Each access opens every
                // pipe again inside a new context.
                var result = new List<Pipe>();
                using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext ctx = new Autodesk.AutoCAD.DynamoApp.Services.DocumentContext(this.ThePipeNetwork.Database))
                {
                    if (ctx.Database != null)
                    {
                        foreach (ObjectId objectId in this.ThePipeNetwork.GetPipeIds())
                        {
                            Autodesk.Civil.DatabaseServices.Pipe pipe = ctx.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Pipe;
                            if (pipe != null)
                            {
                                result.Add(new Pipe(pipe, false));
                            }
                        }
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Get a given pipe by its name in this network instance
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Pipe GetPipeByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext ctx = new Autodesk.AutoCAD.DynamoApp.Services.DocumentContext(this.ThePipeNetwork.Database))
            {
                if (ctx.Database != null)
                {
                    foreach (ObjectId objectId in this.ThePipeNetwork.GetPipeIds())
                    {
                        Autodesk.Civil.DatabaseServices.Pipe pipe = ctx.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Pipe;
                        // As with structures, the first exact, case-sensitive match wins. If
                        // several pipes share a name, the later ones are never returned.
                        if (pipe != null && pipe.Name == name)
                        {
                            return new Pipe(pipe, false);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Get the description of this network
        /// </summary>
        public string Description => ThePipeNetwork.Description;

        /// <summary>
        /// Sets a new description to this pipe network
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        public PipeNetwork SetDescription(string description)
        {
            ThePipeNetwork.UpgradeOpen();
            ThePipeNetwork.Description = description;
            ThePipeNetwork.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Finds a part family of the network's parts list by name, and a size of it by name.
        /// Either id is ObjectId.Null when no family or size has the name.
        /// </summary>
        internal (ObjectId partFamilyId, ObjectId partSizeId) FindPart(string partFamilyName, string partSizeName)
        {
            // The parts list is looked up by the network's PartsListName in the drawing's parts
            // list set, and the indexer yields the list's id.
            var partsListId = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ThePipeNetwork.Database)
                .Styles.PartsListSet[ThePipeNetwork.PartsListName];
            // When the drawing has no parts list with that name, both ids come back null.
            if (partsListId.IsNull)
                return (ObjectId.Null, ObjectId.Null);

            var partsList = (Autodesk.Civil.DatabaseServices.Styles.PartsList)partsListId.GetObject(OpenMode.ForRead);
            // Families are walked by index and opened for read. Families whose name differs are
            // skipped.
            for (int i = 0; i < partsList.PartFamilyCount; i++)
            {
                var family = (PartFamily)partsList[i].GetObject(OpenMode.ForRead);
                if (family.Name != partFamilyName)
                    continue;
                for (int j = 0; j < family.SizeCount; j++)
                {
                    var size = (PartSize)family[j].GetObject(OpenMode.ForRead);
                    if (size.Name == partSizeName)
                        return (family.ObjectId, size.ObjectId);
                }
                // The search stops at the first family with the requested name. For example, if a
                // family "A" has sizes "S1" and "S2", asking for ("A", "S3") returns (A's id,
                // ObjectId.Null), and any later family also named "A" is never checked.
                return (family.ObjectId, ObjectId.Null);
            }
            // No family matched, so both ids are null.
            return (ObjectId.Null, ObjectId.Null);
        }

        /// <summary>
        /// Get the name of the parts list assigned to this network
        /// </summary>
        public string PartsList => ThePipeNetwork.PartsListName;

        /// <summary>
        /// Assigns a new parts list to this pipe network
        /// </summary>
        /// <param name="partsListName"></param>
        /// <returns></returns>
        public PipeNetwork SetPartsList(string partsListName)
        {
            ThePipeNetwork.UpgradeOpen();
            ThePipeNetwork.PartsListName = partsListName;
            ThePipeNetwork.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// The reference alignment.
        /// </summary>
        public Alignment ReferenceAlignment
        {
            get 
            {
                // A null id means no alignment is assigned, and no context is opened in that case.
                if (this.ThePipeNetwork.ReferenceAlignmentId.IsNull)
                {
                    return null;
                }
                else
                {
                    using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext ctx = new Autodesk.AutoCAD.DynamoApp.Services.DocumentContext(this.ThePipeNetwork.Database))
                    {
                        // The alignment is opened for read inside a short-lived context, and the
                        // wrapper is built before that context is disposed.
                        return new Alignment(ctx.Transaction.GetObject(this.ThePipeNetwork.ReferenceAlignmentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment, false);
                    }
                }
            }
        }

        /// <summary>
        /// Set a reference alignment for this pipe network
        /// </summary>
        /// <param name="referenceAlignment"></param>
        /// <returns></returns>
        public PipeNetwork SetReferenceAlignment(Alignment referenceAlignment)
        {
            ThePipeNetwork.UpgradeOpen();
            // Passing null clears the reference by storing ObjectId.Null.
            ThePipeNetwork.ReferenceAlignmentId = referenceAlignment?.InternalObjectId ?? ObjectId.Null;
            ThePipeNetwork.DowngradeOpen();

            return this;
        }

        /// <summary>
        ///  The reference surface
        /// </summary>
        public Surface ReferenceSurface
        {
            get 
            {
                // The id is resolved through Civil3DUtility rather than a local transaction. The
                // `as` cast yields null whenever the resolved object is not a Surface.
                return Civil3DUtility.GetCivilObjectById(this.ThePipeNetwork.ReferenceSurfaceId) as Surface;
            }
        }

        /// <summary>
        /// Mirrors SetReferenceAlignment: a null surface clears the reference, and the open mode is
        /// restored afterwards.
        /// </summary>
        public PipeNetwork SetReferenceSurface(Surface referenceSurface)
        {
            ThePipeNetwork.UpgradeOpen();
            ThePipeNetwork.ReferenceSurfaceId = referenceSurface?.InternalObjectId ?? ObjectId.Null;
            ThePipeNetwork.DowngradeOpen();

            return this;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Create a new pipe network with a given name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        public static PipeNetwork ByName(string name)
        {
            // The current document is read before the name is validated, and it is then handed to
            // CommonConstruct.
            var document = Autodesk.AutoCAD.DynamoNodes.Document.Current;
            // Null, empty and whitespace-only names all throw here, before anything is created.
            ArgumentException.ThrowIfNullOrWhiteSpace(name);

            bool hasNetworkWithSameName = false;
            // CommonConstruct takes two callbacks. The first creates a new Network, and the second
            // updates one flagged as existing. The flag set inside the first callback is captured
            // so it can be checked after the call returns.
            var network = CommonConstruct<PipeNetwork, Autodesk.Civil.DatabaseServices.Network>(document, (ctx) =>
            {
                Autodesk.Civil.ApplicationServices.CivilDocument civilDocument = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database);
                // If the name is already taken, the callback records this and returns null, so no
                // network is created. The exception is thrown only after CommonConstruct has
                // returned.
                if (PipeNetwork.GetPipeNetworkByName(name, Autodesk.AutoCAD.DynamoNodes.Document.Current) != null)
                {
                    hasNetworkWithSameName = true;
                    return null;
                }
                else
                {
                    // Network.Create receives the name by reference and may change it. Because
                    // both lambdas capture the same variable, the update callback and the
                    // exception message would then see the changed value.
                    var networkId = Autodesk.Civil.DatabaseServices.Network.Create(civilDocument, ref name);
                    // The new network is opened for write within the construction transaction.
                    return ctx.Transaction.GetObject(networkId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Network;
                }
            },
            (ctx, network, existing) =>
            {
                // For an existing network, a name change is applied only when no other network
                // already uses the new name. An unchanged name falls through to true.
                if (existing)
                {
                    // update name
                    if (network.Name != name && PipeNetwork.GetPipeNetworkByName(name, Autodesk.AutoCAD.DynamoNodes.Document.Current) == null)
                    {
                        network.Name = name;
                    }
                    else if (network.Name != name && PipeNetwork.GetPipeNetworkByName(name, Autodesk.AutoCAD.DynamoNodes.Document.Current) != null)
                    {
                        // Another network already holds the requested name, so the rename is
                        // refused and false is returned to CommonConstruct.
                        return false;
                    }   
                }
                return true;
            });

            // This check runs after construction because the create callback cannot throw the
            // resource-based message itself; it can only set the flag.
            if (hasNetworkWithSameName)
            {
                throw new InvalidOperationException(string.Format(Autodesk.Civil.DynamoNodes.Resources.Resources.PIPENETWORK_BYNAME_NETWORK_0_ALREADY_EXISTS, name));
            }

            return network;
        }

        #endregion

        #region Actions


        /// <summary>
        /// Obtain the shortest path between two parts
        /// </summary>
        /// <param name="startPart"></param>
        /// <param name="endPart"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        [NodeCategory("Actions")]
        [MultiReturn(new[] { "Parts", "Path Length" })]
        public static Dictionary<string, object> ShortestPathBetweenParts(Part startPart, Part endPart)
        {
            // Both parts must be non-null before their networks are read.
            ArgumentNullException.ThrowIfNull(startPart, nameof(startPart));
            ArgumentNullException.ThrowIfNull(endPart, nameof(endPart));

            // The networks are compared by name, ignoring case. Parts from networks whose names
            // differ only in case are treated as belonging to the same network.
            if (!string.Equals(startPart.PipeNetwork.Name, endPart.PipeNetwork.Name, StringComparison.InvariantCultureIgnoreCase))
            {
                throw new ArgumentException(Autodesk.Civil.DynamoNodes.Resources.Resources.PIPENETWORK_SHORTESTPATHBETWEENPARTS_PARTS_MUST_BELONG_TO_THE_SAME_PIPE_NETWORK);
            }

            Dictionary<string, object> result = new Dictionary<string, object>();

            var resultParts = new List<Part>();
            double length = 0.0;

            // The static path search returns the ordered part ids and fills length through the ref
            // argument. Length stays 0.0 if nothing sets it.
            ObjectIdCollection objectIdCollection = Autodesk.Civil.DatabaseServices.Network.FindShortestNetworkPath(startPart.InternalObjectId, endPart.InternalObjectId, ref length);

            // The context is opened on the start part's database, and the end part's network was
            // already checked to have the same name.
            using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext ctx = new Autodesk.AutoCAD.DynamoApp.Services.DocumentContext(startPart.PipeNetwork.AcDatabase))
            {
                if (ctx.Database != null)
                {
                    foreach (ObjectId objectId in objectIdCollection)
                    {
                        Autodesk.Civil.DatabaseServices.Part part = ctx.Transaction.GetObject(objectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Part;
                        
                        if (part != null)
                        {
                            // Each part on the path is resolved again through Civil3DUtility so
                            // the result holds Dynamo Part wrappers in path order.
                            resultParts.Add(Civil3DUtility.GetCivilObjectById(part.Id) as Part);
                        }
                    }
                }

                // These keys must match the names in the MultiReturn attribute exactly, or Dynamo
                // cannot map the two outputs.
                result["Parts"] = resultParts;
                result["Path Length"] = length;

                return result;
            }
        }
       
        /// <summary>
        /// Retrieves the network by its name in the given drawing
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <returns></returns>
        [NodeCategory("Actions")]
        public static PipeNetwork GetPipeNetworkByName(string name, [DefaultArgument("null")] Autodesk.AutoCAD.DynamoNodes.Document document = null)
        {
            // A null document, including the "null" default argument, falls back to the current
            // drawing.
            document ??= Autodesk.AutoCAD.DynamoNodes.Document.Current;

            // Networks are opened with ObjectId.GetObject directly here, without a
            // DocumentContext, unlike the instance members above.
            Autodesk.Civil.ApplicationServices.CivilDocument civilDocument = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(document.AcDocument.Database);
            var networks = civilDocument.GetPipeNetworkIds();
            foreach (ObjectId id in networks)
            {
                Autodesk.Civil.DatabaseServices.Network network = id.GetObject(OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network;
                var pipeNetwork = new PipeNetwork(network, false);
                // The match is exact and case-sensitive, unlike the case-insensitive network check
                // in ShortestPathBetweenParts, and the first network with the name is returned.
                if (pipeNetwork.Name == name)
                {
                    return pipeNetwork;
                }
            }
            // Null tells ByName that the name is free to use.
            return null;
        }
        
        /// <summary>
        /// Get a list of all pipe networks in a given drawing
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static IList<PipeNetwork> GetPipeNetworks(Autodesk.AutoCAD.DynamoNodes.Document document)
        {
            // A null document falls back to the current drawing, as in GetPipeNetworkByName, even
            // though this parameter has no default.
            document ??= Autodesk.AutoCAD.DynamoNodes.Document.Current;
            
            var networks = new List<PipeNetwork>();

            using (Autodesk.AutoCAD.DynamoApp.Services.DocumentContext ctx = new Autodesk.AutoCAD.DynamoApp.Services.DocumentContext(document?.AcDocument))
            {
                  // With no database an empty list is returned instead of throwing.
                  if (ctx.Database == null)
                  {
                      return networks;
                  }

                  Autodesk.Civil.ApplicationServices.CivilDocument civilDocument = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(ctx.Database);
                  var ids = civilDocument.GetPipeNetworkIds();

                  foreach(ObjectId id in ids)
                  {
                      Autodesk.Civil.DatabaseServices.Network network = ctx.Transaction.GetObject(id, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network;

                      // Ids that do not open as a Network are skipped, so the result may hold
                      // fewer entries than GetPipeNetworkIds returned.
                      if(network != null)
                      {
                          networks.Add(new PipeNetwork(network, false));
                      }
                  }

                // The list is returned from inside the using block, so the context is disposed as
                // the method exits.
                return networks;
            }
        }
        #endregion

        #region Object System Methods

        /// <summary>
        /// package display string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The name is read live from the wrapped network on each call, so a rename shows up in
            // the next display string.
            return $"PipeNetwork(Name = {this.ThePipeNetwork.Name})";
        }

        #endregion

    }
}
