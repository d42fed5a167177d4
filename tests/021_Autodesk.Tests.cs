/*
 * Checks that ADPManager.Instance returns -1 for a tracked event before Initialize and 0 after it;
 * UnInitialize sits in finally, so it runs even when the assertion throws.
 */
using Autodesk.SubassemblyComposer.ADP;
using Xunit;

namespace Tests
{
    public class AdpManagerTests
    {
        [Fact]
        public void TrackEventIsDroppedUntilInitialized()
        {
            var waypoint = new ADPWaypoint("Open");
            waypoint.AddAttribute("File", "road.pkt");

            Assert.Equal(-1, ADPManager.Instance.TrackEvent(waypoint));

            ADPManager.Instance.Initialize("2027");
            try
            {
                Assert.Equal(0, ADPManager.Instance.TrackEvent(waypoint));
            }
            finally
            {
                ADPManager.Instance.UnInitialize();
            }
        }
    }
}
