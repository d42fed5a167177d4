/*
 * Chooses whether points, lines, or both are drawn, coded 0 to 2.
 */
namespace AeccTraverseEditor
{
    public enum ObjectDrawType
    {
        ePointsAndLines = 0,
        ePoints = 1,
        eLines = 2

    }
}
