/*
 * Sign categories whose underlying values -1, 0 and 1 match the sign.
 */
namespace Lanvitec.Core;

public enum NumberSign
{
    Negative = -1,
    Zero = 0,
    Positive = 1
}
