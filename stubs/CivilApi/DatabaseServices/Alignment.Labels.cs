// Stand-in for the civil layer: an alignment's labels, its site's name and the next free alignment name.
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Alignment
    {
        public string SiteName => Part.NameOf(SiteId);

        /// <summary>The label groups along the alignment (station, geometry point labels...).</summary>
        public ObjectIdCollection GetAlignmentLabelGroupIds() => LabelLookup.Of<StationOffsetLabel>(ObjectId);

        /// <summary>Every label attached to the alignment.</summary>
        public ObjectIdCollection GetAlignmentLabelIds() => LabelLookup.Of<Label>(ObjectId);

        /// <summary>The name itself where no alignment of the working drawing has it, else the name with the first free " (n)" after it.</summary>
        public static string GetNextUniqueName(string baseName)
        {
            var database = HostApplicationServices.WorkingDatabase;
            var names = database == null ? new string[0] : DrawingObjects.Where<Alignment>(database, a => !a.IsErased).Select(a => a.Name).ToArray();
            if (!names.Contains(baseName))
                return baseName;
            int n = 1;
            while (names.Contains(baseName + " (" + n + ")"))
                n++;
            return baseName + " (" + n + ")";
        }
    }
}
