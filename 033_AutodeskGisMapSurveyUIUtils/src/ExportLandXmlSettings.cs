/*
 * Holds the settings for a LandXML export and shows them in a property grid, with each value
 * wrapped in a SurveyProperty. Attributes on each property set its display order, localized
 * category and description, and the converter or editor used to edit it. The grid reads and writes
 * these wrappers through the getters and setters. Only the FileName setter changes its input,
 * forcing an .xml extension, and IsUnitsValid reports whether all three unit settings still hold
 * values.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Threading;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Gis.Map;
using Autodesk.Gis.Map.Settings;

using Autodesk.Gis.Map.Survey.Resources;
using Autodesk.Gis.Map.Survey.UI.Utils;


namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Property-grid code that asks for this type's descriptors goes through
    /// PropertySorterConverter rather than the default converter.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(Autodesk.Gis.Map.Survey.UI.Utils.PropertySorterConverter))]
    internal class ExportLandXmlSettings
    {
        private SurveyProperty filePath = new SurveyProperty();
        /// <summary>
        /// The first constructor argument is the null flag, so the version starts non-null at
        /// "1.2", the first entry offered in the Version list.
        /// </summary>
        private SurveyProperty version = new SurveyProperty(false, "1.2");
        private SurveyProperty name = new SurveyProperty();
        private SurveyProperty description = new SurveyProperty();
        private SurveyProperty timeStamp = new SurveyProperty();
        private SurveyProperty landXmlId = new SurveyProperty();
        private SurveyProperty readOnly = new SurveyProperty();
        private SurveyProperty language = new SurveyProperty();
        private SurveyProperty state = new SurveyProperty();

        /// <summary>
        /// The three unit fields start non-null, so IsUnitsValid is true until a caller assigns a
        /// null SurveyProperty to one of them.
        /// </summary>
        private SurveyProperty elevationUnit = new SurveyProperty(false, "meter");
        private SurveyProperty linearUnit = new SurveyProperty(false, "meter");
        private SurveyProperty angularUnit = new SurveyProperty(false, "radians");   
   
        public ExportLandXmlSettings()
        {
 
        }  

        #region properties

        [TitleValue("LandXmlExportTitle"),
        GlobalizedDescription("FileExpLandXmlDesc"),
        PropertyOrder(0),
        GlobalizedCategory("ExpFileLandXmlCat", 1)]
        [Editor(typeof(SaveFileDialogEditor), typeof(UITypeEditor))]
        [KeyValue("LandXML")]
        public SurveyProperty FileName
        {
            get
            {
                return filePath;
            }
            set
            {
                // A null property is stored as given, with no extension handling.
                if (!value.IsNull)
                {
                    string xmlFileName = value.Value.ToString();
                    // The extension check ignores case, so "survey.XML" is left alone here. A path
                    // ending in a backslash is also skipped.
                    if (!xmlFileName.EndsWith(@"\") && !xmlFileName.EndsWith(".xml", true, Thread.CurrentThread.CurrentCulture))
                    {
                        // This also edits the caller's SurveyProperty in place, since value is the
                        // same object that gets stored below.
                        xmlFileName += ".xml";
                        value.Value = xmlFileName;
                    }

                    // This runs even when nothing was appended and normalizes the extension's
                    // case. For example, "C:\data\survey.XML" becomes "C:\data\survey.xml", and
                    // "C:\data\survey" became "survey.xml" above and stays that way.
                    value.Value = Path.ChangeExtension(xmlFileName, ".xml");
                }
                // The caller's object is kept by reference rather than copied, so later changes to
                // it through that reference show up here.
                filePath = value;
            }
        }

        
        /// <summary>
        /// EnumStringConverter limits the choices to the comma-separated CollectionString list
        /// "1.2, 1.1, 1.0".
        /// </summary>
        [GlobalizedDescription("VerExpLandXmlDesc"),
        PropertyOrder(1),
        GlobalizedCategory("ExpFileLandXmlCat", 1),
        TypeConverter(typeof(EnumStringConverter)),
        CollectionString("1.2, 1.1, 1.0", false)]
        public SurveyProperty Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        [PropertyOrder(2),
        GlobalizedCategory("SurveyProjectCat", 2),
        GlobalizedDescription("SurveyProjectNameDesc"),
        TypeConverter(typeof(StringDataConverter)),
        ]
        public SurveyProperty Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        [GlobalizedDescription("SurveyProjectDescriptionDesc"),
        PropertyOrder(3),
        GlobalizedCategory("SurveyProjectCat", 2),
        TypeConverter(typeof(StringDataConverter)),
        ]
        public SurveyProperty Description
        {
            get
            {
                return description;
            }
            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// This property has no TypeConverter attribute. DateTimeEditor supplies its drop-down
        /// editor in the grid.
        /// </summary>
        [GlobalizedDescription("SurveyProjectTimeStampDesc"),
        PropertyOrder(4),
        GlobalizedCategory("SurveyProjectCat", 2),
        Editor(typeof(DateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SurveyProperty TimeStamp
        {
            get
            {
                return timeStamp;
            }
            set
            {
                this.timeStamp = value;
            }
        }

        /// <summary>
        /// IntDataConverter handles grid text conversion for this identifier.
        /// </summary>
        [GlobalizedDescription("SurveyProjectLandXmlIdDesc"),
        PropertyOrder(5),
        GlobalizedCategory("SurveyProjectCat", 2),
        TypeConverter(typeof(IntDataConverter)),
        ]
        public SurveyProperty LandXmlId
        {
            get
            {
                return landXmlId;
            }
            set
            {
                landXmlId = value;
            }
        }

        /// <summary>
        /// BooleanDataConverter handles grid text conversion for this flag.
        /// </summary>
        [GlobalizedDescription("SurveyProjectReadOnlyDesc"),
        PropertyOrder(6),
        GlobalizedCategory("SurveyProjectCat", 2),
        TypeConverter(typeof(BooleanDataConverter)),
        ]
        public SurveyProperty ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
            }
        }

        [GlobalizedDescription("SurveyProjectLanguageDesc"),
        PropertyOrder(7),
        GlobalizedCategory("SurveyProjectCat", 2),
        TypeConverter(typeof(StringDataConverter)),
        ]
        public SurveyProperty Language
        {
            get
            {
                return language;
            }
            set
            {
                language = value;
            }
        }

        /// <summary>
        /// Unlike the other list-backed properties, this CollectionString is given only the list,
        /// with no second argument.
        /// </summary>
        [GlobalizedDescription("SurveyProjectStateDesc"),
        PropertyOrder(8),
        GlobalizedCategory("SurveyProjectCat", 2),
        TypeConverter(typeof(EnumStringConverter)),
        CollectionString("abandoned, destroyed, existing, proposed")]
        public SurveyProperty State
        {
            get
            {
                return state;
            }
            set
            {
                this.state = value;
            }
        }

        /*/*******************************product category "Units"***/

        [PropertyOrder(9),
        GlobalizedDescription("SurveyUnitsElevationUnitDesc"),
        GlobalizedCategory("SurveyUnitsCat", 3),
        TypeConverter(typeof(EnumStringConverter)),
        CollectionString("meter, kilometer, feet, miles", false)]
        public SurveyProperty ElevationUnit
        {
            get
            {
                return elevationUnit;
            }
            set
            {
                elevationUnit = value;
            }
        }

        /// <summary>
        /// The list mixes imperial and metric units, and the default "meter" is one of its entries.
        /// </summary>
        [GlobalizedDescription("SurveyUnitsLinearUnitDesc"),
        PropertyOrder(10),
        GlobalizedCategory("SurveyUnitsCat", 3),
        TypeConverter(typeof(EnumStringConverter)),
        CollectionString("foot, USSurveyFoot, inch, mile, millimeter, centimeter, meter, kilometer", false)]
        public SurveyProperty LinearUnit
        {
            get
            {
                return linearUnit;
            }
            set
            {
                linearUnit = value;
            }
        }

        /// <summary>
        /// Quoted entries hold names with spaces, such as "decimal degrees", so each one stays a
        /// single choice in the comma-separated list.
        /// </summary>
        [PropertyOrder(2),
        GlobalizedCategory("SurveyUnitsCat", 3),
        GlobalizedDescription("SurveyUnitsAngularUnitDesc"),
        TypeConverter(typeof(EnumStringConverter)),
        CollectionString("radians, grads, \"decimal degrees\", \"decimal dd.mm.ss\"", false)]
        public SurveyProperty AngularUnit
        {
            get
            {
                return angularUnit;
            }
            set
            {
                angularUnit = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides this check from the property grid, so it is read only from code.
        /// </summary>
        [Browsable(false)]
        public bool IsUnitsValid
        {
            get
            {
                // If any one of elevation, linear or angular unit is null, the result is false.
                return (!elevationUnit.IsNull && !linearUnit.IsNull && !angularUnit.IsNull);
            }
        }
        #endregion
    }
}
