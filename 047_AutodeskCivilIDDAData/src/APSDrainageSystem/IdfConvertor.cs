/*
 * Newtonsoft converter for IDF storm details that accepts both "durationIntensities" and
 * "durationIntensitys" when reading but writes only "durationIntensitys". On read, the alternate
 * name is copied to the expected one before normal deserialization. On write, it emits
 * returnPeriod, durationIntensitys and, when the object is also a base storm detail, guid.
 */
using Autodesk.Civil.IDDA.API.Data.AnalysisModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;

public class IdfConvertor : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        // Only the exact type matches, so derived types are not handled by this converter.
        return objectType == typeof(Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0);
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        // Load the JSON into a JObject
        var jsonObject = JObject.Load(reader);

        // When both names are present, the existing durationIntensitys is kept, and
        // durationIntensities stays in the object unchanged.
        if (jsonObject["durationIntensities"] != null && jsonObject["durationIntensitys"] == null)
        {
            jsonObject["durationIntensitys"] = jsonObject["durationIntensities"];
        }

        // Continue with standard deserialization
        return jsonObject.ToObject<Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0>(serializer);
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        if (value is Autodesk_aec_water_rainfall_idf_idfStormDetail_1_0_0 idfStormDetail)
        {
            // Only the properties written below appear in the output. Any other property of the
            // object is left out.
            writer.WriteStartObject();

            // Write each property manually
            writer.WritePropertyName("returnPeriod");
            writer.WriteValue(idfStormDetail.ReturnPeriod);

            writer.WritePropertyName("durationIntensitys");
            // Passing the list through the serializer applies its settings and converters to each
            // nested item.
            serializer.Serialize(writer, idfStormDetail.DurationIntensitys);

            if (idfStormDetail is Autodesk_aec_water_rainfall_baseStormDetail_1_0_0 baseStormDetail)
            {
                writer.WritePropertyName("guid");
                writer.WriteValue(baseStormDetail.Guid);
            }

            writer.WriteEndObject();
        }
        else
        {
            // Fallback to default serialization
            serializer.Serialize(writer, value);
        }
    }
}
