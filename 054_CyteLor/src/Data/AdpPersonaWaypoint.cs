/*
 * Builds the persona-survey waypoint: the constructor names the event and attaches two attributes,
 * the discipline list and the job role, each turned into text by PersonaDataConversion before it
 * is added.
 */
using Autodesk.Civil.Internal;

namespace CyteLor.Data
{
    class AdpPersonaWaypoint : AdpWaypoint
    {
        private const string ADP_WAYPOINT_PERSONA_SURVEY = "CIV3D.PersonaSurvey";
        private const string ADP_ATTR_DISCIPLINES = "Disciplines";
        private const string ADP_ATTR_JOB_ROLE = "JobRole";

        public AdpPersonaWaypoint(ProfileDiscipline[] disciplines, string jobRole) : base(ADP_WAYPOINT_PERSONA_SURVEY)
        {
            var conv = new PersonaDataConversion();
            addAttribute(ADP_ATTR_DISCIPLINES, conv.DisciplinesToString(disciplines), false);
            addAttribute(ADP_ATTR_JOB_ROLE, conv.EncodeJobRole(jobRole), false);
        }
    }
}
