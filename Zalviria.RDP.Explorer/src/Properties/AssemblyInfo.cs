using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Zalviria.RDP.Tests")]
