/*
 * Holds one gamut coverage figure for each target type: BT709, BT2020, DCI-P3 and custom.
 */
namespace SyveTra.GigabitSystem.Common
{
   public class TargetColorTypeCover
    {
        public double BT709Cover { get; set; }

        public double BT2020Cover { get; set; }

        public double DCPIP3Cover { get; set; }

        public double CustomCover { get; set; }

    }
}
