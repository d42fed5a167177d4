// Stand-in for the civil layer: the elements of a profile, in station order.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileEntityCollection : IEnumerable<ProfileEntity>
    {
        /// <summary>
        /// Wraps the given list itself, so its later changes show here.
        /// </summary>
        private readonly List<ProfileEntity> entities;

        internal ProfileEntityCollection(List<ProfileEntity> entities)
        {
            this.entities = entities;
        }

        public int Count => entities.Count;

        public ProfileEntity this[int index] => entities[index];

        public IEnumerator<ProfileEntity> GetEnumerator() => entities.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
