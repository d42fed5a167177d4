// Stand-in for the civil layer: the version of the civil layer it stands in for (release 2027, 13.9.1308), given as its file version.
using System.Reflection;

[assembly: AssemblyFileVersion("13.9.1308.0")]
