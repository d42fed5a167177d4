/*
 * Serializes any object to indented XML text, optionally with an xml-stylesheet instruction, and
 * returns an empty string after logging if anything throws.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace Autodesk.Civil.BrileTra
{
// Provides extension method to serialize object to XML.
public static class ToXmlEx
{
  public static string ToXml(this object obj, string xslPath = null)
  {
    string xml = string.Empty;
    try
    {
      XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
      // This writer makes the XML declaration state utf-8 instead of utf-16.
      using (var sww = new Utf8StringWriter())
      {
        var settings = new System.Xml.XmlWriterSettings();
        settings.Indent = true;
        using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sww, settings))
        {
          // This is written before Serialize so the stylesheet instruction comes before the root
          // element.
          if (!string.IsNullOrEmpty(xslPath))
            writer.WriteProcessingInstruction("xml-stylesheet", string.Format("type = \"text/xsl\" href = \"{0}\"", xslPath));
                  
          xmlSerializer.Serialize(writer, obj);
          xml = sww.ToString();
        }
      }
    }
    catch (Exception exp)
    {
      Utils.WriteExceptionLog("ToXml", exp);
    }
    return xml;
  }
}
}
