/*
 * Tests for the package files the subassembly editor reads and writes. The first test builds each
 * part by hand in a working folder with the same guid as file name: XAML, catalog with one Depth
 * parameter, older-version configuration, enumeration data and code data. It bundles them with
 * CreatePktFile, opens the bundle, rewrites the parts into a new folder and bundles again. After
 * reopening it checks each value and round-trips the code list through CSV. The second test calls
 * the document's private configuration writer on an instance made without its constructor.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Autodesk.SubassemblyComposer.FileAccess;
using Autodesk.SubassemblyComposer.WorkflowEditor;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.WorkflowEngine.Code;
using Xunit;
using Version = Autodesk.SubassemblyComposer.WorkflowEngine.Version;

namespace Tests
{
    // The editor's document (SubassemblyDocument) hosts the workflow designer, which does not run
    // here; these follow the package calls its open and save make, in its order.
    public class SubassemblyDocumentTests
    {
        // A package written by hand by an older version, with an enumeration group and codes:
        // opened (and so upgraded), saved the way the document saves, reopened.
        [Fact]
        public void PackageOpenedUpgradedSavedAndReopenedKeepsEnumerationsAndCodes()
        {
            var folder = PktFileAccess.GenerateWorkingFolder("Doc");
            var guid = PktFileAccess.GenerateGuid();
            var pkt = new PktStructure { Guid = guid, WorkingFolder = folder };
            pkt.XamlFile = Path.Combine(folder, guid + ".xaml");
            // The XAML declares one Double input, Depth, matching the catalog parameter built
            // below.
            File.WriteAllText(pkt.XamlFile,
                "<Activity x:Class=\"Ditch\" xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/activities\" " +
                "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"><x:Members>" +
                "<x:Property Name=\"Depth\" Type=\"InArgument(x:Double)\" /></x:Members></Activity>");
            pkt.AtcFile = Path.Combine(folder, guid + ".atc");
            var parameters = new ParamCollection("Ditch");
            parameters.Add(new ParamItem("Depth", typeof(double), "", "Double", "Depth", "Ditch depth", "0.6"));
            // The catalog gets the bare XAML file name, not its full path, and version "1.0".
            AtcFileAccess.CreateAtcFile(pkt.AtcFile, "Ditches", "", null, "Ditch", "", "1.0", null, null, parameters, Path.GetFileName(pkt.XamlFile));
            pkt.CfgFile = Path.Combine(folder, guid + ".cfg");
            var cfg = new Configuration();
            // The older version stamp here contrasts with the LatestVersion stamp checked after
            // the save.
            cfg.CreatedWith.Version = Version.ForKayJay.ToString();
            CfgFileAccess.SaveConfiguration(pkt.CfgFile, cfg);
            pkt.EnumDataFile = Path.Combine(folder, guid + ".emd");
            var lining = new EnumGroup("Lining");
            // The keys are set explicitly, and the reopen checks them as "Grass=0" and
            // "Concrete=1".
            lining.Items.Add(new EnumItem("Grass") { Key = 0 });
            lining.Items.Add(new EnumItem("Concrete") { Key = 1 });
            var enums = new EnumTypeData();
            enums.Groups.Add(lining);
            EnumDataFileAccess.Save(pkt.EnumDataFile, new EnumData { EnumDatas = enums });
            pkt.CodeDataFile = Path.Combine(folder, guid + ".cdmd");
            // Link is never set here, yet the reopen expects it to be true.
            var codes = new ObservableCollection<CodeItem> { new CodeItem("Ditch_Bottom") { Point = false, Shape = false, Category = "Drainage" } };
            CodeDataFileAccess.Save(pkt.CodeDataFile, new CodeData { CodeItems = codes });
            var pktFile = Path.Combine(folder, "Ditch.pkt");
            PktFileAccess.CreatePktFile(pkt, pktFile);

            // Open: what the document reads.
            var opened = PktFileAccess.OpenPkt(pktFile);
            // Enumerations and codes are loaded into memory from the opened paths so they can be
            // written into the save folder.
            var openedEnums = EnumDataFileAccess.Load(opened.EnumDataFile).EnumDatas;
            var openedCodes = CodeDataFileAccess.Load(opened.CodeDataFile).CodeItems;
            // No preview file was set on the package, so the opened structure has none.
            Assert.Null(opened.PreviewDataFile);

            // Save: every part written anew into a fresh folder, the configuration at the latest version.
            var saveFolder = Path.Combine(PktFileAccess.WorkingFolder, "Ditch." + PktFileAccess.GenerateGuid());
            Directory.CreateDirectory(saveFolder);
            // The save folder gets a fresh guid, but each part keeps the original guid as its file
            // name.
            var saved = new PktStructure { XamlFile = Path.Combine(saveFolder, guid + ".xaml"), AtcFile = Path.Combine(saveFolder, guid + ".atc"),
                CfgFile = Path.Combine(saveFolder, guid + ".cfg"), EnumDataFile = Path.Combine(saveFolder, guid + ".emd"), CodeDataFile = Path.Combine(saveFolder, guid + ".cdmd") };
            // XAML and catalog are copied unchanged. The other parts are serialized anew.
            File.Copy(opened.XamlFile, saved.XamlFile);
            File.Copy(opened.AtcFile, saved.AtcFile);
            var latest = new Configuration();
            latest.CreatedWith.Version = Version.LatestVersion.ToString();
            CfgFileAccess.SaveConfiguration(saved.CfgFile, latest);
            EnumDataFileAccess.Save(saved.EnumDataFile, new EnumData { EnumDatas = openedEnums });
            CodeDataFileAccess.Save(saved.CodeDataFile, new CodeData { CodeItems = openedCodes });
            var savedFile = Path.Combine(folder, "Ditch saved.pkt");
            // The saved package goes into the original folder under another name, so both bundles
            // exist side by side.
            PktFileAccess.CreatePktFile(saved, savedFile);

            var reopened = PktFileAccess.OpenPkt(savedFile);
            Assert.Equal(Version.LatestVersion, VersionManager.Parse(CfgFileAccess.LoadConfiguration(reopened.CfgFile).CreatedWith.Version));
            // The group is stored as "Lining" but looked up as "lining", so the lookup must ignore
            // case.
            var group = EnumDataFileAccess.Load(reopened.EnumDataFile).EnumDatas.FindEnumGroup("lining");
            Assert.Equal(new[] { "Grass=0", "Concrete=1" }, group.Items.Select(i => i.Name + "=" + i.Key).ToArray());
            var code = CodeDataFileAccess.Load(reopened.CodeDataFile).CodeItems.Single();
            Assert.Equal(new object[] { "Ditch_Bottom", false, true, false, "Drainage" }, new object[] { code.Name, code.Point, code.Link, code.Shape, code.Category });
            var tool = SerializerManager.DeserializeFromXml<CategoryItem>(reopened.AtcFile).Tools.ToolCollection.Single();
            // The catalog's single tool still carries Depth with its default 0.6 after the copy.
            Assert.Equal("Depth=0.6", tool.Data.AeccDbSubassembly.Params.Items.Select(p => p.Name + "=" + p.Value).Single());

            // The code list exported as the code window does, read back as the import dialog reads it.
            var csv = Path.Combine(folder, "codes.csv");
            new CsvCodeWriter { Filename = csv }.Write(CodeDataFileAccess.Load(reopened.CodeDataFile).CodeItems);
            // The reader splits on the given delimiter, which matches the comma the writer uses.
            var reader = new CsvCodeReader { Filename = csv, Delimiter = ',' };
            var row = reader.ReadAll().Single();
            Assert.Equal("Ditch_Bottom", row[0]);
            // Only the name column is pinned; the category only has to appear somewhere in the
            // row.
            Assert.Contains("Drainage", row);
        }

        // A package saved with the configuration the document's save writes: reopened as the
        // document's settings read it, its configuration lets the subassembly version be read.
        [Fact]
        public void SavedPackageReopensWithItsSubassemblyVersion()
        {
            var folder = PktFileAccess.GenerateWorkingFolder("Ditch");
            var guid = PktFileAccess.GenerateGuid();
            var pkt = new PktStructure { XamlFile = Path.Combine(folder, guid + ".xaml"), AtcFile = Path.Combine(folder, guid + ".atc") };
            File.WriteAllText(pkt.XamlFile, "<Activity x:Class=\"Ditch\" xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/activities\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" />");
            // Catalog version "2.3" is the value asserted after reopening.
            AtcFileAccess.CreateAtcFile(pkt.AtcFile, "Ditches", "", null, "Ditch", "", "2.3", null, null, new ParamCollection("Ditch"), guid + ".xaml");
            // GetUninitializedObject skips every constructor, so every field starts at its
            // default. Only _guid is set before the private CreateCfgFile runs with the folder,
            // and the path it returns becomes the package's configuration file.
            var document = (SubassemblyDocument)FormatterServices.GetUninitializedObject(typeof(SubassemblyDocument));
            typeof(SubassemblyDocument).GetField("_guid", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(document, guid);
            pkt.CfgFile = (string)typeof(SubassemblyDocument).GetMethod("CreateCfgFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(document, new object[] { folder });
            var pktFile = Path.Combine(folder, "Ditch.pkt");
            PktFileAccess.CreatePktFile(pkt, pktFile);

            // Reopened: PacketSettings.LoadFromPkt reads the catalog entry's version only when the
            // configuration's version number allows it, else the version is "0.0".
            var reopened = PktFileAccess.OpenPkt(pktFile);
            // The number read from the written configuration must pass this check, or the version
            // read would fall back.
            Assert.True(SubassemblyVersion.IsAvailableInSACVersion(CfgFileAccess.LoadConfiguration(reopened.CfgFile).CreatedWith.VersionNumber));
            // With that check passing, the catalog version "2.3" comes back intact.
            Assert.Equal("2.3", SerializerManager.DeserializeFromXml<CategoryItem>(reopened.AtcFile).Tools.ToolCollection[0].Data.AeccDbSubassembly.Version);
        }
    }
}
