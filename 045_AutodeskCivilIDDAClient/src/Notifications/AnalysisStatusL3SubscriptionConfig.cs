/*
 * Describes a subscription to analysis status events for the current user, with a channel unique
 * to each instance and a filter on the event payload.
 */
using Autodesk.Civil.IDDA.Mgd;

namespace Autodesk.Civil.IDDA.Client.Notifications;

internal class AnalysisStatusL3SubscriptionConfig : IL3SubscriptionConfig
{
  /// <summary>
  /// Keeps events whose analysis has no resultId yet or that carry simulationProgress.
  /// </summary>
  private const string ANALYSIS_STATUS_SUBSCRIPTION_FILTER = "$[?(@.data.analysis.resultId == null || @.data.analysis.simulationProgress)]";

  private readonly AnalysisStatusNotificationServiceInfo serviceInfo = new AnalysisStatusNotificationServiceInfo();
  private readonly string configGuid = Guid.NewGuid().ToString();

  public string ChannelPrefix => "SWMMIFD-da";
  public string Channel => ChannelPrefix + "-" + configGuid;

  /// <summary>
  /// Recomputed on each access as the scoped event URN, then ":user:", then the current user id.
  /// </summary>
  public string EntityUrn => serviceInfo.GetScopedEventURN() + ":user:" + TokenUtils.GetUserId();
  public string EventType => serviceInfo.GetEventType();

  public IEnumerable<string> Filters => [ANALYSIS_STATUS_SUBSCRIPTION_FILTER];
}
