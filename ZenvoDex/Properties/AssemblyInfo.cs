using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("ZenvoDex")]
[assembly: AssemblyCompany("CALSARIA")]
[assembly: AssemblyProduct("ZenvoDex")]
[assembly: AssemblyVersion("1.0.7.0")]
[assembly: InternalsVisibleTo("ZenvoDex.Tests")]
