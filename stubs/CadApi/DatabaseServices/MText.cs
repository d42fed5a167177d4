// Stand-in for the host CAD program's API: a multiline text entity.
using System;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class MText : Entity
    {
        /// <summary>Width of an average character against the text height.</summary>
        private const double CharacterWidthFactor = 0.6;

        public MText() { }

        public Point3d Location { get; set; }
        public string Contents { get; set; } = string.Empty;
        public double TextHeight { get; set; } = 0.2;
        public double Rotation { get; set; }
        public AttachmentPoint Attachment { get; set; } = AttachmentPoint.TopLeft;

        /// <summary>Text lines, split at "\n" and at the "\P" paragraph code.</summary>
        private string[] Lines => (Contents ?? string.Empty).Replace("\\P", "\n").Split('\n');

        /// <summary>Width of the longest line, taking every character as an average one.</summary>
        public double ActualWidth => Lines.Max(l => l.Length) * TextHeight * CharacterWidthFactor;

        public double ActualHeight => Lines.Length * TextHeight * 5.0 / 3.0;
    }
}
