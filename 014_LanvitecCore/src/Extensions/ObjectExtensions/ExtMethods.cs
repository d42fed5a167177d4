using System.Collections;
using System.Reflection;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using Lanvitec.Core.Extensions.StringExtensions;
using Lanvitec.Core.Extensions.GenericExtensions;

namespace Lanvitec.Core.Extensions.ObjectExtensions;

public static class ExtMethods
{
    private const string ErrorStringAttributeNotAssignableFrom = "Attribute is not assignable from.";
    private const string ErrorStringMethodNotFound = "Method '{0}' not found.";
    private const string ErrorStringPropertyNotFound = "Property '{0}' not found.";
    private const string ErrorStringSourceTypeMustBeTargetType = "The source type must be the same as the target.";

    public static bool IsIn(this object value, IEnumerable list)
    {
        foreach (var item in list)
        {
            if (Equals(item, value))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Check the type of the given value.
    /// </summary>
    /// <param name="value">the value to check.</param>
    /// <param name="type">the type to compare the value to.</param>
    /// <returns>True, if the value is of the given type, False if not.</returns>
    public static object IsType(this object value, Type type)
    {
        return value.GetType().Equals(type);
    }

    /// <summary>
    /// Check the type of the given value is an array
    /// </summary>
    /// <param name="value">the value to check.</param>
    /// <returns>True, if the value is an array, false if not.</returns>
    public static object IsArray(this object value)
    {
        return value is Array;
    }

    /// <summary>
    /// Check the type of the given value is a date.
    /// </summary>
    /// <param name="value">the value to check.</param>
    /// <returns>True, if the value is a date, false if not.</returns>
    public static object IsDate(this object value)
    {
        return value.IsType(typeof(DateTime));
    }

    /// <summary>
    /// Check the type of the given value is DBNull.
    /// </summary>
    /// <param name="value">the value to check.</param>
    /// <returns>True, if the value is DBNull, false if not.</returns>
    public static object IsDBNull(this object value)
    {
        return value.IsType(typeof(DBNull));
    }

    /// <summary>
    /// Convert the given value to a new type.
    /// </summary>
    /// <typeparam name="T">the type to convert the value to.</typeparam>
    /// <param name="value">the value to convert.</param>
    /// <returns>The value converted to the new type.</returns>
    public static T ConvertTo<T>(this object value)
    {
        return value.ConvertTo<T>(default);
    }

    /// <summary>
    /// Convert the given value to a new type.
    /// </summary>
    /// <typeparam name="T">the type to convert the value to.</typeparam>
    /// <param name="value">the value to convert.</param>
    /// <param name="defaultValue">the default value if conversion can not be done.</param>
    /// <returns>The value converted to the new type.</returns>
    public static T ConvertTo<T>(this object value, T defaultValue)
    {
        if (value != null)
        {
            var t = typeof(T);

            // Get the type converter for the value
            var converter = TypeDescriptor.GetConverter(value);
            if (converter != null)
            {
                // check we can convert to the requested type
                if (converter.CanConvertTo(t))
                {
                    // The value's own converter is asked first. The target type's converter is
                    // only a fallback, so a value whose converter can produce T wins even when T's
                    // converter could also read the value.
                    return (T)converter.ConvertTo(value, t);
                }
            }

            // Check to see if the T type has a converter
            converter = TypeDescriptor.GetConverter(t);
            if (converter != null)
            {
                // ok we can, can we convert from the value given
                if (converter.CanConvertFrom(value.GetType()))
                {
                    // ConvertFrom uses the current culture of the calling thread. Parsing text
                    // such as numbers or dates can therefore depend on the thread's settings.
                    return (T)converter.ConvertFrom(value);
                }
            }
        }

        // can not, return default!
        return defaultValue;
    }

    /// <summary>
    /// Check to determine we can convert the given value to a new type.
    /// </summary>
    /// <typeparam name="T">the type to convert the value to.</typeparam>
    /// <param name="value">the value to convert.</param>
    /// <returns>True if the value can be converted otherwise false.</returns>
    public static bool CanConvertTo<T>(this object value)
    {
        // This mirrors ConvertTo step for step. A true result only means a converter reports
        // support for the two types, not that this particular value will convert.
        if (value != null)
        {
            var t = typeof(T);

            // Get the type converter for the value
            var converter = TypeDescriptor.GetConverter(value);
            if (converter != null)
            {
                // check we can convert to the requested type
                if (converter.CanConvertTo(t))
                {
                    return true;
                }
            }

            // Check to see if the T type has a converter
            converter = TypeDescriptor.GetConverter(t);
            if (converter != null)
            {
                // ok we can, can we convert from the value given
                if (converter.CanConvertFrom(value.GetType()))
                {
                    return true;
                }
            }
        }

        // can not, return false!
        return false;
    }

    /// <summary>
    /// Attempt to serialize the object to a byte array representation.
    /// </summary>
    /// <param name="value">the value to serialize.</param>
    /// <returns>the bytes found for the incoming object.</returns>
    public static byte[] BinarySerialize(this object value)
    {
        using var stream = new MemoryStream();
        var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        formatter.Serialize(stream, value);
        return stream.ToArray();
    }

    #region Invoke Methods

    /// <summary>
    /// Dynamically invoke a method on an object with a generic.
    /// </summary>
    /// <typeparam name="T">the returning type</typeparam>
    /// <param name="obj">the object to work on.</param>
    /// <param name="methodName">the method to be called.</param>
    /// <param name="parameters">the parameters of the methods, if needed.</param>
    /// <exception cref="ArgumentException">if the method can not be found.</exception>
    /// <returns>the result of the execution.</returns>
    public static T InvokeMethod<T>(this object obj, string methodName, params object[] parameters)
    {
        // Get the method information based on name.
        MethodInfo methodInfo = obj.GetType().GetMethod(methodName);
        // GetMethod by name sees only public methods. If the name is overloaded it throws
        // AmbiguousMatchException instead of reaching this check.
        if (methodInfo == null)
            throw new ArgumentException(string.Format(Thread.CurrentThread.CurrentCulture, ErrorStringMethodNotFound, methodName), methodName);

        // Exceptions thrown inside the invoked method arrive wrapped in TargetInvocationException.
        // A wrong count or wrong types of parameters throw before the call is made.
        object returnValue = methodInfo.Invoke(obj, parameters);

        // A null result, a void method, or a result of another type all yield default(T). Callers
        // cannot tell these cases apart from a genuine default return value.
        return returnValue is T t ? t : default(T);
    }

    /// <summary>
    /// Dynamically invoke a method on an object.
    /// </summary>
    /// <param name="obj">the object to work on.</param>
    /// <param name="methodName">the method to be called.</param>
    /// <param name="parameters">the parameters of the methods, if needed.</param>
    /// <exception cref="ArgumentException">if the method can not be found.</exception>
    /// <returns>the result of the execution.</returns>
    public static object InvokeMethod(this object obj, string methodName, params object[] parameters)
    {
        return obj.InvokeMethod<object>(methodName, parameters);
    }

    /// <summary>
    /// Return the value of a property.
    /// </summary>
    /// <param name="obj">the object we want to get the property value from.</param>
    /// <param name="propertyName">the property name.</param>
    /// <returns>the value of the property.</returns>
    public static object GetPropertyValue(this object obj, string propertyName)
    {
        return obj.GetPropertyValue<object>(propertyName, null);
    }

    /// <summary>
    /// Set the value of the object's property.
    /// </summary>
    /// <param name="propertyName">the property name.</param>
    /// <param name="value">the value to be set.</param>
    public static void SetPropertyValue(this object obj, string propertyName, object value)
    {
        // Get the property information based on the type
        PropertyInfo p = obj.GetType().GetProperty(propertyName);
        // Only public instance or static properties are found. A value of the wrong type makes
        // SetValue throw ArgumentException, and a property without a setter throws as well.
        if (p == null)
            throw new ArgumentException(string.Format(Thread.CurrentThread.CurrentCulture, ErrorStringPropertyNotFound, propertyName), propertyName);

        // set the value of the property
        p.SetValue(obj, value, null);
    }

    /// <summary>
    /// Return the value of a property with a default if the value is not of the given type.
    /// </summary>
    /// <typeparam name="T">the type of the property.</typeparam>
    /// <param name="obj">the object we want to get the property value from.</param>
    /// <param name="propertyName">the property name.</param>
    /// <param name="defaultValue">the default value if the property value is not of the given type.</param>
    /// <exception cref="ArgumentException">if the property can not be found.</exception>
    /// <returns>the value otherwise the default value.</returns>
    public static T GetPropertyValue<T>(this object obj, string propertyName, T defaultValue)
    {
        // Get the property information based on the type
        PropertyInfo p = obj.GetType().GetProperty(propertyName);
        if (p == null)
            throw new ArgumentException(string.Format(Thread.CurrentThread.CurrentCulture, ErrorStringPropertyNotFound, propertyName), propertyName);

        // get the value of the property
        object propValue = p.GetValue(obj, null);

        // A null property value, or one not of type T, returns defaultValue. A missing property
        // throws instead.
        return propValue is T t ? t : defaultValue;
    }

    /// <summary>
    /// Return the value of a property with a default if the value is not of the given type.
    /// </summary>
    /// <typeparam name="T">the type of the property.</typeparam>
    /// <param name="obj">the object we want to get the property value from.</param>
    /// <param name="propertyName">the property name.</param>
    /// <exception cref="ArgumentException">if the property can not be found.</exception>
    /// <returns>the value otherwise the default value.</returns>
    public static T GetPropertyValue<T>(this object obj, string propertyName)
    {
        return obj.GetPropertyValue<T>(propertyName, default);
    }

    /// <summary>
    /// Retreieve the given attribute defined for the object type.
    /// This method will search only for attributes using Reflction and the attribute
    /// search with include checking inherited attributes.
    /// </summary>
    /// <typeparam name="T">the attribute to look for.</typeparam>
    /// <param name="obj">either an object instance or a type to get reflectionTypes from.</param>
    /// <returns>an attribute, or nil if one doesn't exist on the object.</returns>
    public static T GetAttribute<T>(this object obj) where T : Attribute
    {
        return obj.GetAttribute<T>(true);
    }

    /// <summary>
    /// Retrieve the given attribute defined for the object type.
    /// </summary>
    /// <typeparam name="T">the attribute to look for.</typeparam>
    /// <param name="obj">either an object instance or a type to get reflectionTypes from.</param>
    /// <param name="includeInherited">check for inherited attributes.</param>
    /// <returns>an attribute, or nil if one doesn't exist on the object.</returns>
    public static T GetAttribute<T>(this object obj, bool includeInherited) where T : Attribute
    {
        // Initialize the t
        var t = obj as Type ?? obj.GetType();

        // Get the attributes
        var attributes = t.GetCustomAttributes(typeof(T), includeInherited);

        // Return the first instance!
        if (attributes is { Length: > 0 })
        {
            // If several matching attributes exist, only the first one is returned, in whatever
            // order reflection supplies them.
            return attributes[0] as T;
        }

        // No attributes!
        return default;
    }

    /// <summary>
    /// Retrieve the a list of attributes for the specific type.
    /// </summary>
    /// <typeparam name="T">the type of attribute to look for.</typeparam>
    /// <param name="obj">the object type.</param>
    /// <returns>the list of attributes for the specific type.</returns>
    public static IEnumerable<T> GetAttributes<T>(this object obj) where T : Attribute
    {
        // kind of redundant, but it reads well.
        return obj.GetAttributes<T>(true);
    }

    /// <summary>
    /// Retrieve the a list of attributes for the specific type.
    /// </summary>
    /// <typeparam name="T">the type of attribute to look for.</typeparam>
    /// <param name="obj">the object type.</param>
    /// <param name="includeInherited">check for inherited attributes.</param>
    /// <returns>the list of attributes for the specific type.</returns>
    public static IEnumerable<T> GetAttributes<T>(this object obj, bool includeInherited) where T : Attribute
    {
        // Initialize the t
        var t = obj as Type ?? obj.GetType();

        // Get the attributes
        var attributes = t.GetCustomAttributes(typeof(T), includeInherited);

        // The iterator is lazy. Nothing runs, and a null obj does not fail, until the sequence is
        // enumerated.
        foreach (var attribute in attributes)
        {
            if (attribute is T t1)
                yield return t1;
        }
    }

    #endregion

    #region Copy methods

    /// <summary>
    /// Copy the object's property's values to this instance's property values using reflection.
    /// </summary>
    /// <param name="target">the instance we are copying the values to.</param>
    /// <param name="source">the instance we are copying the values from.</param>
    /// <param name="ignoreProperties">the list of properties to not set when copying.</param>
    public static void CopyPropertiesFrom(this object target, object source, string[] ignoreProperties)
    {
        // create a holder for the type of the target and source objects
        Type t1 = source.GetType();

        // let's make sure the properties we are copying from / to are the same
        if (target.GetType() != t1)
            throw new ArgumentException(ErrorStringSourceTypeMustBeTargetType);

        // make sure the ignore property list is not nil
        List<string> list = [];

        // validate the ignore List to make sure there are not any duplicates
        foreach (string s in ignoreProperties)
        {
            // Empty entries are dropped and duplicates are kept once. An ignore list holding only
            // string.Empty therefore copies every property.
            if (StringExtensions.ExtMethods.IsNotEmpty(s) && !list.Contains(s))
            {
                list.Add(s);
            }
        }

        // get the properties from the object
        PropertyInfo[] piArray = t1.GetProperties();

        // we are only going to copy properties with read / write capability
        foreach (PropertyInfo pi in piArray)
        {
            // Only public read/write properties are copied. Reference values are assigned as they
            // are, so target and source end up sharing the same nested objects.
            if (pi.CanWrite && pi.CanRead && !list.Contains(pi.Name))
            {
                object value = pi.GetValue(source, null);
                // An indexer property also passes CanRead and CanWrite, and reading it with no
                // index arguments throws.
                pi.SetValue(target, value, null);
            }
        }
    }

    /// <summary>
    /// Copy the object's property's values to this instance, ignoring one property.
    /// </summary>
    /// <param name="target">the instance we are copying the values to.</param>
    /// <param name="source">the instance we are copying the values from.</param>
    /// <param name="ignoreProperty">a property we want to ignore.</param>
    public static void CopyPropertiesFrom(this object target, object source, string ignoreProperty)
    {
        target.CopyPropertiesFrom(source, [ignoreProperty]);
    }

    /// <summary>
    /// Copy the object's property's values to this instance.
    /// </summary>
    /// <param name="target">the instance we are copying the values to.</param>
    /// <param name="source">the instance we are copying the values from.</param>
    public static void CopyPropertiesFrom(this object target, object source)
    {
        // string.Empty passes through the single-name overload and is then filtered out, so
        // nothing is ignored.
        target.CopyPropertiesFrom(source, string.Empty);
    }

    #endregion

    /// <summary>
    /// Check the value type for an attribute.
    /// </summary>
    /// <param name="value">the value to check.</param>
    /// <param name="attributeToFind">the attribute to find.</param>
    /// <returns>True if the attribute is found otherwise false.</returns>
    public static bool HasCustomAttribute(this object value, Type attributeToFind)
    {
        // This check runs first so a non-attribute type fails with a clear argument error before
        // any reflection lookup.
        if (!typeof(Attribute).IsAssignableFrom(attributeToFind))
        {
            throw new ArgumentException(ErrorStringAttributeNotAssignableFrom, nameof(attributeToFind));
        }

        // Check for custom attributes
        object[] attributes = value.GetType().GetCustomAttributes(attributeToFind, true);

        return attributes is { Length: > 0 };
    }

    /// <summary>
    /// Convert the object to a string representation.
    /// </summary>
    /// <param name="value">the value to convert.</param>
    /// <returns>the string value.</returns>
    public static string ToValue(this object value)
    {
        if (value == null)
            return "null";

        if (value is DateTime time)
        {
            // A fixed, culture-invariant format keeps the output stable across machines, for
            // example 2000-01-02 03:04:05.
            return time.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        // Strings must be handled here, before the IEnumerable branch below, or they would be
        // rendered one character at a time.
        if (value is System.ValueType || value is string)
        {
            if (value is char)
                return $"'{value}'";

            return value is string ? $"\"{value}\"" : value.ToString();
        }

        // DictionaryEntry is a struct, so the ValueType branch above catches it first and this
        // branch is never reached for it.
        if (value is System.Collections.DictionaryEntry entry)
        {
            return string.Format("{0}={1}", entry.Key.ToValue(), entry.Value.ToValue());
        }

        if (value is System.Collections.IEnumerable values)
        {
            System.Text.StringBuilder returnValue = new();

            foreach (var o in values)
            {
                // Enumerating a Hashtable yields DictionaryEntry items. Enumerating a
                // NameValueCollection yields only its keys, so the value has to be looked up per
                // key.
                if (value is System.Collections.Hashtable ht)
                {
                    // Get the entry
                    System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)o;
                    returnValue.Append("[" + de.Key.ToValue() + "]=[" + de.Value.ToValue() + "],");
                }
                else if (value is System.Collections.Specialized.NameValueCollection collection)
                {
                    returnValue.Append($"\"{o}\"=\"{collection[o.ToString()]}\",");
                }
                else
                {
                    returnValue.Append(o.ToValue() + ",");
                }
            }

            // This removes the trailing comma. An empty collection renders as an empty string.
            if (returnValue.Length > 0)
                returnValue.Length--;
            return returnValue.ToString();
        }
        
        // Any other object is rendered with its own ToString inside braces.
        return "{" + value + "}";
    }
    
    /// <summary>
    /// Create a string of the object's values for debugging.
    /// </summary>
    /// <param name="value">the value to debug.</param>
    /// <param name="prefix">a prefix to use when nesting.</param>
    /// <returns>the string debug value.</returns>
    public static string ToDebugString(this object value, string prefix)
    {
        return value.ToDebugString(prefix, 0);
    }

    /// <summary>
    /// Create a string of the object's values for debugging.
    /// </summary>
    /// <param name="value">the value to debug.</param>
    /// <param name="prefix">a prefix to use when nesting.</param>
    /// <param name="depth">the depth of nesting.</param>
    /// <returns>the string debug value.</returns>
    private static string ToDebugString(this object value, string prefix, int depth)
    {
        // setup a string builder instance
        System.Text.StringBuilder sb = new();

        #region Check the type

        // Null values, value types and strings become a single line of the form "prefix = value".
        if (value == null || value is System.ValueType || value is string)
        {
            sb.Append(prefix);
            sb.Append(" = ");
            sb.Append(value.ToValue());
            sb.AppendLine();
        }
        else if (value is System.Collections.IEnumerable values)
        {
            foreach (var o in values)
            {
                if (value is System.Collections.Hashtable ht)
                {
                    // Get the entry
                    System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)o;

                    // Append the Key
                    sb.AppendLine(prefix + "[" + de.Key.ToValue() + "] = " + de.Value.ToValue());
                }
                else if (value is System.Collections.Specialized.NameValueCollection collection)
                {
                    sb.AppendLine(prefix + "[\"" + o + "\"] = \"" + collection[o.ToString()] + "\"");
                }
                else
                {
                    // Plain collection items are appended with no separator or line break between
                    // them.
                    sb.Append(o.ToValue());
                }
            }
        }
        else
        {
            // Only public instance fields and properties are listed. Methods and events are
            // skipped by the casts below.
            MemberInfo[] members = value.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance);
            foreach (MemberInfo member in members)
            {
                FieldInfo fi = member as FieldInfo;
                PropertyInfo pi = member as PropertyInfo;

                if (fi != null || pi != null)
                {
                    sb.Append(prefix + "." + member.Name + " = ");
                    Type type = fi != null ? fi.FieldType : pi.PropertyType;

                    if (type.IsValueType || type == typeof(string))
                    {
                        if (fi != null)
                        {
                            sb.Append(fi.GetValue(value).ToValue());
                        }
                        else
                        {
                            // Indexer properties are included here, and reading them with null
                            // index arguments throws.
                            sb.Append(pi.GetValue(value, null).ToValue());
                        }
                    }
                    else
                    {
                        if (typeof(System.Collections.IEnumerable).IsAssignableFrom(type))
                        {
                            // Collection members are flattened with ToValue rather than recursed
                            // into, so no depth is added for them.
                            sb.Append((fi != null ? fi.GetValue(value) : pi.GetValue(value, null)).ToValue());
                        }
                        else
                        {
                            sb.AppendLine("{");
                            // Nested objects recurse with a dotted prefix and depth + 1. A
                            // reference cycle between objects recurses without end, and a null
                            // nested value renders as "prefix = null".
                            sb.AppendLine(ToDebugString(fi != null ? fi.GetValue(value) : pi.GetValue(value, null), prefix + "." + member.Name, depth + 1));
                            sb.Append("}");
                        }
                    }

                    sb.AppendLine();
                }
            }
        }

        #endregion

        #region Prepend Tabs

        // Prepend if we need to nicely nest all of the objects!
        if (depth > 0)
        {
            // Each nested level indents every non-empty line by one more tab. Blank lines are
            // dropped.
            System.Text.StringBuilder sb1 = new();

            foreach (string split in sb.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None))
            {
                if (!string.IsNullOrEmpty(split))
                {
                    sb1.AppendLine(split.PrependWithTabs(1));
                }
            }

            // Trimming removes the tab from the first line too, because the caller writes that
            // line right after "{".
            return sb1.ToString().Trim();
        }

