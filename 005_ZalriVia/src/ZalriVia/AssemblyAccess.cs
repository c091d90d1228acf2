using System.Runtime.CompilerServices;

// The tests reach the program's internal members (the supervisor's constructors and angles, the
// legacy type binder's report hook), as 017's tests do.
[assembly: InternalsVisibleTo("ZalriVia.Tests")]
