/*
 * Gives derived classes ten public events and two ways to fire them. The protected On... callers
 * raise an event with this object as sender through the RaiseEvent extension. The protected
 * ...EventHandler methods have the EventHandler signature, so a derived class can subscribe them
 * to another object's events. Those events are then re-raised here, with the original sender
 * dropped and the same argument object passed on. The three mesh callers are private, so a derived
 * class reaches the mesh events only through their handler methods. No state is held besides the
 * event delegates.
 */
using System;

using Autodesk.CVE.Data.Civil;
using Lanvitec.Core.Extensions.EventHandlerGenericExtensions;

namespace Autodesk.Civil.CivilView {
    public abstract class CivItemEvents {
        #region -Event Callers

        protected void OnInvalidElementFound(CivItemFoundInvalidEventArgs e) {
            InvalidElementFound.RaiseEvent(this, e);
        }

        protected void OnItemFound(CivItemFoundEventArgs e) {
            ItemFound.RaiseEvent(this, e);
        }

        protected void OnExtraction(CivItemExtractionEventArgs e) {
            Extraction.RaiseEvent(this, e);
        }

        protected void OnAppliedAssemblyExtraction(CivItemExtractionEventArgs e) {
            AppliedAssemblyExtraction.RaiseEvent(this, e);
        }

        protected void OnFeatureLineMatching(CivilizerMessageEventArgs e) {
            FeaturelineMatching.RaiseEvent(this, e);
        }

        protected void OnFeatureLineConstruction(CivilizerMessageEventArgs e) {
            FeaturelineConstruction.RaiseEvent(this, e);
        }

        protected void OnLinkFiltering(CivilizerMessageEventArgs e) {
            LinkFiltering.RaiseEvent(this, e);
        }

        /// <summary>
        /// Private, unlike the other callers, so subclasses cannot raise the mesh events directly
        /// and must go through MeshFromSurfacePointsBeginEventHandler and its two siblings.
        /// </summary>
        private void OnMeshFromSurfacePointsBegin(OptimizeMeshBeginEventArgs e) {
            MeshFromSurfacePointsBegin.RaiseEvent(this, e);
        }

        private void OnMeshFromSurfacePointsEnd(OptimizeMeshEndEventArgs e) {
            MeshFromSurfacePointsEnd.RaiseEvent(this, e);
        }

        private void OnMeshFromSurfacePointsProgress(OptimizeMeshProgressEventArgs e) {
            MeshFromSurfacePointsProgress.RaiseEvent(this, e);
        }

        #endregion -Event Callers

        #region -Events

        public event EventHandler<CivItemFoundInvalidEventArgs> InvalidElementFound;
        public event EventHandler<CivItemFoundEventArgs> ItemFound;
        /// <summary>
        /// Extraction and AppliedAssemblyExtraction share one argument type but are separate
        /// events, so a subscriber to one gets nothing raised on the other.
        /// </summary>
        public event EventHandler<CivItemExtractionEventArgs> Extraction;
        public event EventHandler<CivItemExtractionEventArgs> AppliedAssemblyExtraction;
        /// <summary>
        /// The event names spell Featureline while the callers spell FeatureLine, so search for
        /// both spellings when tracing where one is raised.
        /// </summary>
        public event EventHandler<CivilizerMessageEventArgs> FeaturelineMatching;
        public event EventHandler<CivilizerMessageEventArgs> FeaturelineConstruction;
        public event EventHandler<CivilizerMessageEventArgs> LinkFiltering;

        /// <summary>
        /// These three take their argument types from Autodesk.CVE.Data.Civil and form a begin,
        /// progress and end set; the order they fire in depends on the source wired to their
        /// handlers.
        /// </summary>
        public event EventHandler<Autodesk.CVE.Data.Civil.OptimizeMeshBeginEventArgs> MeshFromSurfacePointsBegin;
        public event EventHandler<Autodesk.CVE.Data.Civil.OptimizeMeshEndEventArgs> MeshFromSurfacePointsEnd;
        public event EventHandler<Autodesk.CVE.Data.Civil.OptimizeMeshProgressEventArgs> MeshFromSurfacePointsProgress;
        #endregion -Events




        #region -EventHanlder

        /// <summary>
        /// Each handler below ignores sender and forwards e to its caller, so subscribers of this
        /// object see this object as sender, not the source.
        /// </summary>
        protected void InvalidElementFoundEventHandler(object sender, CivItemFoundInvalidEventArgs e) {
            OnInvalidElementFound(e);
        }

        protected void ItemFoundEventHandler(object sender, CivItemFoundEventArgs e) {
            OnItemFound(e);
        }

        protected void ExtractionEventHandler(object sender, CivItemExtractionEventArgs e) {
            OnExtraction(e);
        }

        /// <summary>
        /// This forwards to AppliedAssemblyExtraction, so AppliedAssemblyExtraction
        /// subscribers see events arriving through this handler.
        /// </summary>
        protected void AppliedAssemblyExtractionEventHandler(object sender, CivItemExtractionEventArgs e) {
            OnAppliedAssemblyExtraction(e);
        }

        protected void FeaturelineMatchingEventHandler(object sender, CivilizerMessageEventArgs e) {
            OnFeatureLineMatching(e);
        }

        protected void FeaturelineConstructionEventHandler(object sender, CivilizerMessageEventArgs e) {
            OnFeatureLineConstruction(e);
        }

        protected void LinkFilteringEventHandler(object sender, CivilizerMessageEventArgs e) {
            OnLinkFiltering(e);
        }

        protected void MeshFromSurfacePointsBeginEventHandler(object sender, Autodesk.CVE.Data.Civil.OptimizeMeshBeginEventArgs e) {
            OnMeshFromSurfacePointsBegin(e);
        }

        protected void MeshFromSurfacePointsEndEventHandler(object sender, Autodesk.CVE.Data.Civil.OptimizeMeshEndEventArgs e) {
            OnMeshFromSurfacePointsEnd(e);
        }

        protected void MeshFromSurfacePointsProgressEventHandler(object sender, Autodesk.CVE.Data.Civil.OptimizeMeshProgressEventArgs e) {
            OnMeshFromSurfacePointsProgress(e);
        }
        #endregion -EventHanlder

    }
}
