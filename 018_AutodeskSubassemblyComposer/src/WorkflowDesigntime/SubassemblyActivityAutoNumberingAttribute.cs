/*
 * Numbers geometry-producing activities when the designer places them and renumbers them on paste.
 * For a new activity it assigns the id, error center, run mode and Geometry binding, then gives
 * every eligible property marked with GeometryAutoNumberingAttribute a fresh name and joins those
 * names into the display name. On paste the id is corrected first; only when it changed are the
 * names renewed, the old-to-new pairs replaced in the expressions of the surrounding composite,
 * and the display name rewritten part by part. Subclasses decide when an activity counts as new
 * and what to set beyond the display name.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System;
using System.Activities.Presentation.Model;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Base User defined attriute for automatic numbering of subassembly activities.
    /// Automatic values are set for: Activity ID, Name of geometry and Display Name (if possible)
    /// </summary>
    abstract class SubassemblyActivityAutoNumberingAttribute : CustomActivityAutoNumberingAttribute
    {
        /// <summary>
        /// Joins generated names in the display name, and splits it again when a pasted activity is
        /// renamed.
        /// </summary>
        public static char DisplayNameSeparator = '&';

        /// <summary>
        /// Receives the joined geometry names for use as the display name.
        /// </summary>
        protected abstract void SubSetActivityProperties(ModelItem modelItem, string displayName);

        public override void SetActivityProperties(ModelItem modelItem)
        {
            // An activity already numbered is left fully unchanged, so re-running this keeps its
            // id and names.
            if (IsNewActivity(modelItem))
            {
                base.SetActivityProperties(modelItem);
                SetSubassembly(modelItem);

                var geometryName = SetGeometryNameProperties(modelItem);
                SubSetActivityProperties(modelItem, geometryName);
            }
        }

        /// <summary>
        /// Defaults to new; subclasses return false once their number property is set.
        /// </summary>
        protected virtual bool IsNewActivity(ModelItem modelItem)
        {
            return true;
        }

        /// <summary>
        /// Sets the name of geometry properties and returns the new display name for the activity
        /// </summary>
        private string SetGeometryNameProperties(ModelItem modelItem)
        {
            // Stays empty when no property is eligible, giving an empty display name.
            var displayName = string.Empty;
            //Find all geometry name properties and set the next number names
            var allProperties = TypeDescriptor.GetProperties(modelItem.GetCurrentValue());
            foreach (PropertyDescriptor property in allProperties)
            {
                // Only properties carrying GeometryAutoNumberingAttribute get generated names;
                // others are skipped.
                var attribute = property.Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
                if (attribute != null)
                {
                    var shouldSet = true;
                    // When the attribute names a boolean property, the name is generated only
                    // while that property is true.
                    if (!string.IsNullOrEmpty(attribute.CheckPropertyName))
                    {
                        shouldSet = modelItem.GetBooleanPropertyValue(attribute.CheckPropertyName);
                    }

                    if (shouldSet)
                    {
                        var currentValue = modelItem.Properties[property.Name];
                        // Each eligible property takes the next name for the attribute's runtime
                        // type, so numbering advances once per property.
                        var nextNameValue = attribute.GetNextGeometryName(attribute.GetType());
                        currentValue.SetValue(new System.Activities.InArgument<string>() { Expression = nextNameValue });

                        // Names are joined in property order: generated names A then B give the
                        // display name "A&B".
                        if (string.IsNullOrEmpty(displayName))
                        {
                            displayName = nextNameValue;
                        }
                        else
                        {
                            displayName += DisplayNameSeparator;
                            displayName += nextNameValue;
                        }
                    }
                }
            }

            return displayName;
        }

        /// <summary>
        /// Corrects the geometry name properties and display name for pasted activity.
        /// </summary>
        public override void CorrectActivityProperties(ModelItem modelItem, ModelItem compositeModelItem)
        {
            // Renaming only follows a corrected id, so an activity that was not pasted keeps its
            // names.
            if (CorrectActivityId(modelItem))
            {
                CorrectNameAndDisplayName(modelItem, compositeModelItem);
            }
        }

        /// <summary>
        /// Gives each named geometry property a new name, records the old and new pair, and
        /// rewrites references and the display name from these pairs.
        /// </summary>
        private void CorrectNameAndDisplayName(ModelItem modelItem, ModelItem compositeModelItem)
        {
            var collection = new Collection<Tuple<string, string>>();

            //Find all geometry name properties and set the next number names
            var allProperties = TypeDescriptor.GetProperties(modelItem.GetCurrentValue());

            foreach (PropertyDescriptor property in allProperties)
            {
                var attribute = property.Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
                if (attribute != null)
                {
                    var shouldSet = true;
                    if (!string.IsNullOrEmpty(attribute.CheckPropertyName))
                    {
                        shouldSet = modelItem.GetBooleanPropertyValue(attribute.CheckPropertyName);
                    }

                    if (shouldSet)
                    {
                        // An empty name is not renamed, so it adds no pair and causes no
                        // replacement.
                        var geometryName = modelItem.GetStringPropertyValue(property.Name);
                        if (!string.IsNullOrEmpty(geometryName))
                        {
                            var currentValue = modelItem.Properties[property.Name];
                            var nextNameValue = attribute.GetNextGeometryName(attribute.GetType());
                            currentValue.SetValue(new System.Activities.InArgument<string>() { Expression = nextNameValue });
                            collection.Add(Tuple.Create(geometryName, nextNameValue));
                        }
                    }
                }
            }

            //Replace referencing geometry name Expressions, like PropertyValue23.X
            foreach (var aItem in collection)
            {
                // Runs after all renaming so that every old name in the composite's expressions is
                // replaced with its new one.
                CorrectGeometryNameReferencesHelper.Execute(aItem.Item1, aItem.Item2, compositeModelItem);
            }

            //Update display name
            var displayName = modelItem.GetStringPropertyValue("DisplayName");
            // A missing display name is left as null.
            if (displayName != null)
            {
                var newDisplayName = string.Empty;
                // Example: "P3&P4" with pairs P3 to P9 and P4 to P10 yields "P9&P10"; a part
                // starting with no old name is kept as it is.
                var singleNameArray = displayName.Split(DisplayNameSeparator);
                foreach (var singleName in singleNameArray)
                {
                    var computedNewDisplayname = singleName;
                    foreach (var aItem in collection)
                    {
                        // The first pair whose old name starts the part wins, and every occurrence
                        // of it in that part is replaced.
                        if (singleName.StartsWith(aItem.Item1))
                        {
                            computedNewDisplayname = singleName.Replace(aItem.Item1, aItem.Item2);
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(newDisplayName))
                    {
                        newDisplayName += DisplayNameSeparator;
                        newDisplayName += computedNewDisplayname;
                    }
                    else
                    {
                        newDisplayName = computedNewDisplayname;
                    }
                }

                // Written through the property so the designer sees the new display name.
                modelItem.Properties["DisplayName"].SetValue(newDisplayName);
            }
        }
    }
}
