/*
 * Compiles C# or Visual Basic, given as source text or as a CodeDOM graph, into an in-memory or
 * on-disk assembly, and can also render a CodeDOM graph back to source text. Every public property
 * reads and writes one shared CompilerParameters object, so settings and added references persist
 * across all later calls. Each operation builds a fresh provider for the chosen language, and any
 * compile error is turned into a single QuickCompilerException.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using System.Security.Permissions;
using System.Text;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace Lanvitec.Core.CodeDom;

[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
public sealed class QuickCompiler
{
    /// <summary>
    /// Stays at the first enum member, CSharp, when the parameterless constructor is used, because
    /// only the language overload assigns it.
    /// </summary>
    private readonly QuickCompilerLanguage _language;

    private readonly CompilerParameters _options = new();

    public bool GenerateInMemory
    {
        get => _options.GenerateInMemory;
        set => _options.GenerateInMemory = value;
    }

    public bool GenerateExecutable
    {
        get => _options.GenerateExecutable;
        set => _options.GenerateExecutable = value;
    }

    public bool IncludeDebugInformation
    {
        get => _options.IncludeDebugInformation;
        set => _options.IncludeDebugInformation = value;
    }

    /// <summary>
    /// Returns the live collection, so anything added here goes straight into the shared options
    /// used by every compile.
    /// </summary>
    public StringCollection ReferencedAssemblies => _options.ReferencedAssemblies;

    public StringCollection EmbeddedResources => _options.EmbeddedResources;

    public StringCollection LinkedResources => _options.LinkedResources;

    public string CompilerOptions
    {
        get => _options.CompilerOptions;
        set => _options.CompilerOptions = value;
    }

    public string MainClass
    {
        get => _options.MainClass;
        set => _options.MainClass = value;
    }

    public string OutputAssembly
    {
        get => _options.OutputAssembly;
        set => _options.OutputAssembly = value;
    }

    public bool TreatWarningsAsErrors
    {
        get => _options.TreatWarningsAsErrors;
        set => _options.TreatWarningsAsErrors = value;
    }

    public int WarningLevel
    {
        get => _options.WarningLevel;
        set => _options.WarningLevel = value;
    }

    public QuickCompiler()
    {
        // Both constructors run this line, because the language overload chains to this(), so
        // every instance starts with System.dll referenced.
        _options.ReferencedAssemblies.Add("System.dll");
    }

    public QuickCompiler(QuickCompilerLanguage language) : this()
    {
        _language = language;
    }

    public Assembly Compile(string code)
    {
        // A new provider is built on each call; none is cached between compilations.
        CompilerResults results = CreateCompiler(_language).CompileAssemblyFromSource(_options, code);

        ThrowIfCompileErrors(results);

        return results.CompiledAssembly;
    }

    public Assembly Compile(CodeNamespace theNamespace)
    {
        // Wrapping the namespace in a new compile unit lets it reuse the compile-unit overload and
        // its error handling.
        var compileUnit = new CodeCompileUnit();

        compileUnit.Namespaces.Add(theNamespace);

        return Compile(compileUnit);
    }

    public Assembly Compile(CodeCompileUnit compileUnit)
    {
        CompilerResults results = CreateCompiler(_language).CompileAssemblyFromDom(_options, compileUnit);

        ThrowIfCompileErrors(results);

        return results.CompiledAssembly;
    }

    public string CreateSourceCode(CodeNamespace theNamespace)
    {
        var compileUnit = new CodeCompileUnit();

        compileUnit.Namespaces.Add(theNamespace);

        return CreateSourceCode(compileUnit);
    }

    public string CreateSourceCode(CodeCompileUnit unit)
    {
        var sb = new StringBuilder();

        using (var sw = new StringWriter(sb, CultureInfo.CurrentCulture))
        {
            CodeDomProvider compiler = CreateCompiler(_language);
            // The "C" bracing style puts each opening brace on its own line in the generated text.
            var cgo = new CodeGeneratorOptions
            {
                BracingStyle = "C"
            };
            compiler.GenerateCodeFromCompileUnit(unit, sw, cgo);

            return sb.ToString();
        }
    }

    private static CodeDomProvider CreateCompiler(QuickCompilerLanguage language)
    {
        // An undefined value, such as an int cast to the enum, falls through to the exception
        // instead of defaulting to a language.
        return language switch
        {
            QuickCompilerLanguage.CSharp => new CSharpCodeProvider(),
            QuickCompilerLanguage.VisualBasic => new VBCodeProvider(),
            _ => throw new QuickCompilerException(ErrorStringUnableToCreateCompilerForLanguage)
        };
    }

    private const string ErrorStringUnableToCreateCompilerForLanguage =
        "Unable to create a compiler for the specified language";

    private static void ThrowIfCompileErrors(CompilerResults results)
    {
        // Warnings alone never throw, because only HasErrors is checked here.
        if (!results.Errors.HasErrors)
        {
            return;
        }

        var errors = new StringBuilder("Errors: ");

        // Once an error exists, every entry is listed, warnings included.
        foreach (CompilerError err in results.Errors)
        {
            // Each entry becomes one line, for example "CS1002, (3,15), ; expected".
            errors.AppendFormat(CultureInfo.InvariantCulture, "{0}, ({1},{2}), {3}{4}",
            err.ErrorNumber, err.Line, err.Column, err.ErrorText, Environment.NewLine);
        }

        throw new QuickCompilerException(errors.ToString());
    }
}
