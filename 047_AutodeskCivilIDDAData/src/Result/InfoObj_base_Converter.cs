/*
 * Lets Newtonsoft.Json deserialize properties declared as the registered base types. It reads each
 * object's "$typeid" and hands the JSON to the concrete class that Globals maps it to.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.Civil.IDDA.Data.Result {
    public class InfoObj_base_Converter : JsonConverter {
        public override bool CanConvert(Type objectType) {
            Globals.Initialize_globals();
            return Globals.global_types.Contains(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
            Globals.Initialize_globals();
            var item = JObject.Load(reader);


            Type mappedInfoObjType;
            // The mapped type is not in global_types, so ToObject with the same serializer does
            // not re-enter this converter. An unmapped typeid reaches the exception.
            if (Globals.global_typeid2ClassType_dict.TryGetValue(item["$typeid"].Value<string>(), out mappedInfoObjType))
                return item.ToObject(mappedInfoObjType, serializer);

            throw new Exception("Unknown type");  // if this exception is triggered ensure that the json schema exists
                                                   // and that it is added to the C# code 
        }

        /// <summary>
        /// Writes a "Type" key with the class name, then every readable property under its CLR
        /// name, such as Typeid and Value rather than $typeid and $value.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer) {
            JObject item = new JObject();
            var className = value.GetType();
            item.Add("Type", className.Name);


            foreach (var propertyInfo in className.GetProperties()) {
                if (propertyInfo.CanRead) // Check if the property is 'get'table
                    item.Add(propertyInfo.Name, JToken.FromObject(propertyInfo.GetValue(value), serializer));
            }

            item.WriteTo(writer);
        }
    }
}
