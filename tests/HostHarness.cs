// Runs the program's start as its users do: `mono bin/Host.exe [args]`, the given lines typed on standard input.
//   var run = HostHarness.Run(new[] { "QAFLAGS", "328", "InternalTestPersona" });
//   Assert.Equal(0, run.ExitCode); Assert.Contains("...", run.Output);
//   HostHarness.Run(lines, "drawing.dwg", "--sysvar", "INTERNETACCESS=1");   // drawing and/or settings
//   HostHarness.Run(lines, "--parts", "CyteLor");   // load only these part assemblies
//   string dwg = HostHarness.TempDrawing("{\"Type\":\"Line\",\"Handle\":\"100\",\"Data\":{\"StartPoint\":[0,0,0],\"EndPoint\":[5,0,0]}}");
//   (the drawing text format: one JSON object a line, see stubs/CadApi/DatabaseServices/DrawingFile.cs;
//   the typed line "SAVEAS" then a path writes the drawing back for a test to read)
// Output holds everything the host wrote (prompts with the typed lines echoed, messages, errors).
// Each run is a new process: the host's state (documents, system variables, loaded parts) is
// static, so runs inside the test process would leak into each other. The host and the parts a
// test needs must be built into bin/ at the repository root (ProjectReference them from Tests).
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace Tests
{
    public sealed class HostRun
    {
        public HostRun(int exitCode, string output)
        {
            ExitCode = exitCode;
            Output = output;
        }

        public int ExitCode { get; }
        public string Output { get; }

        /// <summary>How many times a text occurs in the output.</summary>
        public int Count(string text)
        {
            int count = 0;
            for (int at = Output.IndexOf(text, StringComparison.Ordinal); at >= 0; at = Output.IndexOf(text, at + text.Length, StringComparison.Ordinal))
                count++;
            return count;
        }

        public override string ToString() => "exit " + ExitCode + ":\n" + Output;
    }

    public static class HostHarness
    {
        /// <summary>The repository's bin/ folder: upward from the test assembly, else beside this source file's folder.</summary>
        public static string BinFolder => FindBin();

        private static string FindBin([CallerFilePath] string sourceFile = "")
        {
            foreach (var start in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(sourceFile) })
            {
                for (var dir = string.IsNullOrEmpty(start) ? null : new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string bin = Path.Combine(dir.FullName, "bin");
                    if (File.Exists(Path.Combine(bin, "Host.exe")) && File.Exists(Path.Combine(dir.FullName, "Directory.Build.props")))
                        return bin;
                }
            }
            throw new FileNotFoundException("bin/Host.exe not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>Writes a drawing (one object a line) to a new temporary file and gives its path.</summary>
        public static string TempDrawing(params string[] objectLines)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dwg" + Path.GetRandomFileName())).FullName;
            string path = Path.Combine(dir, "drawing.dwg");
            File.WriteAllLines(path, objectLines);
            return path;
        }

        public static HostRun Run(string[] lines, params string[] args)
        {
            string host = Path.Combine(BinFolder, "Host.exe");
            var argText = new StringBuilder();
            foreach (var a in args)
                argText.Append(" \"").Append(a).Append('"');
            bool onMono = Type.GetType("Mono.Runtime") != null;
            var psi = new ProcessStartInfo(onMono ? "mono" : host, (onMono ? "\"" + host + "\"" : string.Empty) + argText)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = BinFolder,
            };
            using (var p = Process.Start(psi))
            {
                var output = new StringBuilder();
                p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
                p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                foreach (var line in lines)
                    p.StandardInput.WriteLine(line);
                p.StandardInput.Close();
                if (!p.WaitForExit(120000))
                {
                    p.Kill();
                    throw new TimeoutException("Host did not end:\n" + output);
                }
                p.WaitForExit();
                lock (output)
                    return new HostRun(p.ExitCode, output.ToString());
            }
        }
    }
}
