/*
 * Base class whose InverseType returns null unless a subclass overrides it.
 */
namespace Autodesk.Civil.UiCogo.Inverse
{
    class CogoInverse
    {

        public virtual string InverseType { get { return null; } }


    }
}
