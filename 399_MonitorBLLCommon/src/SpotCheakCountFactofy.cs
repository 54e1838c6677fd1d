using System.Collections.Generic;
using System.Drawing;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// Builds the per-module spot-check counts as the failed points of a scan board are sorted
    /// onto their modules.
    /// </summary>
    public static class SpotCheakCountFactofy
    {
        /// <summary>
        /// A module's entry, made for its first failed point: that point counted in its colour.
        /// </summary>
        public static ModelSpotCheakErrorData GetModelSpotCheakErrorData(SpotCheakColorType colorType, int flashSerialNumOnThisBus, int serialNumOfThisBus)
        {
            ModelSpotCheakErrorData data = new ModelSpotCheakErrorData
            {
                FlashSerialNumOnThisBus = flashSerialNumOnThisBus,
                SerialNumOfThisBus = serialNumOfThisBus,
                ScanSpotCheakCount = new SpotCheakCount(),
                ErrorPointLocationDIC = new Dictionary<Point, SpotCheakColorType>()
            };
            AddError(data.ScanSpotCheakCount, colorType);
            return data;
        }

        /// <summary>
        /// Counts one more failed point of the colour (red A as red, red B as virtual red).
        /// </summary>
        public static void AddError(SpotCheakCount count, SpotCheakColorType colorType)
        {
            switch (colorType)
            {
                case SpotCheakColorType.RedA:
                    count.RedErrorCount++;
                    break;
                case SpotCheakColorType.RedB:
                    count.VRedErrorCount++;
                    break;
                case SpotCheakColorType.Green:
                    count.GreenErrorCount++;
                    break;
                case SpotCheakColorType.Blue:
                    count.BlueErrorCount++;
                    break;
                default:
                    return;
            }
            count.TotalErrorPointCount++;
        }

        /// <summary>
        /// Marks the colour as failed at the point; a point where several colours failed keeps them all.
        /// </summary>
        public static void AddErrorPoint(ModelSpotCheakErrorData data, Point point, SpotCheakColorType colorType)
        {
            SpotCheakColorType colors;
            data.ErrorPointLocationDIC.TryGetValue(point, out colors);
            data.ErrorPointLocationDIC[point] = colors | colorType;
        }
    }
}
