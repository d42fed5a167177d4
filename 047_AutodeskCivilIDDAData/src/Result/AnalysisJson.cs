/*
 * Holds the fields common to an analysis job and reads error records whose detail shape depends on
 * their type. ErrorConverter loads the object and reads type, then deserializes detail into the
 * matching class. It passes the same serializer so that nested settings and converters still
 * apply.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.Civil.IDDA.Data.Result
{
    public abstract class AnalysisBase
    {
        public string id { get; set; } = string.Empty;
        public string startTime { get; set; } = string.Empty;
        public string expiresAt { get; set; } = string.Empty;
        public string status { get; set; } = string.Empty;
        /// <summary>
        /// Stays null when the payload has no simulationProgress.
        /// </summary>
        [JsonProperty("simulationProgress")]
        public AnalysisSimulationProgress? simulationProgress { get; set; }
        public string userId { get; set; } = string.Empty;
        public string tenantId { get; set; } = string.Empty;
    }

    public class ErrorConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(AnalysisStatus.Error);
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            var error = new AnalysisStatus.Error();

            JObject jsonObject = JObject.Load(reader);

            if (jsonObject.ContainsKey("type"))
            {
                error.type = jsonObject["type"].Value<string>();
            }

            // Matching is exact and case-sensitive. For example, type "Range" with a detail object
            // yields a RangeErrorDetail, while "range", an unlisted type, or a missing type or
            // detail leaves detail untouched.
            switch (error.type)
            {
                case "Mismatched Values":
                    if (jsonObject.ContainsKey("detail"))
                    {
                        error.detail = jsonObject["detail"].ToObject<AnalysisStatus.MismatchedValuesErrorDetail>(serializer);
                    }
                    break;
                case "Misaligned Levels":
                    if (jsonObject.ContainsKey("detail"))
                    {
                        error.detail = jsonObject["detail"].ToObject<AnalysisStatus.MisalignedLevelsErrorDetail>(serializer);
                    }
                    break;
                case "Range":
                    if (jsonObject.ContainsKey("detail"))
                    {
                        error.detail = jsonObject["detail"].ToObject<AnalysisStatus.RangeErrorDetail>(serializer);
                    }
                    break;
            }

            return error;
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            // Only reading is supported; serializing an Error through this converter throws.
            throw new NotSupportedException();
        }
    }
}
