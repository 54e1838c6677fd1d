
/*
 * Declares a scanner capability that inherits everything from ScannerCapability5052 and adds
 * nothing.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapability16158 : ScannerCapability5052
    {
    }
}
