// Stand-in for the host GIS layer's API: the progress meter with a cancel button.
namespace Autodesk.Gis.Map.UI
{
    public class ProgressIndicator
    {
        private bool canceled;

        /// <summary>Pressing the meter's cancel button.</summary>
        public void Cancel() => canceled = true;

        public bool IsCanceled() => canceled;
    }
}
