/*
 * Runs the host on a hand-written drawing, sets CLAYER, types an unknown command and saves. It
 * then checks that the host exits with code 0, shows its prompt and its error, and saves the
 * current layer as handle 100 with an owner set.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class HostTests
    {
        [Fact]
        public void OpensHandWrittenDrawingSetsVariablesAndSavesIt()
        {
            // A layer written by hand; the tables are made on opening.
            string drawing = HostHarness.TempDrawing("{\"Type\":\"LayerTableRecord\",\"Handle\":\"100\",\"Data\":{\"Name\":\"Roads\",\"Color\":\"1\"}}");
            string saved = Path.Combine(Path.GetDirectoryName(drawing), "saved.dwg");

            // The unknown command only prints a message, so the following SAVEAS still runs.
            var run = HostHarness.Run(new[] { "CLAYER", "Roads", "NOSUCHCOMMAND", "SAVEAS", saved }, drawing);

            Assert.Equal(0, run.ExitCode);
            Assert.Contains("Enter new value for CLAYER <\"0\">: Roads", run.Output);
            Assert.Contains("Unknown command \"NOSUCHCOMMAND\".", run.Output);
            string text = File.ReadAllText(saved);
            // CLAYER is saved as the layer's handle, and the layer gains an Owner on opening that
            // its hand-written line did not have.
            Assert.Contains("\"Clayer\":\"100\"", text);
            Assert.Contains("\"Handle\":\"100\",\"Owner\":", text);
        }
    }
}
