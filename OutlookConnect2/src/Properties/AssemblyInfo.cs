using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("OutlookConnect2")]
[assembly: AssemblyDescription("Fledge mailkoppeling voor Outlook")]
[assembly: AssemblyProduct("OutlookConnect2")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
[assembly: InternalsVisibleTo("OutlookConnect2.Tests")]
