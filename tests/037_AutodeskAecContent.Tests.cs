/*
 * Tests that XmlUtility<RootDocument> round-trips a part definition through an XML file, keeping
 * vendor, part fields, model properties and a connection point's coordinates, name and properties.
 * They also test that text with the wrong root element, or a path with no file, deserializes to
 * null.
 */
using System.IO;
using System.Text;
using Autodesk.Aec.Content.XmlUtility;
using Autodesk.Aec.Content.XmlUtility.Model;
using Xunit;

namespace Tests
{
    public class XmlUtilityTests
    {
        [Fact]
        public void PartDefinitionRoundTripsThroughFile()
        {
            var part = new Part { PartSizeID = "P-1", Industry = "WATER", PartType = "Pipe" };
            var cp = new ConnectionPoint(new Point3d(1.5, 0, -2), new Vector3d(0, 0, 1)) { Name = "S1" };
            cp.Properties.Add(new Property("Description", "inlet"));
            part.ConnectionPoints.Add(cp);
            part.ModelProperties.Add(new Property("PartFamilyName", "Gate Valve"));
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");

            XmlUtility<RootDocument>.Serialize(new RootDocument("Acme", new System.Collections.Generic.List<Part> { part }), path);
            var back = XmlUtility<RootDocument>.Deserialize(path);

            Assert.Equal("Acme", back.Vendor);
            Assert.Equal("P-1", back.Parts[0].PartSizeID);
            Assert.Equal("Gate Valve", back.Parts[0].ModelProperties[0].Value);
            var point = back.Parts[0].ConnectionPoints[0];
            Assert.Equal("S1", point.Name);
            Assert.Equal(-2, point.Location.Z);
            Assert.Equal(1, point.Direction.Z);
            Assert.Equal("inlet", point.Properties[0].Value);
            // The connection point's name is written as an XML attribute, not as a child element.
            Assert.Contains("Name=\"S1\"", File.ReadAllText(path));
        }

        [Fact]
        public void UnreadableDefinitionGivesNull()
        {
            // With an encoding, the string overload parses the string itself as XML, not as a
            // path.
            Assert.Null(XmlUtility<RootDocument>.Deserialize("<Other/>", Encoding.UTF8));
            Assert.Null(XmlUtility<RootDocument>.Deserialize(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
            var doc = XmlUtility<RootDocument>.Deserialize("<RootDocument><Parts><Part><PartSizeID>X</PartSizeID></Part></Parts></RootDocument>", Encoding.UTF8);
            // A part with no ConnectionPoints element still gets an empty list, not null.
            Assert.Empty(doc.Parts[0].ConnectionPoints);
        }
    }
}
