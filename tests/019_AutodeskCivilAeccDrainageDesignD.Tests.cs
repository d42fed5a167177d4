/*
 * Loads the drainage plug-in twice and checks, through AcDynamoRuntime's registries, that its
 * descriptor name and its layout section each appear once. It then checks that Terminate removes
 * the layout.
 */
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DynamoApp;
using Autodesk.Civil.AeccDrainageDesignDynamo;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    // The drainage plug-in as the host loads it: Initialize registers the drainage node
    // descriptors and the layout of their library section with the node host's runtime.
    public class AutodeskCivilAeccDrainageDesignDTests
    {
        const string Descriptors = "Autodesk.Civil.DynamoNodes.DrainageDesignObjectDescriptors, DrainageDesignNodes";

        static JObject Drainage(Stream stream)
        {
            using (var reader = new StreamReader(stream))
            {
                var spec = JObject.Parse(reader.ReadToEnd());
                // Returns the section whose include list has the path DrainageDesignNodes, or null
                // when no section does; the reader disposes the stream.
                return spec["sections"].Cast<JObject>().FirstOrDefault(s => s["include"].Any(i => (string)i["path"] == "DrainageDesignNodes"));
            }
        }

        [Fact]
        public void AtLoadTheDrainageDescriptorsAndLayoutAreRegisteredAndTerminateTakesTheLayoutBack()
        {
            var app = new ExtensionApplication();
            app.Initialize();
            // A second Initialize must not register the descriptors or the layout again.
            app.Initialize();

            Assert.Equal(1, AcDynamoRuntime.ObjectDescriptorsRegisters.Count(n => n == Descriptors));
            // Each registered loader is called and its spec searched; the count is of loaders that
            // carry the drainage section.
            int withDrainage = AcDynamoRuntime.LayoutSpecLoaders.Count(load => Drainage(load()) != null);
            Assert.Equal(1, withDrainage);

            app.Terminate();
            Assert.DoesNotContain(AcDynamoRuntime.LayoutSpecLoaders, load => Drainage(load()) != null);
        }
    }
}
