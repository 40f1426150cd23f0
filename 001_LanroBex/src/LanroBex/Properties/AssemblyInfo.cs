using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("LanroBex.Tests")]
