// Stand-in for the file-sync connector API: the id of a drive item (or of a hub or project).
using System;

namespace Autodesk.DesktopConnector.API
{
    public sealed class ItemId : IEquatable<ItemId>
    {
        internal ItemId(Guid driveId, string relativePath, string data)
        {
            DriveId = driveId;
            RelativePath = relativePath;
            Data = data;
        }

        internal Guid DriveId { get; }

        internal string RelativePath { get; }

        /// <summary>The server-side id the connector keeps for the item.</summary>
        internal string Data { get; }

        public bool Equals(ItemId other)
        {
            return other != null && DriveId == other.DriveId
                && string.Equals(RelativePath, other.RelativePath, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) => Equals(obj as ItemId);

        public override int GetHashCode() => DriveId.GetHashCode() ^ StringComparer.OrdinalIgnoreCase.GetHashCode(RelativePath ?? string.Empty);

        public override string ToString() => Data;
    }
}
