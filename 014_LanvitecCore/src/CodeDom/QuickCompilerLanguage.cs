namespace Lanvitec.Core.CodeDom;

/// <summary>
/// Identifies the language in which the <see cref="QuickCompiler"/>  will target code generation.
/// </summary>
public enum QuickCompilerLanguage
{
    /// <summary>
    /// Target code generation for the C#.NET language - this is default
    /// </summary>
    CSharp,

    /// <summary>
    /// Target code generation for the Visual Basic.NET language
    /// </summary>
    VisualBasic
}
