/*
 * Declares a scan board capability that inherits everything from ScanBoard5036Capability.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
   public class ScannerCapabilityGW6808:ScanBoard5036Capability
    {


       public ScannerCapabilityGW6808():base()
       {
       }

    }
}
