/*
 * Runs TalneZo.exe under mono as a child process, passing Key="value" arguments and capturing its
 * exit code and standard output. One test converts a drawing and checks the design file, whose
 * header is "DGN V7" and which holds the seed path and the drawing's first line. Another backdates
 * that file and checks that a second-time run given only ToDgnFile rewrites it. A third checks
 * that a missing drawing gives exit code 1, an error line and no output file.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class TalneZoTests
    {
        static (int ExitCode, string Output) Run(params string[] args)
        {
            var exe = Path.Combine(HostHarness.BinFolder, "TalneZo.exe");
            // Arguments are joined with single spaces and no extra quoting, so callers quote
            // values that hold spaces themselves, such as "seed 3d.dgn".
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (var p = Process.Start(psi))
            {
                // Output is read to the end before WaitForExit, so the child cannot block on a
                // full output pipe while the test waits for it to exit.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return (p.ExitCode, output);
            }
        }

        [Fact]
        public void ConvertsDrawingToDesignFileAndReports()
        {
            string dwg = HostHarness.TempDrawing("{\"Type\":\"Line\",\"Handle\":\"100\",\"Data\":{\"StartPoint\":[0,0,0],\"EndPoint\":[5,0,0]}}");
            string dgn = Path.ChangeExtension(dwg, ".dgn");
            string seed = Path.Combine(Path.GetDirectoryName(dwg), "seed 3d.dgn");

            var run = Run("FromDwgFile=\"" + dwg + "\"", "ToDgnFile=\"" + dgn + "\"", "SeedFile=\"" + seed + "\"",
                "SelectedDgnVersion=0", "TestOnly=1");

            Assert.Equal(0, run.ExitCode);
            Assert.Contains("Export to DGN DONE! DGN file=" + dgn, run.Output);
            string[] written = File.ReadAllLines(dgn);
            Assert.Equal("DGN V7", written[0]);
            Assert.Contains("Seed=" + seed, written);
            // The drawing file's first line is expected to appear unchanged in the design file.
            Assert.Contains(File.ReadAllLines(dwg)[0], written);
        }

        [Fact]
        public void ASecondRunSavesTheDesignFileAgain()
        {
            string dwg = HostHarness.TempDrawing("{\"Type\":\"Line\",\"Handle\":\"100\",\"Data\":{\"StartPoint\":[0,0,0],\"EndPoint\":[5,0,0]}}");
            string dgn = Path.ChangeExtension(dwg, ".dgn");
            Assert.Equal(0, Run("FromDwgFile=\"" + dwg + "\"", "ToDgnFile=\"" + dgn + "\"", "SelectedDgnVersion=1", "TestOnly=1").ExitCode);
            var exported = new System.DateTime(2000, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            // Backdating the write time lets the later assertion detect a rewrite by a newer
            // timestamp.
            File.SetLastWriteTimeUtc(dgn, exported);

            // No FromDwgFile is passed here, yet the design file is expected to be rewritten with
            // the drawing's content.
            var run = Run("ToDgnFile=\"" + dgn + "\"", "RunMsSecondTimeProcess=1", "TestOnly=1");

            Assert.Equal(0, run.ExitCode);
            Assert.True(File.GetLastWriteTimeUtc(dgn) > exported);
            Assert.Contains(File.ReadAllLines(dwg)[0], File.ReadAllLines(dgn));
        }

        [Fact]
        public void MissingDrawingFailsAndSaysSo()
        {
            string dir = Path.GetDirectoryName(HostHarness.TempDrawing());
            string dgn = Path.Combine(dir, "out.dgn");

            var run = Run("FromDwgFile=\"" + Path.Combine(dir, "missing.dwg") + "\"", "ToDgnFile=\"" + dgn + "\"", "TestOnly=1");

            Assert.Equal(1, run.ExitCode);
            Assert.Contains("ERROR - Fail to export DNG!", run.Output);
            // The failed run must leave no design file behind.
            Assert.False(File.Exists(dgn));
        }
    }
}
