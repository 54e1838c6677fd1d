/*
 * Inherits every MY9266 calculation unchanged.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapabilityMY9268 : ScannerCapabilityMY9266
    {
    }
}
