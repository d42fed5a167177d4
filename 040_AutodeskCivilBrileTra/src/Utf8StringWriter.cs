using System.IO;
using System.Text;

namespace Autodesk.Civil.BrileTra
{
// Can set encoding for resulting xml file to UTF-8, otherwise it defaults to UTF-16 (no byte-order-mark).
public class Utf8StringWriter : StringWriter
{
  /// <summary>
  /// XmlWriter takes the declared encoding from this property, so the XML declaration reads UTF-8
  /// while the text stays a .NET string.
  /// </summary>
  public override Encoding Encoding
  {
    get { return Encoding.UTF8; }
  }
}
}
