/*
 * Chooses whether generated values must be distinct or may repeat.
 */
namespace Lanvitec.Core.Cryptography;

public enum ValueGeneration
{
    UniqueValuesOnly,

    DuplicatesAllowed
}
