/*
 * Holds an empty internal class with no members.
 */
namespace Lanvitec.Core.Extensions.ICollectionExtensions
{
	internal class NamespaceDoc
	{
	}
}
