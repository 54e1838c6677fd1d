/*
 * Copies lamp bead results from a screen's spot-check data onto receive cards. Each card is
 * matched to the first check result with the same sender, port and connect index, and the lamp
 * bead text and lamp status alarm level derived from that result are written onto the card.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.View.Mode;
using System.Collections.Generic;

namespace Monitor.View.DataConvert
{
    /// <summary>
    /// 接收卡监控 类除外卡
    /// </summary>
    internal static partial class SmartModelSpotCheakConvertHelper
    {
        /// <summary>
        /// 除外类型集合点检列表
        /// </summary>
        /// <param name="screenSpotCheakData"></param>
        /// <param name="rcvCards"></param>
        internal static void AddMonitorExCardCheakInfo(Monitor.BLL.Common.ScreenSpotCheakData screenSpotCheakData, List<TopologyRcvCard> rcvCards)
        {
            // Null inputs leave every card untouched rather than clearing earlier values.
            if (screenSpotCheakData == null || rcvCards == null)
                return;

            // Cards are changed in place. Nothing is returned.
            for (int j = 0; j < rcvCards.Count; j++)
            {
                var oneTopo = rcvCards[j];
                // As in the module lookup, entries with no address or region are skipped.
                var spotCheakResult = screenSpotCheakData.CheakResults.Find((ScanBDSpotCheakData w) =>
                {
                    // The first result whose sender, port and connect indexes all equal the card's
                    // is used.
                    return w != null && w.Address != null && w.Address.SrcRegionInfo != null &&
                           w.Address.SrcRegionInfo.SenderIndex == oneTopo.SenderIndex &&
                           w.Address.SrcRegionInfo.PortIndex == oneTopo.PortIndex &&
                           w.Address.SrcRegionInfo.ConnectIndex == oneTopo.ConnectIndex;
                });
                // A card with no matching result keeps its previous LampBead and LamptStatusAlarm.
                if (spotCheakResult != null)
                {
                    DeviceWorkStateTypeExtend.GetMonitorLampBead(spotCheakResult.CheakData, out string OneResultLampBead, out var lamptStatusAlarmLevel);//灯珠颗数
                    oneTopo.LampBead = OneResultLampBead;
                    oneTopo.LamptStatusAlarm = lamptStatusAlarmLevel;
                }
            }
        }
    }
}
