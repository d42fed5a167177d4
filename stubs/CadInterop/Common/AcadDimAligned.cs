// Stand-in for the host CAD program's COM interop: an aligned dimension, wrapping the drawing dimension.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Interop.Common
{
    public class AcadDimAligned : AcadEntity
    {
        public AcadDimAligned(ObjectId id) : base(id) { }

        private AlignedDimension Dimension => (AlignedDimension)Read();

        public double TextHeight
        {
            get => Dimension.Dimtxt;
            set => ((AlignedDimension)Write()).Dimtxt = value;
        }

        public string TextStyle
        {
            get => Dimension.TextStyleName;
            set => ((AlignedDimension)Write()).TextStyleName = value;
        }

        public AcDimArrowheadType Arrowhead1Type
        {
            get => ArrowOf(Dimension.Dimblk1);
            set => ((AlignedDimension)Write()).Dimblk1 = value.ToString();
        }

        public AcDimArrowheadType Arrowhead2Type
        {
            get => ArrowOf(Dimension.Dimblk2);
            set => ((AlignedDimension)Write()).Dimblk2 = value.ToString();
        }

        public double Measurement => Dimension.Measurement;

        /// <summary>
        /// In this stub Dimblk holds the enum's name, so any other value, such as a host block
        /// name, reads back as acArrowDefault, unlike the host.
        /// </summary>
        private static AcDimArrowheadType ArrowOf(string name) =>
            Enum.TryParse(name, out AcDimArrowheadType type) ? type : AcDimArrowheadType.acArrowDefault;
    }
}
