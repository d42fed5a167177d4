/*
 * Builds rule lookup tables and property metadata by reflection. GetRuleProcessors reads an enum's
 * fields and creates one processor object for each field tagged with EnumItemProcessorAttribute,
 * keyed by that field's enum value. SetPropertyValue and GetPropertyValue send property access to
 * a CustomActivity's property collection when the instance is one, and otherwise to a public CLR
 * property of that name. GetProperties builds a PropertyDescriptorCollection for an owner object
 * from the attributed properties of a component. It caches the names, types and attributes for
 * each component type in a static dictionary that is filled once per type and never cleared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.ComponentModel;
using System.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
	internal static class CreationRuleHelper
	{
		/// <summary>
		/// Throws InvalidOperationException if TEnum is not an enum, or if a tagged field names a
		/// processor type that cannot be assigned to TCreationRule. Fields without the attribute
		/// are left out of the map. Two enum names that share one value parse to the same key, so
		/// Add throws ArgumentException.
		/// </summary>
		public static Dictionary<TEnum, TCreationRule> GetRuleProcessors<TEnum, TCreationRule>()
		{
			Type enmType = typeof(TEnum);

			//check the TEnum type is enum
			if (typeof(TEnum).BaseType != typeof(Enum))
				throw new InvalidOperationException();

			Dictionary<TEnum, TCreationRule> processors = new Dictionary<TEnum, TCreationRule>();
			foreach (FieldInfo item in enmType.GetFields())
			{
				object[] attrs = item.GetCustomAttributes(typeof(EnumItemProcessorAttribute), false);
				if (attrs != null && attrs.Length == 1)
				{
					EnumItemProcessorAttribute processorAttribute = (attrs[0] as EnumItemProcessorAttribute);

					//check processor's type is derive from TCreationRule
					if (!typeof(TCreationRule).IsAssignableFrom(processorAttribute.ProcessorType))
						throw new InvalidOperationException();

					// The processor type needs a public parameterless constructor. Each call
					// creates fresh processor instances, so separate callers never share one map.
					object processor = Activator.CreateInstance(processorAttribute.ProcessorType);
					TEnum item_ = (TEnum)Enum.Parse(enmType, item.Name);

					processors.Add(item_, (TCreationRule)processor);
				}
			}
			return processors;
		}

		private static Dictionary<string, Collection<ActivityPropertyInfo>> _cachedPropertyInfo = new Dictionary<string, Collection<ActivityPropertyInfo>>();

		private class ActivityPropertyInfo
		{
			public ActivityPropertyInfo() { Attributes = new List<Attribute>(); }
			public string PropertyName { get; set; }
			public Type PropertyType { get; set; }
			public List<Attribute> Attributes { get; set; }
		}

		/// <summary>
		/// Returns false only when the instance is not a CustomActivity and has no public property
		/// with that name. A null instance throws at GetType.
		/// </summary>
		public static bool SetPropertyValue(object instance, string propertyName, object newValue)
		{
			CustomActivity propertyCollectionInstance = instance as CustomActivity;
			if (propertyCollectionInstance != null)
			{
				propertyCollectionInstance.PropertyCollection_Set(propertyName, newValue, null);
				return true;
			}
			PropertyInfo property = instance.GetType().GetProperty(propertyName);
			if (property != null)
			{
				property.SetValue(instance, newValue, null);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Mirrors SetPropertyValue's lookup order. A null result can mean either that no property
		/// was found or that the property holds null.
		/// </summary>
		public static object GetPropertyValue(object instance, string propertyName)
		{
			CustomActivity propertyCollectionInstance = instance as CustomActivity;
			if (propertyCollectionInstance != null)
			{
				return propertyCollectionInstance.PropertyCollection_Get(propertyName);
			}
			PropertyInfo property = instance.GetType().GetProperty(propertyName);
			if (property != null)
			{
				return property.GetValue(instance, null);
			}
			return null;
		}

		private static void CreateNameProperty(PropertyDescriptorCollection properties, ActivityPropertyInfo item, Type ownerInstanceType)
		{
			ActivityPropertyDescriptor actDesc = new ActivityPropertyDescriptor(item.PropertyName, ownerInstanceType, item.PropertyType, item.Attributes.ToArray());
			if (actDesc != null)
				properties.Add(actDesc);
		}

		/// <summary>
		/// Only public properties that carry at least one attribute become descriptors. For
		/// example, a component with A marked [Category] and B unattributed yields one descriptor,
		/// for A. The cache key is the component's full type name, but descriptors are rebuilt on
		/// every call with the current owner type, so one cached entry serves different owners.
		/// </summary>
		public static PropertyDescriptorCollection GetProperties(object ownerInstance, object componentInstance)
		{
			PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
			string componentName = componentInstance.GetType().ToString();
			Type ownerInstanceType = ownerInstance.GetType();
			if (_cachedPropertyInfo.ContainsKey(componentName))
			{
				foreach (ActivityPropertyInfo item in _cachedPropertyInfo[componentName])
				{
					CreateNameProperty(properties, item, ownerInstanceType);
				}
			}
			else
			{
				Collection<ActivityPropertyInfo> cachedProperties = new Collection<ActivityPropertyInfo>();
				PropertyInfo[] propInfos = componentInstance.GetType().GetProperties();
				foreach (PropertyInfo item in propInfos)
				{
					object[] attrs = item.GetCustomAttributes(false);
					if (attrs != null && attrs.Length > 0)
					{
						ActivityPropertyInfo eleItem = new ActivityPropertyInfo();
						foreach (object attr in attrs)
						{
							eleItem.Attributes.Add(attr as Attribute);
						}
						eleItem.PropertyName = item.Name;
						eleItem.PropertyType = item.PropertyType;
						cachedProperties.Add(eleItem);

						CreateNameProperty(properties, eleItem, ownerInstanceType);
					}
				}
				_cachedPropertyInfo.Add(componentName, cachedProperties);
			}
			return properties;
		}
	}
}
