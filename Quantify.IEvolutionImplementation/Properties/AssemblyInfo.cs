using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ZenvoDex.Tests")]
