/*
 * Declares an empty internal class in this namespace, with no members or behavior.
 */
namespace Lanvitec.Core.Extensions.NumericalMathExtensions;

internal class NamespaceDoc
{
}
