// Stand-in for Telerik's document processing: the bytes of an image placed in a document.
namespace Telerik.Windows.Documents.Media
{
    public class ImageSource
    {
        public ImageSource(byte[] data, string extension)
        {
            Data = data;
            Extension = extension;
        }

        public byte[] Data { get; }

        public string Extension { get; }
    }
}
