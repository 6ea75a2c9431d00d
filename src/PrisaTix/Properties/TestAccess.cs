using System.Runtime.CompilerServices;

// The tests reach PrinterDb and TableActions, which are internal.
[assembly: InternalsVisibleTo("VELSATO.Tests")]
