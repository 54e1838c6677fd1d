/*
 * Turns a scan type into its scan count by taking the enum's numeric value, with ErrorScan giving
 * -1.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem
{
    public class TypeConvertor
    {
        public static int GetScanCount(ScanType scan)
        {
            if(scan == ScanType.ErrorScan)
            {
                return -1;
            }
            else
            {
                return (int)scan;
            }
        }
    }
}
