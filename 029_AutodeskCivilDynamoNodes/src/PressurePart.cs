/*
 * Wraps a Civil 3D pressure part for Dynamo, exposing its catalog data, owning network,
 * profile-view membership, and reference alignment and surface. Write methods open the part for
 * write, change it, downgrade it back to read and return the same wrapper for chaining. Reads of
 * related objects open a DocumentContext on the part's database and wrap each result without
 * Dynamo ownership.
 */
using System.Collections.Generic;
using System.Linq;

using Dynamo.Utilities;

using Autodesk.DesignScript.Geometry;
namespace Autodesk.Civil.DynamoNodes
{
    public class PressurePart : CivilObject
    {
        internal Autodesk.Civil.DatabaseServices.PressurePart ThePart { get { return this.AcObject as Autodesk.Civil.DatabaseServices.PressurePart; } }
        internal PressurePart(Autodesk.Civil.DatabaseServices.PressurePart part, bool isDynamoOwned) : base(part, isDynamoOwned) { }
        /// <summary>
        /// The profile view's object id is read before the part is opened, so a null profileView
        /// throws before anything changes.
        /// </summary>
        public PressurePart AddToProfileView(ProfileView profileView)
        {
            var profileObjId = profileView.InternalDBObject.ObjectId;

            this.ThePart.UpgradeOpen();

            this.ThePart.AddToProfileView(profileObjId);

            this.ThePart.DowngradeOpen();

            return this;
        }
        public PressurePart RemoveFromProfileView(ProfileView profileView)
        {
            var profileObjId = profileView.InternalDBObject.ObjectId;

            this.ThePart.UpgradeOpen();

            // Any exception from the removal is caught and discarded, so the part is still
            // downgraded and the wrapper returned.
            try
            {
                this.ThePart.RemoveFromProfileView(profileObjId);
            }
            catch { }

            this.ThePart.DowngradeOpen();

            return this;
        }
        public Dictionary<string, object> PartData
        {
            get
            {
                // Keys are the display names of the part data entries; ToDictionary throws
                // ArgumentException if two entries share a display name.
                return this.ThePart.PartData.ToDictionary(item => item.DisplayName, item => (object)item.Value);
            }
        }
        public string Domain { get { return this.ThePart.PartDomain.ToString(); } }
        public string PartDescription { get { return this.ThePart.PartDescription; } }
        public string PartFamily { get { return this.ThePart.PartFamilyName; } }
        public string PartType { get { return this.ThePart.PartType.ToString(); } }
        /// <summary>
        /// Looks the network up by the part's network name in the current document, so it returns
        /// the first network with that name, or null.
        /// </summary>
        public PressureNetwork PressureNetwork { get { return PressureNetwork.GetPressureNetworkByName(this.ThePart.NetworkName, null); } }
        public IList<ProfileView> ProfileViewsDisplayedIn
        {
            get
            {
                using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(this.ThePart.Database))
                {
                    var list = new List<ProfileView>();
                    // Each profile view id that the part reports is opened read-only and wrapped.
                    foreach (var profileObjId in this.ThePart.GetProfileViewsDisplayingMe())
                    {
                        var profile = ctx.Transaction.GetObject(profileObjId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.ProfileView;
                        list.Add(new ProfileView(profile, false));
                    }
                    return list;
                }
            }
        }

        public Alignment ReferenceAlignment
        {
            get
            {
                // An unset alignment id gives null rather than a wrapper.
                if (this.ThePart.ReferenceAlignmentId.IsNull)
                    return null;

                using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(this.ThePart.Database))
                {
                    return new Alignment(ctx.Transaction.GetObject(this.ThePart.ReferenceAlignmentId, AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment, false);
                }
            }
        }
        public Surface ReferenceSurface
        {
            get
            {
                return Civil3DUtility.GetCivilObjectById(this.ThePart.ReferenceSurfaceId) as Surface;
            }
        }
        /// <summary>
        /// Passing null clears the reference by storing ObjectId.Null; the part is downgraded back
        /// to read after the write.
        /// </summary>
        public PressurePart SetReferenceAlignment(Alignment referenceAlignment)
        {
            this.ThePart.UpgradeOpen();

            this.ThePart.ReferenceAlignmentId = referenceAlignment?.InternalObjectId ?? AutoCAD.DatabaseServices.ObjectId.Null;

            this.ThePart.DowngradeOpen();

            return this;
        }
        public PressurePart SetReferenceSurface(Surface referenceSurface)
        {
            this.ThePart.UpgradeOpen();

            this.ThePart.ReferenceSurfaceId = referenceSurface?.InternalObjectId ?? AutoCAD.DatabaseServices.ObjectId.Null;

            this.ThePart.DowngradeOpen();

            return this;
        }
        public override string ToString()
        {
            // Formatting is delegated to ObjectTools, using the underlying part.
            return AutoCAD.DynamoNodes.ObjectTools.ObjectToString(this.ThePart);
        }
    }
}
