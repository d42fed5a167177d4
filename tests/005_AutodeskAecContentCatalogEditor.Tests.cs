/*
 * Tests the catalog editor's non-WPF layer against throwaway SQLite catalogs. Each test builds a
 * catalog through CaMgdCatalog, loads it through the catalog service, wraps it in a
 * CatalogMediator and edits parts through PartViewModel. Property values go in and come out as
 * strings, so tests that type decimals first set the invariant culture. A save runs in a fixed
 * order: start a change, insert, commit, release. Reading back goes through a fresh mediator on
 * the same file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Autodesk.Aec.Content.XmlUtility;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Xunit;

namespace Tests
{
    // The editor's windows and its document view model (CatalogViewModel) hold WPF types, which do
    // not load under Mono; these tests go through the catalog mediator and the part view models the
    // document view model builds on, and save the way its Save does.
    public class CatalogEditorTests
    {
        /// <summary>
        /// Builds a new catalog file with a random name in the temp folder and returns its path.
        /// The using block disposes the catalog before the file is loaded again. Valve parts get
        /// two required string columns and a real OD; OD's default of 1.0 is what an untouched or
        /// rolled-back part shows as "1". Connection points in WATER, defined with an empty part
        /// type, get a length-typed PositionX.
        /// </summary>
        static string NewCatalog()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sqlite");
            using (var c = new CaMgdCatalog(path, false))
            {
                c.SetInfo("UnitSystem", "Metric");
                c.AddTerm("WATER", null, "Water");
                c.AddTerm("WATER", "Valve", "Valve");
                c.AddAttributeDefinition("Part", "WATER", "Valve", new CaMgdPartAttributeDefinition { ColumnName = CaMgdSchemaConstants.PId, AttributeType = CaMgdContentAttributeType.String, IsRequired = true });
                c.AddAttributeDefinition("Part", "WATER", "Valve", new CaMgdPartAttributeDefinition { ColumnName = CaMgdSchemaConstants.PartFamilyName, AttributeType = CaMgdContentAttributeType.String, IsRequired = true });
                c.AddAttributeDefinition("Part", "WATER", "Valve", new CaMgdPartAttributeDefinition { ColumnName = "OD", AttributeType = CaMgdContentAttributeType.Real, DefaultValue = new CaMgdContentValue(1.0) });
                c.AddAttributeDefinition("ConnectionPoint", "WATER", "", new CaMgdPartAttributeDefinition { ColumnName = CaMgdSchemaConstants.PositionX, AttributeType = CaMgdContentAttributeType.Real, UnitType = CaMgdMeasuringUnitType.kCaMgdLength });
            }
            return path;
        }

        [Fact]
        public void PartAddedToCatalogIsSavedAndReadBack()
        {
            // The values below are typed with a decimal point; a culture with a decimal comma
            // would parse or format "12.5" differently.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var path = NewCatalog();
            var catalog = CaMgdCatalogService.Instance.LoadCatalog(path, false);
            var mediator = new CatalogMediator(catalog);

            // The part is created with two connection points and marked Insert, the status of a
            // part not yet in the catalog.
            var part = new PartViewModel(mediator.CreateNewPart("WATER", "Valve", 2), mediator) { Status = EditStatus.Insert };
            part.Properties[CaMgdSchemaConstants.PId] = "P-1";
            part.Properties[CaMgdSchemaConstants.PartFamilyName] = "Gate";
            part.Properties["OD"] = "12.5";
            part.ConnectionPoints[1].Properties[CaMgdSchemaConstants.PositionX] = "-3";

            // The change is opened and committed under the same name. The catalog is released
            // before the same path is loaded again.
            catalog.StartNewChange("transaction");
            CaMgdPart data = part.Part;
            // InsertPart takes the part by ref, plus a folder path. Its true result is the first
            // check that the save went through.
            Assert.True(catalog.InsertPart(ref data, Path.GetTempPath()));
            catalog.CommitChanges("transaction");
            CaMgdCatalogService.Instance.ReleaseCatalog(catalog);

            var reopened = new CatalogMediator(CaMgdCatalogService.Instance.LoadCatalog(path, false));
            // Finding the part by its family name "Gate" shows that the family column was stored.
            // Index 0 takes the first match.
            var saved = new PartViewModel(reopened.GetPartsByPartFamilyName("WATER", "Valve", "Gate").Parts[0], reopened);
            Assert.Equal("P-1", saved.PID);
            Assert.Equal("12.5", saved.Properties["OD"]);
            // Both connection points come back, and the negative coordinate keeps its sign and its
            // text.
            Assert.Equal(2, saved.ConnectionPoints.Count);
            Assert.Equal("-3", saved.ConnectionPoints[1].Properties[CaMgdSchemaConstants.PositionX]);
        }

        [Fact]
        public void InvalidValueIsRolledBackAndRaisesNoChange()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var mediator = new CatalogMediator(CaMgdCatalogService.Instance.LoadCatalog(NewCatalog(), false));
            // With IsShowValidateDialog off, the test expects a refused value to be rolled back
            // quietly.
            var part = new PartViewModel(mediator.CreateNewPart("WATER", "Valve", 1), mediator) { IsShowValidateDialog = false };
            int changes = 0;
            part.PropertyDataChangedEvent += (s, e) => changes++;

            // A negative OD and text that is no number are both refused. The property goes back to
            // its default, shown as "1", and the change event stays silent.
            part.Properties["OD"] = "-2";
            Assert.Equal("1", part.Properties["OD"]);
            part.Properties["OD"] = "abc";
            Assert.Equal("1", part.Properties["OD"]);
            Assert.Equal(0, changes);

            // A negative PositionX is kept as typed and raises the event once, which brings the
            // count to 1.
            part.ConnectionPoints[0].Properties[CaMgdSchemaConstants.PositionX] = "-2";
            Assert.Equal("-2", part.ConnectionPoints[0].Properties[CaMgdSchemaConstants.PositionX]);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void AngleLimitsSpanOneFullTurnInRadiansAndRevolutions()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var path = NewCatalog();
            using (var c = new CaMgdCatalog(path, false))
            {
                c.AddAttributeDefinition("Part", "WATER", "Valve", new CaMgdPartAttributeDefinition { ColumnName = "RotRad", AttributeType = CaMgdContentAttributeType.Real, UnitType = CaMgdMeasuringUnitType.kCaMgdAngle, Unit = (int)CaMgdMeasuringUnit.kCaMgdAngleRad, DefaultValue = new CaMgdContentValue(0.0) });
                c.AddAttributeDefinition("Part", "WATER", "Valve", new CaMgdPartAttributeDefinition { ColumnName = "RotRev", AttributeType = CaMgdContentAttributeType.Real, UnitType = CaMgdMeasuringUnitType.kCaMgdAngle, Unit = (int)CaMgdMeasuringUnit.kCaMgdAngleRev, DefaultValue = new CaMgdContentValue(0.0) });
            }
            var mediator = new CatalogMediator(CaMgdCatalogService.Instance.LoadCatalog(path, false));
            var part = new PartViewModel(mediator.CreateNewPart("WATER", "Valve", 1), mediator) { IsShowValidateDialog = false };

            // 4.5 rad is less than one turn (2π ≈ 6.283), so it stands. 2 rev is more than one
            // turn (1 rev), so it is refused and the property keeps its default of 0.
            part.Properties["RotRad"] = "4.5";
            Assert.Equal("4.5", part.Properties["RotRad"]);
            part.Properties["RotRev"] = "2";
            Assert.Equal("0", part.Properties["RotRev"]);
        }

        [Fact]
        public void ValueWithoutColumnCanBeSetAgain()
        {
            // Description has no column in the connection-point definition. The second assignment
            // must still replace the first.
            var mediator = new CatalogMediator(CaMgdCatalogService.Instance.LoadCatalog(NewCatalog(), false));
            var part = new PartViewModel(mediator.CreateNewPart("WATER", "Valve", 1), mediator);

            part.ConnectionPoints[0].Properties["Description"] = "Inlet";
            part.ConnectionPoints[0].Properties["Description"] = "Outlet";
            Assert.Equal("Outlet", part.ConnectionPoints[0].Properties["Description"]);
        }

        [Fact]
        public void NewCatalogFromShippedTemplateUsesShippedConfigs()
        {
            // Works on a copy of the shipped metric template, so the template file itself is not
            // opened for editing.
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sqlite");
            File.Copy(EditorHelper.TemplateMetricCatalog, path);
            var mediator = new CatalogMediator(CaMgdCatalogService.Instance.LoadCatalog(path, false));
            Assert.Equal(CaMgdUnitSystem.Metric, mediator.UnitSystem);
            // The template's WATER Pipe has two standard ports, and GetPartTypes with true lists
            // only Valve for WATER.
            Assert.Equal(2, mediator.GetStardardPortCount("WATER", "Pipe"));
            Assert.Equal(new[] { "Valve" }, mediator.GetPartTypes("WATER", true));

            var display = new CatalogAttributeDisplayConfigViewModel(
                XmlUtility<CatalogAttributeDisplayConfig>.Deserialize(EditorHelper.CatalogAttributeDisplayConfigFilePath));
            var pipe = display.GetIndustryViewModel("WATER").GetPartTypeViewModel("Pipe");
            // The shipped display config must name the same Pipe columns, in the same order, as
            // the catalog's row definition. It must also hide PId.
            Assert.Equal(mediator.GetPartRowDefinition("WATER", "Pipe").Columns.Select(c => c.Name), pipe.Attributes.Select(a => a.Name));
            Assert.False(pipe.GetAttributeViewModel(CaMgdSchemaConstants.PId).IsVisible);
            Assert.Equal(mediator.GetConnectionPointRowDefinition("WATER").Columns.Select(c => c.Name),
                display.GetIndustryViewModel("WATER").ConnectionPoint.Attributes.Select(a => a.Name));
        }
    }
}
