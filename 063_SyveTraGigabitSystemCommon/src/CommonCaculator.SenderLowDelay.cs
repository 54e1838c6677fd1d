using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The CheckLowDelayPort overload that only CommonCaculator.2.cs declares (that file is left
    /// out of the build: CommonCaculator.cs holds the fuller copy of every other member). Taken
    /// over from there for the screen-config callers that pass the sender low-delay list; like the
    /// one-argument overload in CommonCaculator.cs it compares every pair of port areas.
    /// </summary>
    public partial class CommonCaculator
    {
        /// <summary>
        /// 检查网口是否是低延时有效端口  
        /// </summary>
        /// <param name="ledInfoList">屏幕信息</param>
        /// <param name="senderLowDelayList">低延时网口信息</param>
        /// <returns>bool</returns>
        public static bool CheckLowDelayPort(List<ILEDDisplayInfo> ledInfoList, List<SenderLowDelayValid> senderLowDelayList)
        {
            // The low-delay list is not used; this checks the same as the one-argument overload.
            for (int k = 0; k < ledInfoList.Count; k++)
            {
                ILEDDisplayInfo tempPtr = ledInfoList[k];

                List<ScreenPortAreaInfo> areaInfoList;
                tempPtr.GetScreenPortAreaInfo(out areaInfoList);

                for (int x = 0; x < areaInfoList.Count; ++x)
                {
                    for (int y = 0; y < areaInfoList.Count; y++)
                    {
                        if (x != y)
                        {
                            if (areaInfoList[y].LoadMinX == areaInfoList[x].LoadMinX || areaInfoList[y].LoadMaxX == areaInfoList[x].LoadMaxX)
                            {
                                return false;
                            }
                            if (areaInfoList[y].LoadMinX < areaInfoList[x].LoadMinX && areaInfoList[y].LoadMaxX > areaInfoList[x].LoadMinX)
                            {
                                return false;
                            }
                            if (areaInfoList[y].LoadMinX > areaInfoList[x].LoadMinX && areaInfoList[y].LoadMinX < areaInfoList[x].LoadMaxX)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }


    }
}
