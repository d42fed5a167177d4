// Stand-in for the visual-programming host's view: how strongly the home graph's notice bar shows a message.
namespace Dynamo.Wpf.ViewModels.Core
{
    public enum NotificationLevel
    {
        Mild,
        Moderate,
        Error
    }
}
