/*
 * Four form modes, numbered 0 to 3 in declaration order as commented.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    internal enum CodeSetStyleFormMode
    {
        ForLinks, //0
        ForPoints, //1
        ForShapes, //2
        ForOptions //3
    }
}
