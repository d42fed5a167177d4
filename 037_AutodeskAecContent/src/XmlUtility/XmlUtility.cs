using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Autodesk.Aec.Content.XmlUtility
{
	public class XmlUtility<T> where T : class
	{
		/// <summary>
		/// serialize rootDocument to outputXmlFileName
		/// </summary>
		/// <param name="rootDocument">target to serailize</param>
		/// <param name="outputXmlFileName">ouput xml file name</param>
		public static void Serialize(T rootDocument, string outputXmlFileName)
		{
			// Every failure is swallowed, such as a missing folder or a type the serializer cannot
			// handle, so the caller gets no sign that nothing was written.
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				// FileMode.Create truncates an existing file first.
				using (StreamWriter sw = new StreamWriter(new FileStream(outputXmlFileName, FileMode.Create, FileAccess.Write)))
				{
					serializer.Serialize(sw, rootDocument);
				}
			}
			catch { }
		}

		/// <summary>
		/// deserialize inputXmlFile to object(RootDocument)
		/// </summary>
		/// <param name="inputXmlFileName">input xml file name</param>
		/// <returns>type object</returns>
		public static T Deserialize(string inputXmlFileName)
		{
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				using (FileStream fs = new FileStream(inputXmlFileName, FileMode.Open, FileAccess.Read))
				{
					T rootDocument = (T)serializer.Deserialize(fs);
					return rootDocument;
				}
			}
			catch
			{
			}

			// Null means the file was missing or unreadable, or its XML did not match T.
			return null;
		}

		/// <summary>
		/// deserialize inputXmlString to object(RootDocument)
		/// </summary>
		/// <param name="inputXmlString">input xml string</param>
		/// <param name="encoding">input xml encoding</param>
		/// <returns>type object</returns>
		public static T Deserialize(string inputXmlString, Encoding encoding)
		{
			try
			{
				// Null or empty input returns null before any serializer is built; a null encoding
				// also ends in null through the catch.
				if (string.IsNullOrEmpty(inputXmlString))
				{
					return null;
				}

				XmlSerializer serializer = new XmlSerializer(typeof(T));
				MemoryStream ms = new MemoryStream(encoding.GetBytes(inputXmlString));

				T rootDocument = (T)serializer.Deserialize(ms);
				return rootDocument;
			}
			catch
			{
			}

			return null;
		}
	}
}
