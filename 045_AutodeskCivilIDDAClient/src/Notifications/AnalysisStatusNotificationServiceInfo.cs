/*
 * Chooses the analysis event stage string for the current environment and builds from it the event
 * type and scoped URN that the subscription config uses.
 */
using Autodesk.Civil.IDDA.Mgd;

namespace Autodesk.Civil.IDDA.Client.Notifications;

internal class AnalysisStatusNotificationServiceInfo : L3ServiceInfo
{
  private static readonly Dictionary<EnvironmentType, string> eventStage = new Dictionary<EnvironmentType, string>
  {
    { EnvironmentType.Dev, "autodesk.water.analysis.dev" },
    { EnvironmentType.QA, "autodesk.water.analysis.qa" },
    { EnvironmentType.Prod, "autodesk.water.analysis.prod" }
  };

  private readonly string eventType;

  public AnalysisStatusNotificationServiceInfo() : base(ServiceUtils.GetEnvironmentType())
  {
    // An environment missing from eventStage is written to the console and falls back to the Prod
    // stage.
    if (!eventStage.TryGetValue(EnvType, out eventType))
    {
      Console.WriteLine($"Invalid Environment Type: {EnvType}");
      // default to Prod
      eventType = "autodesk.water.analysis.prod";
    }
  }

  public override string GetEventType()
  {
    // Example: the Dev stage string gives that string followed by
    // ":entity.analysis.updated-1.0.0", and GetScopedEventURN gives "urn:" plus the same stage
    // string.
    return eventType + ":entity.analysis.updated-1.0.0";
  }

  public override string GetScopedEventURN()
  {
    return "urn:" + eventType;
  }
}
