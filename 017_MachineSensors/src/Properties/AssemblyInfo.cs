using System.Runtime.CompilerServices;

// The tests build frames with the part's own encoder.
[assembly: InternalsVisibleTo("ZalriVia.Tests")]
