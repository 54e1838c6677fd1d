/*
 * Maps a screen's address and combine-display flag into an LedBasicInfo, with size, point-detect
 * support and point count fixed at zero or false and an empty part list.
 */
using System.Collections.Generic;
using Monitor.BLL.Common;
using Nova.Monitoring.Common;

namespace Monitor.BLL.Communicate.Convert
{
    internal static class LedBasicInfoHelper
    {
        internal static LedBasicInfo GetLedBasicInfo(SystemScreenInfo oneScreen)
        {
            // A null screen yields null rather than an empty info object.
            if (oneScreen == null)
            {
                return null;
            }
            var info = new LedBasicInfo();
            info.Sn = oneScreen.Address.SN;
            info.AliaName = oneScreen.Address.Name;
            info.Width = 0;
            info.Height = 0;
            info.IsSupportPointDetect = false;
            info.PointCount = 0;
            info.LedIndexOfCom = oneScreen.Address.ScreenIndex;
            info.Commport = oneScreen.Address.Com;
            info.PartInfos = new List<PartInfo>();
            info.IsSupperDisplay = oneScreen.IsCombineDisplay;
            return info;
        }
    }

}
