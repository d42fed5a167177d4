/*
 * Defines small holder objects for combo boxes and a tree view. The two combo box items keep a
 * name and supply their display text through ToString. The tree element pairs an arbitrary object
 * with its survey object type and a points flag.
 */
using System;
using Autodesk.Gis.Map.Survey.Resources;
using Autodesk.Gis.Map.Shared.AsciiImport;
using Autodesk.Gis.Map.Settings;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;
using System.Windows.Forms;


namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// This item keeps the coordinate system name together with where it came from, and the source
    /// decides the display text.
    /// </summary>
    internal class CoordinateSystemComboboxItem
    {
        private string name;
        private CoordinateSystemType type;

        public CoordinateSystemComboboxItem(string name, CoordinateSystemType type)
        {
            this.name = name;
            this.type = type;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public override string ToString()
        {
            // The name is placed into a localized template chosen by the source type. Any type not
            // listed here displays as an empty string.
            switch (type)
            {
                case CoordinateSystemType.DWG:
                    return String.Format(LocalizedStrings.GetString("txtCSDwg"), name);
                case CoordinateSystemType.LastUsed:
                    return String.Format(LocalizedStrings.GetString("txtCSLastUsed"), name);
                case CoordinateSystemType.DataStore:
                    return String.Format(LocalizedStrings.GetString("txtCSDataStore"), name);
                default:
                    return "";
            }
        }
    }

    /// <summary>
    /// The display text is the layer name, while Name returns the fsdName passed to the
    /// constructor.
    /// </summary>
    internal class SurveyDataStoreComboboxItem
    {
        private string fsdName;
        private string layerName;

        public SurveyDataStoreComboboxItem(string fsdName, string layerName)
        {
            this.fsdName = fsdName;
            this.layerName = layerName;
        }

        public string Name
        {
            get { return fsdName; }
            set { fsdName = value; }
        }

        public string LayerName
        {
            get { return layerName; }
            set { layerName = value; }
        }

        public override string ToString()
        {
            return layerName;
        }
    }

    /// <summary>
    /// A tree node payload, with the wrapped object left untyped so each node can carry a different
    /// survey object.
    /// </summary>
    internal class SurveyTreeElement
    {
        private bool isPointsElement = false;
        private Object baseObject;
        private SurveyObjectType type;

        /// <summary>
        /// With this constructor isPointsElement keeps its default of false.
        /// </summary>
        public SurveyTreeElement(Object baseObject, SurveyObjectType type)
        {
            this.baseObject = baseObject;
            this.type = type;
        }

        public SurveyTreeElement(Object baseObject, SurveyObjectType type, bool isPointsElement)
        {
            this.baseObject = baseObject;
            this.type = type;
            this.isPointsElement = isPointsElement;
        }

        public bool IsPointsElement
        {
            get { return isPointsElement; }
            set { isPointsElement = value; }
        }

        public Object BaseObject
        {
            get { return baseObject; }
            set { baseObject = value; }
        }

        public SurveyObjectType Type
        {
            get { return type; }
            set { type = value; }
        }
    }
}
