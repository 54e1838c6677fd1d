
/*
 * Declares a scanner capability that inherits everything from ScannerCapability5153 unchanged.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapability5051B : ScannerCapability5153
    {
    }
}
