using System.Runtime.CompilerServices;

// The tests reach the chip's internal calculator.
[assembly: InternalsVisibleTo("Tests")]
