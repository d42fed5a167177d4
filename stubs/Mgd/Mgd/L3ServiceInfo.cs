// Stand-in for the host bridge of the drainage analysis add-in: base of a push-notification service description.
namespace Autodesk.Civil.IDDA.Mgd
{
    public abstract class L3ServiceInfo
    {
        protected L3ServiceInfo(EnvironmentType envType)
        {
            EnvType = envType;
        }

        public EnvironmentType EnvType { get; }

        public abstract string GetEventType();

        public abstract string GetScopedEventURN();
    }
}
