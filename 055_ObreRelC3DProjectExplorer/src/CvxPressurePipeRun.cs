/*
 * Describes one pressure pipe run. It holds the run's name, vertical offset settings and owning
 * network, the alignment and profiles it refers to, and the ids of the parts it contains. The
 * class has no logic beyond setting defaults and clearing ids; callers fill PartIds and the
 * alignment and profile fields after construction.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class CvxPressurePipeRun : IDisposable
    {
        #region Miscellaneous ======================================================================

        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // PartIds and Violations are replaced with new empty objects rather than cleared,
                // so a list a caller took earlier keeps its contents.
                NetworkId = ObjectId.Null;
                AlignmentId = ObjectId.Null;
                ProfileId = ObjectId.Null;
                ReferenceProfileId = ObjectId.Null;
                PartIds = new List<ObjectId>();
                Violations = new string[0];
            }

            disposed = true;
        }

        #endregion

        #region Public properties ==================================================================

        internal string Name { get; set; }
        /// <summary>
        /// Kept as a plain int; nothing in this class interprets it.
        /// </summary>
        internal int VerticalOffsetType { get; set; }
        internal double VerticalOffset { get; set; }
        internal string AlignmentName { get; set; }
        internal string ProfileName { get; set; }
        internal ObjectId NetworkId { get; set; }
        internal ObjectId AlignmentId { get; set; }
        internal ObjectId ProfileId { get; set; }
        internal ObjectId ReferenceProfileId { get; set; }
        internal List<ObjectId> PartIds { get; set; }
        internal string ReferenceProfileName { get; set; }
        internal string[] Violations { get; set; }

        #endregion

        #region Constructor, initializer ===========================================================

        /// <summary>
        /// Only the name, offset, offset type and network id come from the caller; every other id
        /// starts null and every other name starts empty.
        /// </summary>
        internal CvxPressurePipeRun(string name, double verticalOffset, int verticalOffsetType, ObjectId networkId)
        {
            initialize(name, verticalOffset, verticalOffsetType, networkId);
        }

        private void initialize(string name, double verticalOffset, int verticalOffsetType, ObjectId networkId)
        {
            Name = name;
            VerticalOffset = verticalOffset;
            VerticalOffsetType = verticalOffsetType;
            NetworkId = networkId;
            AlignmentId = ObjectId.Null;
            ProfileId = ObjectId.Null;
            ReferenceProfileId = ObjectId.Null;
            // PartIds starts as an empty list, not null, so callers can add to it at once.
            PartIds = new List<ObjectId>();
            Violations = new string[0];
            AlignmentName = string.Empty;
            ProfileName = string.Empty;
            ReferenceProfileName = string.Empty;
        }

        #endregion
    }
}
