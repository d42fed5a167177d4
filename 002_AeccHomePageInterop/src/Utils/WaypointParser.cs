/*
 * Reads a JSON object into a Waypoint and reports problems through a message string instead of
 * throwing.
 */
using System;
using Newtonsoft.Json.Linq;

namespace AeccHomePageInterop.Utils
{
    public class WaypointParser
    {
        /// <summary>
        /// Always returns a Waypoint, which may be partly filled. An empty errorMsg means success.
        /// A missing name sets the error, but attributes are still read. An exception message
        /// replaces any earlier error.
        /// </summary>
        public static Waypoint Parse(string json, out string errorMsg)
        {
            errorMsg = "";
            Waypoint waypoint = new Waypoint("");
            try
            {
                JObject jsonObj = JObject.Parse(json);

                waypoint.m_name = (string) jsonObj["name"];
                if (string.IsNullOrEmpty(waypoint.m_name))
                {
                    errorMsg = "Waypoint name is missing";
                }

                const string kAttributes = "attributes";
                if (jsonObj.ContainsKey(kAttributes))
                {
                    foreach (var jitem in jsonObj[kAttributes].Children<JProperty>())
                    {
                        // An attribute value that cannot be cast to string throws. The throw is
                        // caught below, and attributes added before it are kept.
                        waypoint.m_attributes.Add(jitem.Name, (string) jitem.Value);
                    }
                }
            }
            catch (Exception e)
            {
                errorMsg = e.Message;
            }

            return waypoint;
        }
    }
}
