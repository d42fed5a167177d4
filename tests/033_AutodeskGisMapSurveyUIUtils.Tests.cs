/*
 * Drives the non-public ExportLandXmlSettings type the way a property grid does. Grid creates it
 * by reflection and gets its browsable properties through its TypeConverter. Type parses text with
 * each property's own converter and sets the value, and Show formats it back. The minimal Context
 * supplies only the PropertyDescriptor to those converters. The tests check property order, hidden
 * members, conversions into SurveyProperty wrappers, .xml extension handling, standard-value lists
 * and unit validity.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Autodesk.Gis.Map.Survey.UI.Utils;
using Xunit;

namespace Tests
{
    public class AutodeskGisMapSurveyUIUtilsTests
    {
        /// <summary>The LandXML export settings as their property grid sees them.</summary>
        static (object settings, PropertyDescriptorCollection props) Grid()
        {
            // The type is found by name in the assembly of SurveyProperty, and CreateInstance with
            // true allows a non-public constructor.
            var type = typeof(SurveyProperty).Assembly.GetType("Autodesk.Gis.Map.Survey.UI.Utils.ExportLandXmlSettings");
            object settings = Activator.CreateInstance(type, true);
            // The properties come from the object's converter, filtered to browsable ones, which
            // is the set a property grid would show.
            var props = TypeDescriptor.GetConverter(settings).GetProperties(null, settings, new Attribute[] { new BrowsableAttribute(true) });
            return (settings, props);
        }

        /// <summary>
        /// The context is passed so converters that look at the PropertyDescriptor can parse the
        /// text for that property.
        /// </summary>
        static void Type(object settings, PropertyDescriptor pd, string text) =>
            pd.SetValue(settings, pd.Converter.ConvertFromInvariantString(new Context(pd), text));

        static string Show(object settings, PropertyDescriptor pd) => pd.Converter.ConvertToInvariantString(pd.GetValue(settings));

        [Fact]
        public void LandXmlSettingsRoundTripThroughTheirGrid()
        {
            var (settings, props) = Grid();
            // Only the order of the first five properties is fixed by this check.
            Assert.Equal(new[] { "FileName", "Version", "AngularUnit", "Name", "Description" }, props.Cast<PropertyDescriptor>().Take(5).Select(p => p.Name));
            // IsUnitsValid exists as a CLR property (read by reflection below) but is left out of
            // the browsable set, so the lookup returns null.
            Assert.Null(props["IsUnitsValid"]);

            string folder = Path.GetTempPath();
            Type(settings, props["FileName"], Path.Combine(folder, "survey"));
            Type(settings, props["Name"], "Site A");
            Type(settings, props["LandXmlId"], "42");
            Type(settings, props["ReadOnly"], "True");
            Type(settings, props["State"], "proposed");
            Type(settings, props["AngularUnit"], "decimal degrees");

            // The bare name "survey" comes back with ".xml" appended.
            Assert.Equal(Path.Combine(folder, "survey.xml"), Show(settings, props["FileName"]));
            Assert.Equal("Site A", Show(settings, props["Name"]));
            // LandXmlId and ReadOnly hold SurveyProperty wrappers, so "42" and "True" are checked
            // on the wrapped Value rather than as text.
            Assert.Equal(42, ((SurveyProperty)props["LandXmlId"].GetValue(settings)).Value);
            Assert.Equal(true, ((SurveyProperty)props["ReadOnly"].GetValue(settings)).Value);
            Assert.Equal("proposed", Show(settings, props["State"]));
            // Version was never set, so "1.2" is the default it shows.
            Assert.Equal("1.2", Show(settings, props["Version"]));

            var units = new Context(props["AngularUnit"]);
            Assert.Contains("decimal degrees", props["AngularUnit"].Converter.GetStandardValues(units).Cast<object>().Select(v => v.ToString()));
            // The AngularUnit list is not exclusive, so free text is allowed, while State accepts
            // only its listed values.
            Assert.False(props["AngularUnit"].Converter.GetStandardValuesExclusive(units));
            Assert.True(props["State"].Converter.GetStandardValuesExclusive(new Context(props["State"])));

            var valid = settings.GetType().GetProperty("IsUnitsValid");
            Assert.True((bool)valid.GetValue(settings));
            // Clearing LinearUnit with empty text is enough to make IsUnitsValid false.
            Type(settings, props["LinearUnit"], "");
            Assert.False((bool)valid.GetValue(settings));
            // Non-numeric text for the numeric id fails with an exception somewhere in conversion
            // or set.
            Assert.ThrowsAny<Exception>(() => Type(settings, props["LandXmlId"], "x1"));
        }

        [Fact]
        public void FileNameKeepsAnXmlExtensionOfAnyCase()
        {
            var (settings, props) = Grid();
            Type(settings, props["FileName"], "out.XML");
            // An ".XML" extension is lower-cased instead of getting a second ".xml".
            Assert.Equal("out.xml", Show(settings, props["FileName"]));
            Type(settings, props["FileName"], "out.txt");
            // Any other extension is kept, and ".xml" is added after it.
            Assert.Equal("out.txt.xml", Show(settings, props["FileName"]));
        }

        /// <summary>
        /// Converters get no container, no instance and no services from this context;
        /// OnComponentChanging returns true so a change is never vetoed.
        /// </summary>
        sealed class Context : ITypeDescriptorContext
        {
            public Context(PropertyDescriptor pd) { PropertyDescriptor = pd; }
            public IContainer Container => null;
            public object Instance => null;
            public PropertyDescriptor PropertyDescriptor { get; }
            public object GetService(Type serviceType) => null;
            public void OnComponentChanged() { }
            public bool OnComponentChanging() => true;
        }
    }
}
