// Stand-in for the host CAD program's API: an entity or layer transparency (by layer/block or an alpha value).
using System;

namespace Autodesk.AutoCAD.Colors
{
    [Serializable]
    public struct Transparency : IEquatable<Transparency>
    {
        public Transparency(byte alpha)
        {
            TransparencyMethod = TransparencyMethod.ByAlpha;
            Alpha = alpha;
        }

        public Transparency(TransparencyMethod method)
        {
            TransparencyMethod = method;
            Alpha = 255;
        }

        public TransparencyMethod TransparencyMethod { get; }

        /// <summary>255 is opaque, 0 fully clear.</summary>
        public byte Alpha { get; }

        public bool IsByLayer => TransparencyMethod == TransparencyMethod.ByLayer;
        public bool IsByBlock => TransparencyMethod == TransparencyMethod.ByBlock;
        public bool IsByAlpha => TransparencyMethod == TransparencyMethod.ByAlpha;
        public bool IsClear => IsByAlpha && Alpha == 0;
        public bool IsSolid => IsByAlpha && Alpha == 255;
        public bool IsInvalid => TransparencyMethod == TransparencyMethod.ErrorValue;

        public bool Equals(Transparency other) => TransparencyMethod == other.TransparencyMethod && (!IsByAlpha || Alpha == other.Alpha);

        public override bool Equals(object obj) => obj is Transparency t && Equals(t);

        public override int GetHashCode() => ((int)TransparencyMethod << 8) | (IsByAlpha ? Alpha : 0);

        public static bool operator ==(Transparency a, Transparency b) => a.Equals(b);

        public static bool operator !=(Transparency a, Transparency b) => !a.Equals(b);

        public override string ToString() => IsByAlpha ? Alpha.ToString() : TransparencyMethod.ToString();
    }
}
