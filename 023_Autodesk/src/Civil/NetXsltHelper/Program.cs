using System;

using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml;

namespace Autodesk.Civil.NetXsltHelper
{
    class Program
    {

        static void Main(string[] args)
        {
            // We require 3 parameters so exit if don't have them.
            if (args.Length != 3)
            {
                // Exit code -1 means a wrong argument count; -2 below means any load, read, write
                // or transform failure; success returns 0.
                Environment.Exit(-1);
            }

            // User quotes (") are not passed in correctly as params so we need to remove them if the params are quoted (which they are)
            string inputXmlFile = unquoteParam(args[0]);
            string xsltFile = unquoteParam(args[1]);
            string outputXmlFile = unquoteParam(args[2]);
           
            try
            {
                XslCompiledTransform transform = new XslCompiledTransform();

                // Disallow the document() function in the stylesheet.
                XsltSettings settings = new XsltSettings(false, enableScript: true);

                // Due to xsl files using scripting we need to enable it here
                transform.Load(xsltFile, settings, new XmlUrlResolver());

                // External entities in the input are not resolved.
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Parse;
                readerSettings.XmlResolver = null;
                // The output file is opened before the input, so a missing or unreadable input can
                // still leave an empty output file behind.
                using (XmlWriter results = XmlWriter.Create(outputXmlFile))
                using (XmlReader reader = XmlReader.Create(inputXmlFile, readerSettings))
                {
                    XPathDocument doc = new XPathDocument(reader);
                    XPathNavigator nav = doc.CreateNavigator();
                    transform.Transform(nav, results);
                }
            }
            catch (Exception)
            {
                Environment.Exit(-2);
            }
        }

        static string unquoteParam(string param)
        {
            // User quotes (") are not passed in correctly as params so we need to remove them
            if (param.StartsWith("\"") && param.EndsWith("\""))
            {
                // Strips one outer pair only: "in.xml" becomes in.xml; an unquoted or empty value
                // is returned unchanged.
                param = param.Substring(1, param.Length - 2);
            }

            return param;
        }

    }
}
