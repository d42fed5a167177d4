/*
 * Holds a shape's corridor code name and the links that outline it.
 */
using System.Collections.Generic;

namespace Autodesk.Civil.BrileTra.ViewModel
{
    public class RehabShapeData
    {
        public string codeName;
        public List<SALink> saLinks;
    }
}
