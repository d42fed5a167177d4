// Stand-in for Telerik's document processing: paper size in DIP (1/96 inch), portrait.
using System.Windows;

namespace Telerik.Windows.Documents.Model
{
    public static class PaperTypeConverter
    {
        public static Size ToSize(PaperTypes type)
        {
            switch (type)
            {
                case PaperTypes.A3: return Mm(297, 420);
                case PaperTypes.A4: return Mm(210, 297);
                case PaperTypes.A5: return Mm(148, 210);
                case PaperTypes.B3: return Mm(353, 500);
                case PaperTypes.B4: return Mm(250, 353);
                case PaperTypes.B5: return Mm(176, 250);
                case PaperTypes.Executive: return In(7.25, 10.5);
                case PaperTypes.Folio: return In(8.5, 13);
                case PaperTypes.Legal: return In(8.5, 14);
                case PaperTypes.Quarto: return Mm(215, 275);
                case PaperTypes.Statement: return In(5.5, 8.5);
                case PaperTypes.Tabloid: return In(11, 17);
                default: return In(8.5, 11);
            }
        }

        private static Size Mm(double w, double h) => new Size(w * 96 / 25.4, h * 96 / 25.4);

        private static Size In(double w, double h) => new Size(w * 96, h * 96);
    }
}
