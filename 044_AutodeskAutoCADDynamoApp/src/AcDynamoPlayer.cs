/*
 * Public entry point that passes every launch argument unchanged to AcadDynamoPlayer.Launch, which
 * starts the player process and registers the callbacks for Dynamo opening and closing.
 */
namespace Autodesk.AutoCAD.DynamoApp
{
    public static class AcDynamoPlayer
    {
        public static void Launch(
            string hostname,
            string samplepath,
            string helplink,
            string releaseVer,
            bool asPlayer,
            System.Action playeropened,
            System.Action playerclosed,
            System.Action dynamoopened,
            System.Action dynamoclosed)
        {
            AcadDynamoPlayer.Launch(hostname, samplepath, helplink, releaseVer, asPlayer, playeropened, playerclosed, dynamoopened, dynamoclosed);
        }
    }
}
