/*
 * Reads key/value pairs from the assemblySettings element of a file named after the assembly's
 * CodeBase with ".config" appended, parsed by DictionarySectionHandler. An instance caches that
 * dictionary, the indexer reads from it, and Reload replaces it.
 */
using System.Collections;
using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Lanvitec.Core.Configuration;

public class AssemblySettings
{
    private IDictionary _settings;

    /// <summary>
    /// NoInlining keeps GetCallingAssembly reporting the real caller rather than a frame merged by
    /// inlining.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AssemblySettings() : this(Assembly.GetCallingAssembly())
    {
    }

    public AssemblySettings(Assembly asm)
    {
        _settings = GetConfig(asm);
    }

    public string this[string key]
    {
        get
        {
            string ret = string.Empty;

            if (_settings != null)
            {
                ret = _settings[key] as string;
            }

            // A missing key, a non-string value or an absent settings dictionary all come back as
            // an empty string, never null.
            return ret ?? string.Empty;
        }
    }

    public void Reload()
    {
        _settings = GetConfig(Assembly.GetCallingAssembly());
    }

    public void Reload(Assembly asm)
    {
        _settings = GetConfig(asm);
    }

    public static IDictionary GetConfig()
    {
        return GetConfig(Assembly.GetCallingAssembly());
    }

    public static IDictionary GetConfig(Assembly asm)
    {
        string path = asm.CodeBase + ".config";

        try
        {
            var doc = new XmlDocument();
            doc.Load(new XmlTextReader(path) { DtdProcessing = DtdProcessing.Prohibit });
            XmlNodeList nodeList = doc.GetElementsByTagName("assemblySettings");

            foreach (XmlNode node in nodeList)
            {
                if (node.LocalName == "assemblySettings")
                {
                    var dsh = new DictionarySectionHandler();
                    return (IDictionary)dsh.Create(null, null, node);
                }
            }
        }
        catch
        {
        }

        // This is reached when the file can't be loaded or parsed, because the exception is
        // swallowed, or when it has no assemblySettings element.
        return null;
    }
}
