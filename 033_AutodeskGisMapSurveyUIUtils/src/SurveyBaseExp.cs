using System;
using Autodesk;
using Autodesk.Gis.Map;
using Autodesk.Gis.Map.Settings;
using System.Reflection;
using Autodesk.AutoCAD.EditorInput;
using System.Collections;


namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Property-grid wrapper over a survey API descriptor. Attribute values are read by reflection
    /// on first access, cached, edited in the cache and written back by Save.
    /// </summary>
    public abstract class SurveyBaseExp : ISurveyBase
    {

        /// <summary>
        /// Gets the survey object. Derived classes must override it. 
        /// It should return the corresponding descriptor object of Survey API (like Figure, Point, etc).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public abstract object SurveyObject { get; }

        /// <summary>
        /// Cached DataStore/LandXML attributes
        /// </summary>
        System.Collections.Hashtable values = new Hashtable();

        /// <summary>
        /// Cached Custom attributes.
        /// </summary>
        System.Collections.Hashtable customValues = new Hashtable();

        public SurveyBaseExp()
        { }

        /// <summary>
        /// Gets the SurveyProperty object by using its name.
        /// </summary>
        /// <param name="name">Identifies the SurveyProperty name</param>
        /// <returns>The SurveyProperty object</returns>
        public SurveyProperty this[String name]
        {
            get
            {
                // The cache is keyed by property name, so each attribute is read from the
                // descriptor at most once until ClearCachedAttributes.
                SurveyProperty svProp = values[name] as SurveyProperty;
                if (svProp == null)
                {
                    // The descriptor must expose IsNull(string) returning bool. It is asked first
                    // so that a null attribute is never read through its getter.
                    Type t = SurveyObject.GetType();
                    //First check if the property is null:
                    if ((bool)t.InvokeMember("IsNull",
                                     BindingFlags.InvokeMethod,
                                     null,
                                     SurveyObject,
                                     new Object[] { name }))
                        svProp = new SurveyProperty(true, null);
                    else
                    {
                        Object obj = t.InvokeMember(name,
                              BindingFlags.GetProperty,
                              null,
                              SurveyObject,
                              null);

                        //Cache the value
                        svProp = new SurveyProperty(false, obj);
                    }

                    // A freshly loaded value matches the descriptor, so it starts clean. Only
                    // later edits should make Save write it back.
                    svProp.IsDirty = false;
                    // Add throws on a duplicate key, but this point is reached only after the
                    // lookup above missed.
                    values.Add(name, svProp);
                }

                return svProp;
            }
            set
            {
                // Reading through the indexer first loads and caches the property if it was not
                // cached yet.
                SurveyProperty svProp = this[name];

                if (value == null)
                    svProp.Value = value;
                else
                    values[name] = value;
            }
        }

        /// <summary>
        /// Gets the custom value.
        /// </summary>
        /// <param name="retAsType">The type of information expected to be returned.</param>
        /// <param name="name">Identifies the name of the SurveyProperty</param>
        /// <returns>The Value object of the SurveyProperty </returns>
        public Object GetCurstomValue(Type retAsType, string name)
        {
            Object custom = customValues[name];
            // A cached null is a valid result, so ContainsKey separates "cached as null" from
            // "never loaded". Without it, a null attribute would be read again by reflection on
            // every call.
            if (custom == null && !customValues.ContainsKey(name))
            {
                Type t = SurveyObject.GetType();
                Object obj = t.InvokeMember(name,
                      BindingFlags.GetProperty,
                      null,
                      SurveyObject,
                      null);

                if (obj != null)
                {
                    //Check if the custom property is an ICollection of SurveyBase object or just a SurveyBase object:
                    ICollection collection = obj as ICollection;
                    // Only an ICollection takes this branch, and its Count is then read by
                    // reflection on the returned object.
                    if (collection != null)
                    {
                        //Get the size
                        int size = (int)obj.GetType().InvokeMember("Count",
                                                                    BindingFlags.GetProperty,
                                                                    null,
                                                                    obj,
                                                                    null);

                        
                        // An empty collection leaves custom null, and null is what gets cached for
                        // this name.
                        if (size != 0)
                        {
                            //retAsType.GetElementType will get the actual type name of property. 
                            //For example, if the property is SurveyPoints which is a collection of SurveyPoints, the type name will become SurveyPoint.
                            Type elementType = retAsType.GetElementType();

                            // Each element type needs a constructor taking one Object, which wraps
                            // the raw API item. Without one, custom stays null.
                            ConstructorInfo cInfo = elementType.GetConstructor(new Type[] { typeof(Object) });
                            if (cInfo != null)
                            {
                                // Array.CreateInstance gives an array typed by element type. The
                                // "as Object[]" cast works only for reference element types, since
                                // value-type arrays are not Object[].
                                Object[] arr = Array.CreateInstance(elementType, size) as Object[];

                                int i = 0;
                                // collection is never null here, since only an ICollection enters
                                // this branch.
                                foreach (Object item in collection)
                                    arr[i++] = cInfo.Invoke(new Object[] { item });
                                custom = arr;
                            }
                        }
                    }
                    else
                    {
                        // A single value is wrapped through retAsType's (Object) constructor. If
                        // there is none, null is cached.
                        ConstructorInfo cInfo = retAsType.GetConstructor(new Type[] { typeof(Object) });
                        custom = (cInfo != null) ? cInfo.Invoke(new Object[] { obj }) : null;
                    }
                }
                //Cache the results...
                customValues.Add(name, custom);
            }

            // The result is either an element array, a wrapped object or null, and the caller
            // casts it to retAsType.
            return custom;
        }

        /// <summary>
        /// Checks the key value for correctness after being set by the calling code.
        /// </summary>
        /// <param name="svProp">The SurveyProperty being checked.</param>
        public void CheckKeyValue(SurveyProperty svProp)
        {
            Type t = SurveyObject.GetType();
            // Validation is delegated to the descriptor's CheckKeyValue. Any exception it throws
            // reaches the caller wrapped in a TargetInvocationException.
            t.InvokeMember("CheckKeyValue",
                      BindingFlags.InvokeMethod,
                      null,
                      SurveyObject,
                      new Object[] { svProp.Value });
        }

        /// <summary>
        /// Saves changes made to cached property values to the object. 
        /// </summary>
        public virtual void Save()
        {
            // Writes the dirty attributes and then also calls the descriptor's own Save.
            Save(false);
        }

        /// <summary>
        /// Saves changes made to cached atttribute values to the object. 
        /// </summary>
        /// <param name="updateOnly"><c>true</c> if updating the data store only; otherwise <c>false</c>.</param>
        public void Save(Boolean updateOnly)
        {
            Type objType = SurveyObject.GetType();
            // Only dirty cached entries are written. Entries stored through the indexer setter as
            // non-SurveyProperty objects are skipped by the cast below.
            foreach (System.Collections.DictionaryEntry de in values)
            {
                SurveyProperty svProp = de.Value as SurveyProperty;
                if (svProp != null && svProp.IsDirty)
                {
                    try
                    {
                        // A null attribute is cleared with SetNull(name) instead of being assigned
                        // a null value.
                        if (svProp.IsNull)
                            objType.InvokeMember("SetNull",
                                                    BindingFlags.InvokeMethod,
                                                    null,
                                                    SurveyObject,
                                                    new Object[] { de.Key });
                        else
                            objType.InvokeMember(de.Key.ToString(),
                                                    BindingFlags.SetProperty,
                                                    null,
                                                    SurveyObject,
                                                    new Object[] { svProp.Value });

                        // Cleared only after a successful write, so a later Save retries any
                        // failure.
                        svProp.IsDirty = false;
                    }
                    catch (Exception ex)
                    {
                        // A failed write is logged and left dirty. The loop goes on with the
                        // remaining attributes instead of aborting.
                        Console.WriteLine(ex);
                        svProp.IsDirty = true;
                    }
                }
            }

            // With updateOnly true, the values are pushed to the descriptor but its Save is not
            // called.
            if (!updateOnly)
                objType.InvokeMember("Save",
                                    BindingFlags.InvokeMethod,
                                    null,
                                    SurveyObject,
                                    null);

            //Now check the customValues and save any descriptors:
            foreach (DictionaryEntry de in customValues)
            {
                //If we have an SurveyBase object being returned, we can call save:
                SurveyBaseExp sBase = de.Value as SurveyBaseExp;
                // Custom values are saved after this object's own data. Only cached SurveyBaseExp
                // wrappers, alone or inside collections such as the arrays built in
                // GetCurstomValue, get their Save called.
                if (sBase != null)
                    sBase.Save();
                else
                {
                    //If this is an ICollection of SurveyBase objects, iterate and conditionally save them. 
                    ICollection collection = de.Value as ICollection;
                    if (collection != null)
                        foreach (Object item in collection)
                        {
                            sBase = item as SurveyBaseExp;
                            if (sBase != null)
                                sBase.Save();
                        }
                }
            }

        }

        /// <summary>
        /// Clears all cached attribute values to their empty state.
        /// </summary>
        public void ClearCachedAttributes()
        {
            // Later reads go back to the descriptor, so any unsaved edits are discarded.
            values.Clear();
            customValues.Clear();
        }

        /// <summary>
        /// Sets the UI object in read-only mode.
        /// </summary>
        /// <param name="isReadOnly"><c>true</c> if in read only mode, otherwise <c>false</c>.</param>
        public void SetReadOnlyObject(bool isReadOnly)
        {
            // TypeDescriptor returns the same cached attribute instances every time, so changing
            // them affects every instance of this type, not only this one.
            System.ComponentModel.PropertyDescriptorCollection pdc = System.ComponentModel.TypeDescriptor.GetProperties(this.GetType());

            foreach (System.ComponentModel.PropertyDescriptor pd in pdc)
            {
                if (pd.IsBrowsable)
                {
                    // Only browsable properties that declare a ReadOnlyAttribute are toggled.
                    // Properties without the attribute keep their state.
                    System.ComponentModel.ReadOnlyAttribute ra = pd.Attributes[typeof(System.ComponentModel.ReadOnlyAttribute)] as System.ComponentModel.ReadOnlyAttribute;
                    if (ra != null)
                    {
                        //Change the private isReadOnly field to modify the ReadOnlyAttribute value...
                        System.Reflection.FieldInfo fldInfo = ra.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
                        // This relies on ReadOnlyAttribute having a private instance field named
                        // isReadOnly. If the field is absent, fldInfo is null and SetValue throws.
                        fldInfo.SetValue(ra, (Object)isReadOnly, BindingFlags.NonPublic | BindingFlags.Instance, null, null);

                        // Child wrappers shown as properties get the same read-only state, and the
                        // call recurses down their own properties.
                        if (pd.PropertyType.GetInterface("ISurveyBase") != null)
                        {
                            ISurveyBase child = pd.GetValue(this) as ISurveyBase;
                            if (child != null)
                                child.SetReadOnlyObject(isReadOnly);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Check if string represents a type of value. Throws exception if not.
        /// </summary>
        /// <param name="svProp">The SurveyProperty to check</param>
        /// <param name="type">The type to check for</param>
        public void CheckValueForType(SurveyProperty svProp, Type type)
        {
            // Null or missing values are treated as valid, so callers do not need to check for
            // null before this.
            if (svProp == null || svProp.IsNull)
                return;

            try
            {
                // Numeric parsing uses the invariant culture, so "1.5" is accepted as a Double
                // whatever the user's locale. char, byte and bool use their default parsing.
                if (type.Equals(typeof(Int32)))   // int
                    Int32.Parse(svProp.ToString(), System.Globalization.NumberStyles.Integer, System.Globalization.NumberFormatInfo.InvariantInfo);
                else if (type.Equals(typeof(Double)))
                    Double.Parse(svProp.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo);
                else if (type.Equals(typeof(float)))
                    float.Parse(svProp.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo);
                else if (type.Equals(typeof(Int64)))   // long
                    Int64.Parse(svProp.ToString(), System.Globalization.NumberStyles.Integer, System.Globalization.NumberFormatInfo.InvariantInfo);
                else if (type.Equals(typeof(Int16))) // short
                    Int16.Parse(svProp.ToString(), System.Globalization.NumberStyles.Integer, System.Globalization.NumberFormatInfo.InvariantInfo);
                else if (type.Equals(typeof(Decimal)))
                    Decimal.Parse(svProp.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo);
                else if (type.Equals(typeof(char)))
                    char.Parse(svProp.ToString());
                else if (type.Equals(typeof(byte)))
                    byte.Parse(svProp.ToString());
                else if (type.Equals(typeof(bool)))
                    bool.Parse(svProp.ToString());
            }
            catch (Exception ex)
            {
                // Any parse failure is rethrown as a localized message carrying the value and the
                // short type name, for example "Int32" instead of "System.Int32".
                throw new Exception(String.Format(Autodesk.Gis.Map.Survey.Resources.LocalizedStrings.GetString("ExcInvalidValueForType"), svProp.ToString(), type.ToString().Replace("System.", "")), ex);
            }
        }
    }

    /// <summary>
    /// Reports cancellation to the import code from the progress indicator.
    /// </summary>
    internal class IOCancelHandler : Autodesk.Gis.Map.Shared.AsciiImport.ICancelHandler
    {
        Autodesk.Gis.Map.UI.ProgressIndicator progress;

        public IOCancelHandler(Autodesk.Gis.Map.UI.ProgressIndicator progress)
        {
            this.progress = progress ;
        }

        public void ReleaseProgress()
        {
            // After release, IsOperationCanceled always reports true.
            this.progress = null;
        }

        #region ICancelHandler Members

        public Boolean IsOperationCanceled
        {
            get
            {
                // A missing progress indicator counts as cancelled, so an operation stops rather
                // than running without a way to cancel it.
                if (progress != null && !progress.IsCanceled())
                    return false;
                else
                    return true;
            }
        }

        #endregion
    }
}
