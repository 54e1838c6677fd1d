/*
 * Writes per-module spot-check alarms onto the smart modules of receive cards. Each card is
 * matched to the first check result with the same sender, port and connect index. Within that
 * result, each module is paired with an error entry by its two bus serial fields, and the alarm
 * and description produced from that entry are stored on the module.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.View.Mode;
using System.Collections.Generic;

namespace Monitor.View.DataConvert
{
    /// <summary>
    /// smartModel 接收卡点检展示
    /// </summary>
    internal static partial class SmartModelSpotCheakConvertHelper
    {
        /// <summary>
        /// 添加接收卡模块点检
        /// </summary>
        /// <param name="screenSpotCheakData"></param>
        /// <param name="rcvCards"></param>
        internal static void AddReceiveCardSmartModelCheakInfo(Monitor.BLL.Common.ScreenSpotCheakData screenSpotCheakData, List<TopologyRcvCard> rcvCards)
        {
            // Null inputs return early, and the cards keep their current module values.
            if (rcvCards == null || screenSpotCheakData == null)
                return;

            for (int i = 0; i < rcvCards.Count; i++)
            {
                // Cards without a matching result are skipped, so their modules keep their
                // previous spot-check values.
                var spotCheakResult = GetScanBDSpotCheakResult(screenSpotCheakData.CheakResults, rcvCards[i]);
                if (spotCheakResult != null)
                {
                    //接收卡模块信息
                    AddModelSpotCheakInfo(rcvCards[i].SmartModels, spotCheakResult);
                }
            }
        }

        #region 私有方法

        /// <summary>
        /// 获取扫描板具体点检
        /// </summary>
        /// <param name="cheakResults"></param>
        /// <param name="topologyRcvCard"></param>
        /// <returns></returns>
        private static ScanBDSpotCheakData GetScanBDSpotCheakResult(System.Collections.Generic.List<ScanBDSpotCheakData> cheakResults, TopologyRcvCard topologyRcvCard)
        {

            // List.Find returns the first match, or null when none matches. Results with no
            // address or region info never match.
            ScanBDSpotCheakData spotCheakResult = cheakResults.Find((ScanBDSpotCheakData w) =>
            {
                return w != null && w.Address != null && w.Address.SrcRegionInfo != null &&
                      w.Address.SrcRegionInfo.SenderIndex == topologyRcvCard.SenderIndex &&
                      w.Address.SrcRegionInfo.PortIndex == topologyRcvCard.PortIndex &&
                      w.Address.SrcRegionInfo.ConnectIndex == topologyRcvCard.ConnectIndex;
            });
            return spotCheakResult;
        }

        #region 添加模块点检
        /// <summary>
        /// 添加模块点检
        /// </summary>
        /// <param name="smartModels"></param>
        /// <param name="spotCheakResult"></param>
        private static void AddModelSpotCheakInfo(List<TopologySmartModel> smartModels, ScanBDSpotCheakData spotCheakResult)
        {
            // Either input being null leaves the models unchanged.
            if (smartModels == null || spotCheakResult == null)
                return;
            // Without a module error list, no model is updated, not even to a cleared state.
            if (spotCheakResult.CheakData != null && spotCheakResult.CheakData.ModelSpotCheakErrors != null)
            {
                for (int i = 0; i < smartModels.Count; i++)
                {
                    // A model is paired with an error entry only when both FlashSerialNumOnThisBus
                    // and SerialNumOfThisBus match. With no match, Find yields null and that null
                    // is passed to ConvertSpotCheakTostring.
                    ModelSpotCheakErrorData modelSpotCheakErrorData = spotCheakResult.CheakData.ModelSpotCheakErrors.Find((ModelSpotCheakErrorData w) => w.FlashSerialNumOnThisBus == smartModels[i].ModelFixInfo.FlashSerialNumOnThisBus && w.SerialNumOfThisBus == smartModels[i].ModelFixInfo.SerialNumOfThisBus);
                    string alarmInfo;
                    // Both the alarm and the description are written for every model, whether or
                    // not an error entry was found, so earlier values are always replaced.
                    smartModels[i].ModSpotCheckAlarm = DeviceWorkStateTypeExtend.ConvertSpotCheakTostring(modelSpotCheakErrorData, out alarmInfo);
                    smartModels[i].ModSpotCheckDescription = alarmInfo;
                }
                
            }
        }
        #endregion
        #endregion
    }
}
