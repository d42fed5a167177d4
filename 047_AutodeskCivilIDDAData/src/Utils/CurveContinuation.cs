namespace Autodesk.Civil.IDDA.Data.Utils;

/// <summary>
/// What a time-elevation curve does after its last point: hold the last level, or keep only the
/// rising part.
/// </summary>
public enum CurveContinuation
{
    Constant,
    OnlyRising,
}
