/*
 * Converts paths to prefixed Base64 ids and back, builds the JSON result envelopes, and turns
 * strings into uppercase hex of their UTF-8 bytes and back. ToJSONResult always hex-encodes its
 * payload, so a reader must undo it with the UTF8Decoder scheme.
 */
using AeccHomePageInterop.Models;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.DesktopConnector.API;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Text;

namespace AeccHomePageInterop.Utils
{
    class ConverterUtils
    {
        private const string ID_PREFIX = "dc-urn:";
        private const string RETURN_CODE_KEY = "retCode";
        private const string RETURN_VALUE_KEY = "retValue";
        private const string RETURN_ERROR_STRING_KEY = "retErrorString";
        /// <summary>
        /// Example: path "a" is the UTF-8 byte 0x61, whose Base64 is "YQ==", so the id is
        /// "dc-urn:YQ==".
        /// </summary>
        public static string ConvertPathToId(string path)
        {
            return ID_PREFIX + Convert.ToBase64String(Encoding.UTF8.GetBytes(path));
        }

        public static string ConvertIdToPath(string id)
        {
            // An id without the prefix gives an empty string instead of an error; a prefixed id
            // whose rest is not valid Base64 makes FromBase64String throw FormatException.
            if (!id.StartsWith(ID_PREFIX))
                return string.Empty;
            return Encoding.UTF8.GetString(Convert.FromBase64String(id.Substring(ID_PREFIX.Length)));
        }

        public static string ToJSONResult(ReturnCode retCode, string data)
        {
            var dataToken = JToken.FromObject(UTF8Encoder(data));

            JObject json = new JObject();
            // Only Success puts the payload under retValue; every other code puts it under
            // retErrorString.
            json.Add(RETURN_CODE_KEY, (int)retCode);
            if (retCode == ReturnCode.Success)
            {
                json.Add(RETURN_VALUE_KEY, dataToken);
            }
            else
            {
                json.Add(RETURN_ERROR_STRING_KEY, dataToken);
            }

            return JsonConvert.SerializeObject(json, Formatting.Indented);
        }

        public static string ToJSONResult(ReturnCode retCode, JToken data)
        {
            var dataStr = JsonConvert.SerializeObject(data, Formatting.Indented);
            return ToJSONResult(retCode, dataStr);
        }

        public static string UTF8Encoder(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            var sb = new StringBuilder();
            for (int index = 0; index < bytes.Length; index++)
            {
                // Each byte becomes two uppercase hex digits, so "Hi" (0x48, 0x69) becomes "4869".
                sb.Append(bytes[index].ToString("X2"));
            }
            return sb.ToString();
        }

        public static string UTF8Decoder(string data)
        {
            var bytes = StringToByteArray(data);
            var retStr = Encoding.UTF8.GetString(bytes);
            return retStr;
        }

        private static byte[] StringToByteArray(String hex)
        {
            // Pairs are read from each even index, so "4869" gives "48" and "69"; an odd length
            // makes the last Substring throw, and a non-hex digit makes Convert.ToByte throw
            // FormatException.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Convert datetime to string using local time, if the given datetime is datetime's min value, return an empty string
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string DateTimeString(DateTime dt) {
            return dt != DateTime.MinValue ? dt.ToLocalTime().ToString("F") : "";
        }
    }
}
