// Stand-in for the outside MatrixLibrary (matrix algebra), which NuGet does not serve.
// Only what the parts in the build use: the type, named by 422_NovaCoefficient's using alias.
namespace MatrixLibrary
{
    /// <summary>
    /// Solves matrix equations.
    /// </summary>
    public class MatrixSolve
    {
    }
}
