using System.Reflection;

// The program's version: the data version it is built for (MainForm_Load's DataVersion), which
// VersionCheck and the what's-new check compare with.
[assembly: AssemblyTitle("BelteTix")]
[assembly: AssemblyProduct("BelteTix")]
[assembly: AssemblyVersion("1.0.0.457")]
[assembly: AssemblyFileVersion("1.0.0.457")]
