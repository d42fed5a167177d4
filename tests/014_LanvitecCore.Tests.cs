/*
 * Tests the Lanvitec.Core helpers with xUnit facts: the runtime C# compiler, per-assembly
 * configuration lookup, and extension methods on sequences, lists, strings, doubles, events and
 * objects. Each fact builds its own input, often a temp file or directory with a random name. The
 * AssemblySettings fact first uses the compiler to write a real DLL to disk. That gives it a file
 * path next to which a .config file can be placed before the settings are read. The nested Row
 * type feeds the table and XML conversions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using Lanvitec.Core.CodeDom;
using Lanvitec.Core.Configuration;
using Lanvitec.Core.Extensions.DoubleExtensions;
using Lanvitec.Core.Extensions.EventHandlerGenericExtensions;
using Lanvitec.Core.Extensions.ICollectionStringExtensions;
using Lanvitec.Core.Extensions.IEnumerableGenericExtensions;
using Lanvitec.Core.Extensions.IListGenericExtensions;
using Lanvitec.Core.Extensions.ObjectExtensions;
using Lanvitec.Core.Extensions.StringExtensions;
using Xunit;

namespace Tests
{
    public class LanvitecCoreTests
    {
        /// <summary>
        /// Row pairs a reference property with a nullable value property, so the conversions meet
        /// both kinds; one of the table rows leaves Count null.
        /// </summary>
        public class Row
        {
            public string Name { get; set; }
            public int? Count { get; set; }
        }

        [Fact]
        public void QuickCompilerBuildsRunnableAssemblyAndListsErrors()
        {
            // GenerateInMemory lets the returned Assembly be reflected on at once; the next fact
            // sets OutputAssembly instead to get a file on disk.
            var compiler = new QuickCompiler { GenerateInMemory = true };
            Assembly asm = compiler.Compile("public static class Calc { public static int Twice(int x) { return 2 * x; } }");
            // Invoking the static Twice with 21 returns 2 * 21 = 42, which shows the emitted code
            // actually runs.
            Assert.Equal(42, asm.GetType("Calc").GetMethod("Twice").Invoke(null, new object[] { 21 }));

            // Source with a syntax error makes Compile throw QuickCompilerException instead of
            // returning an assembly; its message starts with "Errors: " followed by a compiler
            // error code.
            var ex = Assert.Throws<QuickCompilerException>(() => compiler.Compile("public class Broken { int x = ; }"));
            Assert.StartsWith("Errors: CS", ex.Message);
        }

        [Fact]
        public void AssemblySettingsReadsTheConfigBesideTheAssembly()
        {
            // A randomly named directory keeps this Plugin.dll and its config apart from other
            // runs.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "asmcfg" + Path.GetRandomFileName())).FullName;
            var path = Path.Combine(dir, "Plugin.dll");
            new QuickCompiler { OutputAssembly = path }.Compile("public class Plugin { }");
            // The config is named after the full assembly path plus ".config" and holds one
            // key/value pair in an assemblySettings section.
            File.WriteAllText(path + ".config",
                "<configuration><assemblySettings><add key=\"ExportVesper\" value=\"true\"/></assemblySettings></configuration>");

            var settings = new AssemblySettings(Assembly.LoadFrom(path));

            Assert.Equal("true", settings["ExportVesper"]);
            // A key absent from the section reads as an empty string, not null and not an
            // exception.
            Assert.Equal(string.Empty, settings["Missing"]);
            // The xUnit assembly, beside which no such file was written, also answers any key with
            // an empty string.
            Assert.Equal(string.Empty, new AssemblySettings(typeof(FactAttribute).Assembly)["ExportVesper"]);
        }

        [Fact]
        public void ExtensionRules()
        {
            // Argument checks name the parameter.
            var ex = Assert.Throws<ArgumentNullException>(() => ((IEnumerable<int>)null).ForEach(i => { }));
            Assert.Equal("source", ex.ParamName);
            // ToDataSet rejects an empty table name even for an empty array, naming the tableName
            // parameter.
            Assert.Equal("tableName", Assert.Throws<ArgumentException>(() => new Row[0].ToDataSet("")).ParamName);
            // Pop on an empty list throws ArgumentOutOfRangeException rather than returning a
            // default.
            Assert.Throws<ArgumentOutOfRangeException>(() => new List<int>().Pop());

            // A table takes one typed column per property; null becomes DBNull.
            DataTable table = new[] { new Row { Name = "a", Count = 2 }, new Row { Name = "b" } }.ToDataTable("rows");
            // The column for the int? property is typed int, the underlying type, not
            // Nullable<int>.
            Assert.Equal(typeof(int), table.Columns["Count"].DataType);
            Assert.Equal(2, table.Rows[0]["Count"]);
            // The second Row never set Count, so its cell holds DBNull.Value.
            Assert.Equal(DBNull.Value, table.Rows[1]["Count"]);

            // A collection is written to a file one line per item.
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            new List<string> { "one", "two" }.ToFile(file);
            // Each string becomes one line, in list order.
            Assert.Equal(new[] { "one", "two" }, File.ReadAllLines(file.FullName));

            // Rules other parts rest on: inclusive bounds, empty settings, events without handlers.
            Assert.True(10.0.IsBetween(0.0, 10.0, true));
            // The last argument chooses inclusive bounds: 10 sits on the upper bound, so it counts
            // only when that argument is true.
            Assert.False(10.0.IsBetween(0.0, 10.0, false));
            Assert.False(((string)null).IsNotEmpty());
            EventHandler<EventArgs> none = null;
            // Raising an event with no handlers returns without throwing; the fact fails if it
            // throws.
            none.RaiseEvent(this, EventArgs.Empty);
        }

        // Membership with null items, arrays of any element type, and XML in the encoding asked for.
        [Fact]
        public void ObjectRulesAnswerForNullItemsArraysAndEncodings()
        {
            // A null element ahead of the match neither stops the search nor throws.
            Assert.True("b".IsIn(new[] { null, "b" }));
            Assert.False("c".IsIn(new[] { null, "b" }));
            // IsArray is compared with boxed true and false; an int array counts, a string does
            // not.
            Assert.Equal(true, new[] { 1, 2 }.IsArray());
            Assert.Equal(false, "12".IsArray());

            var row = new Row { Name = "Größe", Count = 3 };
            foreach (var encoding in new System.Text.Encoding[] { System.Text.Encoding.Unicode, System.Text.Encoding.UTF8 })
            {
                string xml = row.ToXml(encoding);
                // Ordinal comparison means nothing at all, such as a byte-order mark character,
                // may come before "<?xml" in either encoding.
                Assert.StartsWith("<?xml", xml, StringComparison.Ordinal);
                Assert.Contains("<Name>Größe</Name>", xml);
            }
        }

        [Fact]
        public void AtMostCountsEveryMatch()
        {
            var items = new[] { 1, 2, 3, 4, 5 };
            Assert.True(items.AtMost(2, i => i % 2 == 0));
            // Two of 1..5 are even (2 and 4): "at most 2" holds and "at most 1" fails, so every
            // match is counted.
            Assert.False(items.AtMost(1, i => i % 2 == 0));
        }
    }
}
