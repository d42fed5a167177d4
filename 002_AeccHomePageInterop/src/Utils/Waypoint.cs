/*
 * Holds a waypoint name and its string attributes; WaypointParser fills it from JSON.
 */
using System.Collections.Generic;

namespace AeccHomePageInterop.Utils
{
    public class Waypoint
    {
        public string m_name;
        public Dictionary<string, string> m_attributes;

        public Waypoint(string name)
        {
            m_name = name;
            m_attributes = new Dictionary<string, string>();
        }
    }
}
