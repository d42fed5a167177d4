/*
 * Hands out unique activity ids and per-geometry-type sequence numbers for the designer. A lazily
 * created static instance first scans the current workflow. During the scan, TraverseItem raises
 * activityId and each geometry counter to the highest value found. Run then adds one to each, so
 * the first value handed out is one past the maximum. After that, NextActivityId and
 * NextGeometryNumber return the stored value and increment it. Reset drops the instance so the
 * next request rescans the workflow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Activities;
using System.Activities.Presentation.Model;
using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    internal class AutoNumberEngine : TraverseWorkflow
    {
        #region Static Interface

        /// <summary>
        /// Shared counter cache; it is null until the first request and again after Reset.
        /// </summary>
        private static AutoNumberEngine Instance;

        private int activityId;

        /// <summary>
        /// Keyed by the full type name of each geometry auto-numbering attribute. The seven keys
        /// are fixed in the constructor, so a type outside them makes the dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, int> GeometryNumbers;

        /// <summary>
        /// Get the next activity id in the current workbench
        /// </summary>
        public static int NextActivityId
        {
            get
            {
                if (null == Instance)
                {
                    Instance = new AutoNumberEngine();
                    // The workflow is scanned only once per instance. Numbers typed into the
                    // workflow by hand after that are not seen until Reset is called.
                    Instance.Run();
                }
                return Instance.GetActivityId();
            }
        }

        /// <summary>
        /// Get next geometry number according to geometry type
        /// </summary>
        /// <param name="type">The type of geometry</param>
        /// <returns>number </returns>
        public static int NextGeometryNumber(Type type)
        {
            if (null == Instance)
            {
                Instance = new AutoNumberEngine();
                Instance.Run();
            }
            return Instance.GetGeometryNumber(type);
        }

        /// <summary>
        /// reset variables as newly
        /// </summary>
        public static void Reset()
        {
            Instance = null;
        }

        private AutoNumberEngine()
        {
            activityId = 0;
            GeometryNumbers = new Dictionary<string, int>();
            GeometryNumbers.Add(typeof(PointAutoNumberingAttribute).ToString(), 0);
            GeometryNumbers.Add(typeof(AuxPointAutoNumberingAttribute).ToString(), 0);
            GeometryNumbers.Add(typeof(LinkAutoNumberingAttribute).ToString(), 0);
            GeometryNumbers.Add(typeof(AuxLinkAutoNumberingAttribute).ToString(), 0);
            GeometryNumbers.Add(typeof(ShapeAutoNumberingAttribute).ToString(), 0);
            GeometryNumbers.Add(typeof(OffsetAutoNumberingAttribute).ToString(), 0);
            GeometryNumbers.Add(typeof(LoopAutoNumberingAttribute).ToString(), 0);
        }

        /// <summary>
        /// Run  to get max activity ID and Geometry Number in current workbench
        /// </summary>
        private void Run()
        {
            this.Traverse();
            // Example: a highest activity id of 12 and a highest point of P7 leave activityId at
            // 12 and the point counter at 7. After these increments, the first NextActivityId
            // returns 13 and the first point name is P8. An empty workflow starts every counter at
            // 1.
            activityId++;
            GeometryNumbers[typeof(PointAutoNumberingAttribute).ToString()]++;
            GeometryNumbers[typeof(AuxPointAutoNumberingAttribute).ToString()]++;
            GeometryNumbers[typeof(LinkAutoNumberingAttribute).ToString()]++;
            GeometryNumbers[typeof(AuxLinkAutoNumberingAttribute).ToString()]++;
            GeometryNumbers[typeof(ShapeAutoNumberingAttribute).ToString()]++;
            GeometryNumbers[typeof(OffsetAutoNumberingAttribute).ToString()]++;
            GeometryNumbers[typeof(LoopAutoNumberingAttribute).ToString()]++;
        }

        private int GetActivityId()
        {
            // Post-increment returns the current value and leaves the next one ready, so
            // consecutive calls give 13, 14 and so on.
            return activityId++;
        }

        private int GetGeometryNumber(Type type)
        {
            // The key is the attribute's own type name, so AuxLinkAutoNumberingAttribute keeps a
            // separate count from its base LinkAutoNumberingAttribute.
            return GeometryNumbers[type.ToString()]++;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// 1. to get max activity ID in the workbench
        /// 2. to get geometry number for geometry activity according to _GeometryCommonID defined on geometry property
        /// </summary>
        /// <param name="modelItem">Activity item</param>
        protected override void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            int newId = ActivityHelpers.GetActivityId(modelItem);
            // Ids of zero or below are ignored; only a larger id replaces the running maximum.
            if (newId > 0 && activityId < newId)
            {
                activityId = newId;
            }
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(modelItem.GetCurrentValue());
            foreach (PropertyDescriptor property in properties)
            {
                GeometryAutoNumberingAttribute geoAutoNumberObj = property.Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
                if (null != geoAutoNumberObj) // is a geometry type property
                {
                    bool bCheck = true;
                    // When the attribute names a check property, the geometry name counts only
                    // while that boolean property is true.
                    if (!string.IsNullOrEmpty(geoAutoNumberObj.CheckPropertyName))
                    {
                        bCheck = ActivityHelpers.GetBooleanPropertyValue(modelItem, geoAutoNumberObj.CheckPropertyName);
                    }
                    if (bCheck)
                    {
                        string value = ActivityHelpers.GetStringPropertyValue(modelItem, property.Name);
                        if (!string.IsNullOrEmpty(value))
                        {
                            // Only names that fit the attribute's own pattern count, so a
                            // free-text name is skipped. The number is then taken from the name
                            // with the engine's digit pattern.
                            if (Regex.Match(value, geoAutoNumberObj.IDPattern).Success) // is geometry point name pattern
                            {
                                int number = int.Parse(Regex.Match(value, Autodesk.SubassemblyComposer.WorkflowEngine.GeometryNamePatterns.DigitalPattern).Value);
                                // The key is the runtime attribute type, which matches what
                                // GetNextGeometryName passes to NextGeometryNumber.
                                string key = geoAutoNumberObj.GetType().ToString();
                                if (GeometryNumbers[key] < number)
                                {
                                    GeometryNumbers[key] = number;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
