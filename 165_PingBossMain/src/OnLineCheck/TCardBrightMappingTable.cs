/*
 * A data record for one pairing of environment brightness with screen brightness.
 */
namespace PingBossMain.OnLineCheck
{
    public class TCardBrightMappingTable
    {
        public double environmentBrightness { get; set; }
        public double screenBrightness { get; set; }
    }
}
