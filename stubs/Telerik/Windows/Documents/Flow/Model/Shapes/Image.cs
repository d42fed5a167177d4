// Stand-in for Telerik's flow documents: an image's source and size in DIP.
using System.IO;
using Telerik.Windows.Documents.Media;

namespace Telerik.Windows.Documents.Flow.Model.Shapes
{
    public class Image
    {
        private ImageSource imageSource;

        public ImageSource ImageSource
        {
            get => imageSource;
            set
            {
                imageSource = value;
                // The natural size in DIP, read from the image's own pixels and resolution.
                using (var stream = new MemoryStream(value.Data))
                using (var bitmap = System.Drawing.Image.FromStream(stream))
                {
                    double dpiX = bitmap.HorizontalResolution > 0 ? bitmap.HorizontalResolution : 96;
                    double dpiY = bitmap.VerticalResolution > 0 ? bitmap.VerticalResolution : 96;
                    Width = bitmap.Width * 96.0 / dpiX;
                    Height = bitmap.Height * 96.0 / dpiY;
                }
            }
        }

        public double Width { get; set; }

        public double Height { get; set; }

        public void SetWidth(bool preserveAspectRatio, double width)
        {
            if (preserveAspectRatio && Width > 0)
            {
                Height = Height * width / Width;
            }
            Width = width;
        }
    }
}
