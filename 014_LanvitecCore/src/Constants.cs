namespace Lanvitec.Core;

// Lanvitec.Math builds into this assembly too, so the plain name Math would find that namespace first.
using Math = System.Math;

public static class Constants
{
    /// <summary>
    /// Equal to 2 to the power of -50, a tolerance for double comparisons.
    /// </summary>
    public const double EpsilonD = 0.0000000000000008881784197001252;
    /// <summary>
    /// Equal to 2 to the power of -21, a tolerance for float comparisons.
    /// </summary>
    public const float EpsilonF = 0.00000047683716f;
    public const double HalfPI = Math.PI / 2.0;
    public const double PI = Math.PI;
    public const double SquaredPI = PI * PI; //~9.8696
    public const double TwoPI = Math.PI * 2.0;
}
