namespace Lanvitec.Core.Configuration;

/// <summary>
/// Description for Configuration
/// </summary>
internal class NamespaceDoc
{
}
