[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ZenleRex.Tests")]
