// Stand-in for the civil layer: a group of band labels of a profile view, and finding those of a view by band kind.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.DatabaseServices
{
    public class ProfileBandLabelGroup : Label
    {
        public ProfileBandLabelGroup() { }

        /// <summary>The band label groups of the view, of the kind given (all kinds where the class is null or this one).</summary>
        public static ObjectIdCollection GetAvailableLabelGroupIds(RXClass bandClass, ObjectId profileViewId, bool includeSubclasses)
        {
            var ids = new ObjectIdCollection();
            foreach (ObjectId id in LabelLookup.Of<ProfileBandLabelGroup>(profileViewId))
            {
                var type = id.GetObject(OpenMode.ForRead).GetType();
                if (bandClass == null || bandClass.Type == type || (includeSubclasses && bandClass.Type.IsAssignableFrom(type)) || !typeof(ProfileBandLabelGroup).IsAssignableFrom(bandClass.Type))
                    ids.Add(id);
            }
            return ids;
        }
    }
}
