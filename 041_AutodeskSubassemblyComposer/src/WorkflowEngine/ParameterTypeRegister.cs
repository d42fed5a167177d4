/*
 * Maps parameter data types to the parameter classes that wrap them, and creates parameter
 * instances from workflow properties or from names chosen in the property grid. A single lazily
 * created instance holds two lookups, one keyed by a data type's full name and one by its display
 * name. It also keeps name lists split into target types (elevation, offset, surface) and in/out
 * types. Initialize fills these on construction. Later enum-update signals from EnumContainer add
 * each enum group as an extra display name backed by ExtendParameter and raise this class's own
 * UpdataEnum, while unknown names make lookups throw NotSupportedException.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    using System;
    using System.Activities;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    public class ParameterTypeRegister
    {
        public static ParameterTypeRegister Instance
        {
            get
            {
                // The first access constructs the registry, which fills the lookups and subscribes
                // to enum updates.
                if (_thisClass == null)
                    _thisClass = new ParameterTypeRegister();
                return _thisClass;
            }
        }

        /// <summary>
        /// Holds only the parameter class to instantiate for a registry entry.
        /// </summary>
        private struct ParameterStruct
        {
            public Type DataType;
            public ParameterStruct(Type t)
            {
                DataType = t;
            }
        }

        private static ParameterTypeRegister _thisClass;
        /// <summary>
        /// Keyed by Type.ToString() of the value type, e.g. System.Double, and used to resolve a
        /// parameter from an existing argument.
        /// </summary>
        private Dictionary<string, ParameterStruct> _dictionaryWithTypeName;
        /// <summary>
        /// Keyed by display label; it also receives enum group names at run time, so its contents
        /// change after enum updates.
        /// </summary>
        private Dictionary<string, ParameterStruct> _dictionaryWithDisplayName;
        private ObservableCollection<string> _inoutOriginNames;
        private ObservableCollection<string> _targetOriginNames;
        /// <summary>
        /// Stays null until the first enum update; after that it holds the built-in in/out names
        /// followed by the current enum group names.
        /// </summary>
        private ObservableCollection<string> InoutUINames;

        public static string[] InoutDisplayTypeNames()
        {
            // Before any enum update the built-in names are returned; the array is a snapshot, so
            // later updates do not change it.
            return (Instance.InoutUINames == null ? Instance._inoutOriginNames : Instance.InoutUINames).ToArray();
        }

        public static Array TargetDisplayTypeNames()
        {
            return Instance._targetOriginNames.ToArray();
        }
        /// <summary>
        /// Get corresponding data type to display 
        /// </summary>
        /// <param name="dataTypeDisplayName">data type display in PropertyGrid</param>
        /// <returns>the corresponding data type</returns>
        public static Type GetDataTypeByDisplayName(string dataTypeDisplayName)
        {
            // Builds a throwaway instance of the mapped parameter class just to read its
            // ParamType; for example, the elevation label resolves to ElevationTargetParameter and
            // so to double.
            return ((IParameter)Activator.CreateInstance(Instance.GetObjectParameterTypeByDisplayName(dataTypeDisplayName))).ParamType;
        }
        public static IParameter CreateDefaultParameter(string name, string dataTypeDisplayName,
            ParameterDirection direction, string defaultValue = null)
        {
            IParameter paramRes = (IParameter)Activator.CreateInstance(Instance.GetObjectParameterTypeByDisplayName(dataTypeDisplayName));

            paramRes.Name = name;
            paramRes.DisplayTypeName = dataTypeDisplayName;
            paramRes.Direction = direction;
            // An empty or invalid default is ignored and the parameter keeps its class defaults; a
            // valid one is parsed, and the stored text is rewritten in the parameter's own display
            // format.
            if (!string.IsNullOrEmpty(defaultValue) && paramRes.IsValid(defaultValue))
            {
                paramRes.ParseValue(defaultValue);
                paramRes.ParamValue = paramRes.FormatDisplayValue();
            }
            return paramRes;
        }

        public static IParameter CreateDefaultTargetParameter(string name, bool bIsEnabled, Type paramType,
            ParameterDirection direction, string defaultValue = null)
        {
            // Unlike CreateDefaultParameter, the class is given directly with no registry lookup,
            // and any non-null default, even an empty one, goes to ParseValue without an IsValid
            // check.
            IParameter paramRes = (IParameter)Activator.CreateInstance(paramType);

            paramRes.Name = name;
            paramRes.IsEnabled = bIsEnabled;
            paramRes.Direction = direction;
            if (defaultValue != null)
            {
                paramRes.ParseValue(defaultValue);
                paramRes.ParamValue = paramRes.FormatDisplayValue();
            }
            return paramRes;
        }
        /// <summary>
        /// delegate to call after update enum
        /// </summary>
        public event System.EventHandler<System.EventArgs> UpdataEnum;
        private ParameterTypeRegister()
        {
            // The lookups are filled before subscribing, since the handler edits the display-name
            // dictionary and reads the built-in name list.
            Initialize();
            EnumContainer.Instance.UpdataEnum += Instance_UpdataEnum;
        }
        /// <summary>
        /// Response to enum update signal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_UpdataEnum(object sender, System.EventArgs e)
        {
            if (InoutUINames == null)
            {
                // On the first update the UI list starts as a copy of the built-in in/out names.
                InoutUINames = new ObservableCollection<string>();
                foreach (var s in _inoutOriginNames)
                {
                    InoutUINames.Add(s);
                }
            }
            else
            {
                // Later updates drop every name that is not built-in, which are the enum groups
                // added last time, from both the list and the display-name dictionary; walking
                // backwards keeps RemoveAt from skipping the next item. For groups A and B
                // followed by an update with B and C, both A and B are removed here and B and C
                // are re-added below.
                for (int i = InoutUINames.Count - 1; i >= 0; i--)
                {
                    if (!_inoutOriginNames.Contains(InoutUINames[i]))
                    {
                        _dictionaryWithDisplayName.Remove(InoutUINames[i]);
                        InoutUINames.RemoveAt(i);
                    }
                }
            }

            foreach (EnumGroup group in EnumContainer.Instance.Groups)
            {
                // A group whose name equals an existing display label is skipped, so a built-in
                // label keeps its own parameter class instead of ExtendParameter.
                if (!InoutUINames.Contains(group.Name) && !_dictionaryWithDisplayName.ContainsKey(group.Name))
                {
                    _dictionaryWithDisplayName.Add(group.Name, new ParameterStruct(typeof(ExtendParameter)));
                    InoutUINames.Add(group.Name);
                }
            }
            // Subscribers are notified only after the list and the dictionary agree.
            UpdataEnum?.Invoke(this, new EventArgs());
        }
        /// <summary>
        /// Initialize the registry table with static types
        /// </summary>
        private void Initialize()
        {
            if (_dictionaryWithTypeName == null)
                _dictionaryWithTypeName = new Dictionary<string, ParameterStruct>();
            // Both dictionaries are cleared and refilled; Add throws on a duplicate key, so the
            // keys must be distinct.
            _dictionaryWithTypeName.Clear();

            _dictionaryWithTypeName.Add(typeof(int).ToString(), new ParameterStruct(typeof(Int32Parameter)));
            _dictionaryWithTypeName.Add(typeof(double).ToString(), new ParameterStruct(typeof(DoubleParameter)));
            _dictionaryWithTypeName.Add(typeof(string).ToString(), new ParameterStruct(typeof(StringParameter)));
            _dictionaryWithTypeName.Add(typeof(bool).ToString(), new ParameterStruct(typeof(BooleanParameter)));
            _dictionaryWithTypeName.Add(typeof(Grade).ToString(), new ParameterStruct(typeof(GradeParameter)));
            _dictionaryWithTypeName.Add(typeof(Slope).ToString(), new ParameterStruct(typeof(SlopeParameter)));
            // Boolean and EnumType appear only in the type-name lookup and get no display label
            // below; the only display names that yield ExtendParameter are enum group names added
            // at run time.
            _dictionaryWithTypeName.Add(typeof(EnumType).ToString(), new ParameterStruct(typeof(ExtendParameter)));
            _dictionaryWithTypeName.Add(typeof(ElevationTarget).ToString(), new ParameterStruct(typeof(ElevationTargetParameter)));
            _dictionaryWithTypeName.Add(typeof(OffsetTarget).ToString(), new ParameterStruct(typeof(OffsetTargetParameter)));
            _dictionaryWithTypeName.Add(typeof(SurfaceTarget).ToString(), new ParameterStruct(typeof(SurfaceTargetParameter)));

            if (_dictionaryWithDisplayName == null)
                _dictionaryWithDisplayName = new Dictionary<string, ParameterStruct>();
            _dictionaryWithDisplayName.Clear();

            _dictionaryWithDisplayName.Add(Resources.DisplayDataType_Integer, new ParameterStruct(typeof(Int32Parameter)));
            _dictionaryWithDisplayName.Add(Resources.DisplayDataType_Double, new ParameterStruct(typeof(DoubleParameter)));
            _dictionaryWithDisplayName.Add(Resources.DisplayDataType_String, new ParameterStruct(typeof(StringParameter)));
            _dictionaryWithDisplayName.Add(Resources.DisplayDataType_Grade, new ParameterStruct(typeof(GradeParameter)));
            _dictionaryWithDisplayName.Add(Resources.DisplayDataType_Slope, new ParameterStruct(typeof(SlopeParameter)));
            _dictionaryWithDisplayName.Add(Resources.DisplayDataType_Elevation, new ParameterStruct(typeof(ElevationTargetParameter)));
            _dictionaryWithDisplayName.Add(Resources.DisplayDataType_Offset, new ParameterStruct(typeof(OffsetTargetParameter)));
            _dictionaryWithDisplayName.Add(Resources.DisplayDataType_Surface, new ParameterStruct(typeof(SurfaceTargetParameter)));

            if (_inoutOriginNames == null)
            {
                _inoutOriginNames = new ObservableCollection<string>();
            }
            if (_targetOriginNames == null)
            {
                _targetOriginNames = new ObservableCollection<string>();
            }
            // Elevation, offset and surface labels go to the target list, and every other label
            // goes to the in/out list.
            foreach (string s in _dictionaryWithDisplayName.Keys)
            {
                if (s == Resources.DisplayDataType_Elevation ||
                    s == Resources.DisplayDataType_Offset ||
                    s == Resources.DisplayDataType_Surface)
                {
                    _targetOriginNames.Add(s);
                }
                else
                {
                    _inoutOriginNames.Add(s);
                }
            }
            // Resetting the UI list makes InoutDisplayTypeNames fall back to the built-in names
            // until the next enum update.
            InoutUINames = null;
        }
        /// <summary>
        /// Create parameters by param type
        /// </summary>
        /// <param name="paramName">parameter name</param>
        /// <param name="parameterType">parameter type</param>
        /// <param name="paramValue">parameter value</param>
        /// <param name="direction">parameter direction</param>
        /// <param name="displayName">parameter displayName in PropertyGrid</param>
        /// <param name="description">parameter description</param>
        /// <param name="bEnabled">is parameter enabled</param>
        /// <returns></returns>
        private IParameter CreateParameter(string paramName, Type parameterType, Argument paramValue,
            ParameterDirection direction, string displayName, string description, bool bEnabled = true)
        {
            Type t;
            if (paramValue != null)
            {
                // An existing argument decides the class by its value type's full name, which also
                // covers the target types.
                t = Instance.GetObjectParameterTypeByTypeName(paramValue.ArgumentType.ToString());
            }
            else
            {
                // Without an argument, the declared In, Out or InOut argument type picks the value
                // type; any type not matched below, including the target types, falls back to
                // double.
                Type type = typeof(double);
                if (parameterType == typeof(InArgument<double>) ||
                    parameterType == typeof(OutArgument<double>) ||
                    parameterType == typeof(InOutArgument<double>))
                {
                    type = typeof(double);
                }
                else if (parameterType == typeof(InArgument<int>) ||
                    parameterType == typeof(OutArgument<int>) ||
                    parameterType == typeof(InOutArgument<int>))
                {
                    type = typeof(int);
                }
                else if (parameterType == typeof(InArgument<string>) ||
                    parameterType == typeof(OutArgument<string>) ||
                    parameterType == typeof(InOutArgument<string>))
                {
                    type = typeof(string);
                }
                else if (parameterType == typeof(InArgument<bool>) ||
                    parameterType == typeof(OutArgument<bool>) ||
                    parameterType == typeof(InOutArgument<bool>))
                {
                    type = typeof(bool);
                }
                else if (parameterType == typeof(InArgument<EnumType>) ||
                    parameterType == typeof(OutArgument<EnumType>) ||
                    parameterType == typeof(InOutArgument<EnumType>))
                {
                    type = typeof(EnumType);
                }
                else if (parameterType == typeof(InArgument<Slope>) ||
                    parameterType == typeof(OutArgument<Slope>) ||
                    parameterType == typeof(InOutArgument<Slope>))
                {
                    type = typeof(Slope);
                }
                else if (parameterType == typeof(InArgument<Grade>) ||
                    parameterType == typeof(OutArgument<Grade>) ||
                    parameterType == typeof(InOutArgument<Grade>))
                {
                    type = typeof(Grade);
                }
                t = Instance.GetObjectParameterTypeByTypeName(type.ToString());
            }

            IParameter param = (IParameter)Activator.CreateInstance(t);
            param.Name = paramName;
            // ArgumentValue is assigned before the other properties, and it is null when the
            // property had no Argument value.
            param.ArgumentValue = paramValue;
            param.Direction = direction;
            param.DisplayName = displayName;
            param.Description = description;
            param.IsEnabled = bEnabled;

            return param;
        }

        private Type GetObjectParameterTypeByDisplayName(string dataTypeDisplayName)
        {
            if (!_dictionaryWithDisplayName.ContainsKey(dataTypeDisplayName))
            {
                // Unknown display names throw here, including an enum group name removed by a
                // later update.
                throw new NotSupportedException();
            }
            return _dictionaryWithDisplayName[dataTypeDisplayName].DataType;
        }

        private Type GetObjectParameterTypeByTypeName(string typeName)
        {
            if (!_dictionaryWithTypeName.ContainsKey(typeName))
            {
                throw new NotSupportedException();
            }
            return _dictionaryWithTypeName[typeName].DataType;
        }

        /// <summary>
        /// Create parameters by dynamic activity property 
        /// </summary>
        /// <param name="property">dynamic activity property</param>
        /// <returns>parameter</returns>
        public static IParameter CreateParameter(System.Activities.DynamicActivityProperty property)
        {
            ParameterDirection direction = ParameterDirection.Input;
            // Direction comes from the property's argument class: OutArgument subclasses give
            // Output, InOutArgument subclasses give InAndOut, and anything else gives Input.
            if (property.Type.IsSubclassOf(typeof(OutArgument)))
            {
                direction = ParameterDirection.Output;
            }
            else if (property.Type.IsSubclassOf(typeof(InOutArgument)))
            {
                direction = ParameterDirection.InAndOut;
            }

            string DisplayName = null;
            string Description = null;
            bool bEnabled = true;
            foreach (Attribute attribute in property.Attributes)
            {
                // Attributes that report themselves as default are skipped; if several of the same
                // kind remain, the last one read wins.
                if (attribute.IsDefaultAttribute() == false)
                {
                    if (attribute is DisplayName2Attribute)
                    {
                        DisplayName = ((DisplayName2Attribute)attribute).DisplayName;
                    }
                    else if (attribute is Description2Attribute)
                    {
                        Description = ((Description2Attribute)attribute).Description;
                    }
                    else if (attribute is EnabledFlag2Attribute)
                    {
                        bEnabled = ((EnabledFlag2Attribute)attribute).EnabledFlag;
                    }
                }
            }

            // property.Value as Argument yields null for a non-argument value, which sends the
            // private overload down the declared-type branch.
            return Instance.CreateParameter(property.Name, property.Type, property.Value as Argument, direction, DisplayName, Description, bEnabled);
        }
    }

}
