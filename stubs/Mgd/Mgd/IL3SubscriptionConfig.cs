// Stand-in for the host bridge of the drainage analysis add-in: a push-notification subscription.
using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.Mgd
{
    public interface IL3SubscriptionConfig
    {
        string ChannelPrefix { get; }
        string Channel { get; }
        string EntityUrn { get; }
        string EventType { get; }
        IEnumerable<string> Filters { get; }
    }
}
