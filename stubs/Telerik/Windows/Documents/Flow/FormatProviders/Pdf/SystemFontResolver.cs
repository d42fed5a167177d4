// Stand-in for Telerik's flow documents: finds font files for PDFsharp in the system's font folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using PdfSharp.Fonts;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Pdf
{
    /// <summary>
    /// Maps font family names to font files for PDFsharp: the constructor indexes each .ttf and
    /// .otf under the font folders by a lowercase letters-and-digits key, and the first file found
    /// wins. Install runs once and sets it only if no resolver is set. ResolveTypeface tries
    /// suffixed names, then sans-serif fallbacks, then faces that GetFont reads from
    /// PdfSharp.WPFonts resources.
    /// </summary>
    internal sealed class SystemFontResolver : IFontResolver
    {
        private static readonly object Gate = new object();
        private static bool installed;
        private readonly Dictionary<string, string> files;

        private SystemFontResolver()
        {
            files = FontFolders()
                .Where(Directory.Exists)
                .SelectMany(folder => Directory.EnumerateFiles(folder, "*.*", SearchOption.AllDirectories))
                .Where(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".otf", StringComparison.OrdinalIgnoreCase))
                .GroupBy(f => Key(Path.GetFileNameWithoutExtension(f)))
                .ToDictionary(g => g.Key, g => g.First());
        }

        /// <summary>Makes this resolver PDFsharp's, once.</summary>
        public static void Install()
        {
            lock (Gate)
            {
                if (installed) return;
                installed = true;
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new SystemFontResolver();
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string name = Key(familyName ?? string.Empty);
            string[] boldSuffixes = { "bold", "bd", "b", "-bold" };
            string[] candidates = bold
                ? boldSuffixes.Select(s => name + s).Concat(new[] { name }).ToArray()
                : new[] { name, name + "regular", name + "book", name + "r" };
            foreach (string candidate in candidates)
            {
                if (files.TryGetValue(candidate, out string path))
                {
                    // A bold face asked for but only the regular one found is drawn bold by PDFsharp.
                    return new FontResolverInfo(path, bold && candidate == name, false);
                }
            }
            // Fall back to a sans-serif the system has, then to the font PDFsharp ships.
            foreach (string fallback in bold ? new[] { "dejavusansbold", "liberationsansbold", "arialbd" } : new[] { "dejavusans", "liberationsansregular", "arial" })
            {
                if (files.TryGetValue(fallback, out string path)) return new FontResolverInfo(path);
            }
            return new FontResolverInfo(bold ? "SegoeWP-Bold" : "SegoeWP");
        }

        public byte[] GetFont(string faceName)
        {
            if (File.Exists(faceName)) return File.ReadAllBytes(faceName);
            Assembly fonts = Assembly.Load("PdfSharp.WPFonts");
            using (Stream stream = fonts.GetManifestResourceStream("PdfSharp.WPFonts.Fonts." + faceName + ".ttf"))
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }

        private static IEnumerable<string> FontFolders()
        {
            yield return Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            yield return "/usr/share/fonts";
            yield return "/usr/local/share/fonts";
            yield return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts");
            yield return "/Library/Fonts";
        }

        private static string Key(string name) => new string(name.Where(char.IsLetterOrDigit).ToArray()).ToLowerInvariant();
    }
}