        #endregion

        return sb.ToString().Trim();
    }

    /// <summary>
    /// Get an object properties in a string representation.
    /// </summary>
    /// <param name="source">the source object.</param>
    /// <returns>the string representing the object's properties and values.</returns>
    public static string ToPropertiesString(this object source)
    {
        return source.ToPropertiesString(Environment.NewLine);
    }

    /// <summary>
    /// Get an object properties in a string representation.
    /// </summary>
    /// <param name="source">the source object.</param>
    /// <param name="delimiter">the delimiter to use between properties.</param>
    /// <returns>the string representing the object's properties and values.</returns>
    public static string ToPropertiesString(this object source, string delimiter)
    {
        if (source == null)
        {
            return string.Empty;
        }

        Type t = source.GetType();
        // The output starts with the type name, then one "Name: value" entry per read/write public
        // property. Each entry is followed by the delimiter, including the last one.
        System.Text.StringBuilder builder = new(t.Name);
        builder.Append(delimiter);

        foreach (PropertyInfo pi in t.GetProperties())
        {
            if (pi.CanWrite && pi.CanRead)
            {
                object value = pi.GetValue(source, null);
                builder.Append(pi.Name);
                builder.Append(": ");
                // Null is written as [NULL]. Any other value uses its own ToString, so the current
                // culture applies.
                builder.Append(value == null ? "[NULL]" : value.ToString());
                builder.Append(delimiter);
            }
        }

        return builder.ToString();
    }

    /// <summary>
    /// Serialize an object instance to the representing XML.
    /// </summary>
    /// <param name="source">the source object instance.</param> 
    /// <param name="encoding">the encoding to use when serializing the object.</param>
    /// <returns>the xml representation.</returns>
    public static string ToXml(this object source, System.Text.Encoding encoding)
    {
        source.ThrowIfNull(nameof(source));
        encoding.ThrowIfNull(nameof(encoding));

        using MemoryStream memoryStream = new();
        // XmlSerializer needs a public type with a parameterless constructor, and it writes only
        // public read/write members.
        var serializer = new XmlSerializer(source.GetType());
        using StreamWriter writer = new(memoryStream, encoding);
        serializer.Serialize(writer, source);
        writer.Flush();
        memoryStream.Position = 0;
        // The bytes are written and decoded with the same given encoding; the writer's leading
        // byte-order mark is not part of the text.
        var bytes = memoryStream.ToArray();
        int preamble = encoding.GetPreamble().Length;
        return encoding.GetString(bytes, preamble, bytes.Length - preamble);
    }
}
