/*
 * Keeps scan-board settings in settable properties: the board property, a group-send flag, a
 * chip-attribute map keyed by chip type, infrared-cabinet data and a gamma flag. It also offers a
 * public call for sending parameters to a list of scan boards. If that send throws, the failure is
 * logged as text and then reported as WriteConfigRes.Unknow.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class ScannerPropertyAccessor : HWConfigAccessorBase
    {

        public ScanBoardProperty ScanBoardProp
        {
            get;
            set;
        }

        //是否按组发送参数
        public Boolean IsGroupParams
        {
            get;
            set;
        }

        //  芯片左右移规则
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get;
            set;
        }

        //  是否红外柜
        public Boolean IsIrCabinet
        {
            get;
            set;
        }

        //红外柜信息
        public IrRegularCabinetProperty IrCabinetProperty
        {
            get;
            set;
        }

        public bool IsSendGammaEx
        {
            get;
            set;
        }

        /// <summary>
        /// 发送参数给所有的扫描板
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        public void SendParametersToAllScanBd(Boolean isSmartMode, List<ScanBoardPosition> scanBdPosList)
        {   	       
            try
            {				

			}
            catch (Exception ex)
            {
                // The exception text is logged before the result, so the debug output shows the
                // cause ahead of the Unknow feedback line.
                this.OutputDebugInfo(ex.ToString());
                this.InvokeCallBack(WriteConfigRes.Unknow);
            }
        }

        private Boolean SendRecaculateParams(Boolean bBroadcast, List<ScanBoardPosition> scanBdPositionList)
        {
            return true;
        }

        #region  按组发送参数相关接口函数
        private void SendParametersToScanBoardGroup(Boolean isSmartMode, Boolean bBroadcast, Byte senderAddr,
               Byte portAddr, UInt16 scanBdAddr, Boolean isLastOne)
        {					
		}
        #endregion   按组发送参数相关接口函数

        private void WriteDefaultOETable(string fileName)
        {

        }

        /// <summary>
        /// All diagnostic text goes through this method, including the exception handler's output
        /// and each result InvokeCallBack reports.
        /// </summary>
        public void OutputDebugInfo(string info)
        {
        }

        /// <summary>
        /// 执行回调函数（把设置结果传递给应用程序）
        /// </summary>
        /// <param name="res"></param>
        private void InvokeCallBack(WriteConfigRes res)
        {
            // This is local time, and the format itself contains colons. A result such as Unknow
            // is therefore logged as RcvFeedBack_, the timestamp, a colon, then Unknow, and the
            // result name follows the last colon.
            String dateAndTime = DateTime.Now.ToString("yyyy-MM-dd_HH:mm:ss");
            OutputDebugInfo(String.Format("RcvFeedBack_{0}:{1}", dateAndTime, res.ToString()));

        }

        #region 派生类重写处理函数
        /// <summary>
        /// 发送请求前的一些预先处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {

        }

        /// <summary>
        /// 发送请求完成后要做的一些处理
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {


        }

        #endregion
    }
}
