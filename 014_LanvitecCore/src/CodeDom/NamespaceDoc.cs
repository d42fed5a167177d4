namespace Lanvitec.Core.CodeDom;

/// <summary>
/// Description for CodeDom
/// </summary>
internal class NamespaceDoc
{
}
