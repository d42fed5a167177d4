// Stand-in for the host bridge of the drainage analysis add-in: the signed-in session and service environment.
using System;

namespace Autodesk.Civil.IDDA.Mgd
{
    /// <summary>
    /// The host's sign-in session is read from the environment: IDDA_ACCESS_TOKEN holds the token of
    /// the signed-in user (none means signed out), IDDA_ENVIRONMENT names the service environment
    /// (Dev, QA or Prod; Prod when unset).
    /// </summary>
    public static class ServiceUtils
    {
        public static string GetO2Tk(string scope)
        {
            return Environment.GetEnvironmentVariable("IDDA_ACCESS_TOKEN") ?? string.Empty;
        }

        public static bool IsAuthenticated()
        {
            return !string.IsNullOrEmpty(GetO2Tk("data:read"));
        }

        public static EnvironmentType GetEnvironmentType()
        {
            return Enum.TryParse(Environment.GetEnvironmentVariable("IDDA_ENVIRONMENT"), true, out EnvironmentType env)
                ? env
                : EnvironmentType.Prod;
        }
    }
}
