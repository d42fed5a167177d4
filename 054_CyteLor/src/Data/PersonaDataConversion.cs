/*
 * Turns survey answers into fixed text codes. A set of disciplines becomes a sorted,
 * semicolon-joined list of short codes, and a job-role resource id becomes its English label.
 * Unknown values map to an empty string rather than raising an error.
 */
using System;
using System.Linq;

namespace CyteLor.Data
{
    public class PersonaDataConversion
    {
        private const string ADP_ATTR_DISCIPLINE_DELIM = ";";

        /// <summary>
        /// Sorting by the enum's underlying values makes the output independent of input order. For
        /// example, {Rail, LandSiteDev} sorts to LandSiteDev (1) then Rail (4) and yields
        /// "LAND;RAIL". Duplicates are kept, and an empty array gives an empty string.
        /// </summary>
        public string DisciplinesToString(ProfileDiscipline[] disciplines)
        {
            var result = string.Empty;
            var sortedDisciplines = disciplines.ToList();
            sortedDisciplines.Sort();
            foreach (var discipline in sortedDisciplines)
            {
                result += EncodeDiscipline(discipline);
                result += ADP_ATTR_DISCIPLINE_DELIM;
            }
            // Only the one delimiter appended after the last code is removed. An unknown
            // discipline still adds its delimiter, so {LandSiteDev, (ProfileDiscipline)256} gives
            // "LAND;;", which is trimmed to "LAND;".
            if (result.EndsWith(ADP_ATTR_DISCIPLINE_DELIM, StringComparison.Ordinal))
                result = result.Substring(0, result.Length - ADP_ATTR_DISCIPLINE_DELIM.Length);
            return result;
        }

        /// <summary>
        /// Values outside the eight named members, including bitwise combinations of them, fall
        /// through to an empty code.
        /// </summary>
        private string EncodeDiscipline(ProfileDiscipline discipline)
        {
            switch (discipline)
            {
                case ProfileDiscipline.LandSiteDev:      return "LAND";
                case ProfileDiscipline.RoadHighways:     return "ROAD";
                case ProfileDiscipline.Rail:             return "RAIL";
                case ProfileDiscipline.CivilStructures:  return "CIV";
                case ProfileDiscipline.Environmental:    return "ENV";
                case ProfileDiscipline.Utitilies:        return "UTIL";
                case ProfileDiscipline.Energy:           return "ENGY";
                case ProfileDiscipline.Other:            return "OTHR";
            }
            return string.Empty;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Any other id, including null, matches no case and
        /// returns an empty string.
        /// </summary>
        public string EncodeJobRole(string jobRoleResId)
        {
            switch (jobRoleResId)
            {
                case "STR_JobRole_LandSiteEngineer":                return "Land / Site Engineer";
                case "STR_JobRole_RoadsHighwayEngineer":            return "Roads / Highway Engineer";
                case "STR_JobRole_BridgeStructuresEngineer":        return "Bridge / Structures Engineer";
                case "STR_JobRole_RailTrackEngineer":               return "Rail Track Engineer";
                case "STR_JobRole_TransportationUrbanPlanner":      return "Transportation / Urban Planner";
                case "STR_JobRole_MiningEngineer":                  return "Mining Engineer";
                case "STR_JobRole_CadTechnicianDrafter":            return "CAD Technician / Drafter";
                case "STR_JobRole_CivilEngineeringTechnicianDesigner": return "Civil Engineering Technician / Designer";
                case "STR_JobRole_GeotechnicalEngineer":            return "Geotechnical Engineer";
                case "STR_JobRole_HydrologistHydraulicsEngineer":   return "Hydrologist / Hydraulics Engineer";
                case "STR_JobRole_Surveyor":                        return "Surveyor";
                case "STR_JobRole_BimManager":                      return "BIM Manager";
                case "STR_JobRole_ProjectManager":                  return "Project Manager";
            }
            return string.Empty;
        }
    }
}
