using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ZenleRex.Tests")]
[assembly: InternalsVisibleTo("A")]
