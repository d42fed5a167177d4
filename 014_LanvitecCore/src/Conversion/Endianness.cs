/*
 * Byte order choices: least significant byte first, or most significant first.
 */
namespace Lanvitec.Core.Conversion;

public enum Endianness
{
    LittleEndian,
    BigEndian
}
