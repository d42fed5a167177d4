namespace Autodesk.Civil.IDDA.Client.Notifications;

/// <summary>
/// Follows one entity (an analysis) until the token is cancelled: every two seconds the poll
/// function fetches its state and the update callback receives it. Push delivery
/// (AnalysisStatusL3SubscriptionConfig) needs the host's notification channel, which this client
/// does not open, so real-time mode follows the entity by polling as well.
/// </summary>
public class NotificationsHandler<T>
{
    private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(2);

    private readonly Func<string, T> poll;
    private readonly Action<T> onUpdate;
    private readonly CancellationToken token;

    public NotificationsHandler(Func<string, T> poll, Action<T> onUpdate, bool realTimeNotifications, CancellationToken token)
    {
        this.poll = poll;
        this.onUpdate = onUpdate;
        this.token = token;
    }

    /// <summary>
    /// Returns at once; updates arrive on a worker thread. A failed poll is logged and retried at
    /// the next interval.
    /// </summary>
    public Task StartListening(string entityId)
    {
        return Task.Run(async () =>
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    onUpdate(poll(entityId));
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    Logger.LogError(ex.Message);
                }
                try
                {
                    await Task.Delay(PollInterval, token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
            }
        });
    }
}
