// Stand-in for the DGN program's COM interface: an open design file, saved as a plain text design file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Bentley.Interop.MicroStationDGN
{
    public class DesignFile
    {
        private readonly ApplicationClass application;
        private readonly bool readOnly;
        private readonly string seedFile;
        private readonly List<string> content;

        internal DesignFile(ApplicationClass application, string fullName, bool readOnly, string seedFile)
        {
            this.application = application;
            FullName = fullName;
            this.readOnly = readOnly;
            this.seedFile = seedFile;
            content = File.ReadAllLines(fullName).ToList();
            // A file that is already a design file keeps its body; a drawing is translated whole.
            if (content.Count > 0 && content[0].StartsWith("DGN ", StringComparison.Ordinal))
            {
                content = content.SkipWhile(l => l.Length > 0).Skip(1).ToList();
            }
        }

        public string FullName { get; private set; }

        /// <summary>Writes the design file: a header naming format, source and seed, a blank line, then the translated drawing.</summary>
        public void SaveAs(string NewFileName, bool Overwrite, MsdDesignFileFormat NewFormat)
        {
            if (File.Exists(NewFileName) && !Overwrite)
                throw new COMException("File exists: " + NewFileName);
            var format = NewFormat == MsdDesignFileFormat.msdDesignFileFormatV7 ? "V7" : "V8";
            var lines = new List<string>
            {
                "DGN " + format,
                "Source=" + FullName,
                "Seed=" + seedFile,
                string.Empty,
            };
            lines.AddRange(content);
            File.WriteAllLines(NewFileName, lines);
            FullName = NewFileName;
        }

        public void Save()
        {
            if (readOnly)
                return;
            SaveAs(FullName, true, MsdDesignFileFormat.msdDesignFileFormatCurrent);
        }

        public void Close()
        {
            application.Closed(this);
        }
    }
}
