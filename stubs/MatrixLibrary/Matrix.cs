// Stand-in for the outside MatrixLibrary (matrix algebra), which NuGet does not serve.
// Only what the parts in the build use: the type, named in 422_NovaCoefficient's private signatures.
namespace MatrixLibrary
{
    /// <summary>
    /// A matrix of doubles.
    /// </summary>
    public class Matrix
    {
    }
}
