/*
 * Runs the NetXsltHelper executable under mono with input, stylesheet and output paths, and checks
 * both its exit codes and the file it writes. The stylesheet defines its function in an
 * msxsl:script block in C#. The transform therefore passes only if the helper compiles and calls
 * the embedded script.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class NetXsltHelperTests
    {
        /// <summary>
        /// Takes the exe from beside the test assembly and returns its exit code once it ends.
        /// Arguments are joined with spaces, so callers quote paths that need it.
        /// </summary>
        static int Run(params string[] args)
        {
            var exe = Path.Combine(Path.GetDirectoryName(typeof(NetXsltHelperTests).Assembly.Location), "Autodesk.Civil.NetXsltHelper.exe");
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false };
            using (var p = Process.Start(psi)) { p.WaitForExit(); return p.ExitCode; }
        }

        [Fact]
        public void TransformsWithScriptAndReportsErrors()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "xslt" + Path.GetRandomFileName())).FullName;
            var input = Path.Combine(dir, "in.xml");
            var xslt = Path.Combine(dir, "style.xslt");
            var output = Path.Combine(dir, "out.xml");
            File.WriteAllText(input, "<r><v>3</v><v>4</v></r>");
            File.WriteAllText(xslt, @"<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform' xmlns:msxsl='urn:schemas-microsoft-com:xslt' xmlns:u='urn:u'>
<msxsl:script language='C#' implements-prefix='u'>public double sq(double x) { return x * x; }</msxsl:script>
<xsl:template match='/'><sum><xsl:for-each select='r/v'><s><xsl:value-of select='u:sq(number(.))'/></s></xsl:for-each></sum></xsl:template></xsl:stylesheet>");

            Assert.Equal(0, Run("\"" + input + "\"", "\"" + xslt + "\"", "\"" + output + "\""));
            // u:sq squares each v: 3 gives 9 and 4 gives 16.
            Assert.Contains("<s>9</s><s>16</s>", File.ReadAllText(output));
            // With only two arguments the helper exits with 255; a missing input file gives 254.
            Assert.Equal(255, Run(input, xslt));
            Assert.Equal(254, Run(Path.Combine(dir, "missing.xml"), xslt, output));
        }
    }
}
