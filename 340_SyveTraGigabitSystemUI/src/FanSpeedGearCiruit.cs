/*
 * Sends fan settings to every scan board on one sender port. Each method builds a scan-board
 * position from the port name given at construction and the sender and port indexes of the call,
 * with the broadcast scan-board index. It passes a small byte payload to SendCommandByScanner,
 * with the simple-command timeout and a final argument of 1. An exception is logged and reported
 * as false.
 */
using TGDataManager = LCT.DataManager.TGDataManager;
using LCT.Utils.Models;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 风速档位
    /// </summary>
    public enum FanSpeedGearType
    {
        /// <summary>
        /// 低档
        /// </summary>
        Low = 0x00,
        /// <summary>
        /// 中档
        /// </summary>
        Middle = 0x01,
        /// <summary>
        /// 高档
        /// </summary>
        High = 0x02,
        /// <summary>
        /// 全速
        /// </summary>
        Full = 0x03,
    }

    /// <summary>
    /// 扫描板继电器状态
    /// </summary>
    public enum ScanBdRelayPara
    {
        /// <summary>
        /// 断开
        /// </summary>
        Disconnect = 0x01,
        /// <summary>
        /// 吸合
        /// </summary>
        Connect = 0x05,
        /// <summary>
        /// 自动
        /// </summary>
        Auto = 0x08,
    }

    /// <summary>
    /// 风速档位功能类
    /// </summary>
    public class FanSpeedGearCiruit
    {
        #region FIELD
        private readonly ILEDDisplayInfo ledDisplayInfo;
        private readonly ILCTServerBaseProxy serverProxy;
        /// <summary>
        /// Captured once and used by every command this instance sends, so one instance addresses a
        /// single serial port.
        /// </summary>
        private readonly string selectedPortName; //选中串口名
        #endregion

        #region CTOR
        /// <summary>
        /// 风速档位使用构造函数
        /// </summary>
        /// <param name="ledDisplayInfo">屏信息</param>
        /// <param name="serverProxy">服务</param>
        /// <param name="selectedPortName">选中串口名</param>
        public FanSpeedGearCiruit(ILEDDisplayInfo ledDisplayInfo, ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            this.ledDisplayInfo = ledDisplayInfo;
            this.serverProxy = serverProxy;
            this.selectedPortName = selectedPortName;
        }
        #endregion

        #region Method
        /// <summary>
        /// 设置风速档位
        /// </summary>
        /// <param name="fanSpeedGearType">风速档位</param>
        /// <param name="screenPortAddrInfo">发送数据端口地址</param>
        /// <param name="tag">可选参数</param>
        /// <returns></returns>
        public bool SetFanSpeedInfo(FanSpeedGearType fanSpeedGearType, ScreenPortAddrInfo screenPortAddrInfo, string tag)
        {
            // Stays false when building or sending the command throws, so a caller cannot tell a
            // failed send from an exception.
            bool ret = false;
            try
            {
                ScanBoardPositionNew ScanBoardPosition = new ScanBoardPositionNew() { SelectedPortName = selectedPortName, SenderIndex = screenPortAddrInfo.SenderIndex, PortIndex = screenPortAddrInfo.PortIndex, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS };  //模块索引，SCANBOARD_BROADCAST_ADDRESS为广播索引
                // The payload is one byte holding the enum's numeric value, so Low through Full go
                // out as 0x00 to 0x03.
                ret = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, ScanBoardPosition, TGDataManager.AddressMappingScanner.FanSpeedGearAddr, tag, new byte[] { (byte)fanSpeedGearType }, TGDataManager.SendTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 1);

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("设置风速档位异常{0}", ex));
            }



            // Returns the result of SendCommandByScanner when the call completes, otherwise false.
            return ret;
        }

        /// <summary>
        /// 设置单芯片微控制器扫描板具有的空间取舍,点阵个数自动调整功能的工作状态和温度
        /// </summary>
        /// <param name="workType">工作模式</param>
        /// <param name="highTemp">起始温度</param>
        /// <param name="lowTemp">调速区间</param>
        /// <param name="screenPortAddrInfo">发送数据端口地址</param>
        /// <param name="tag">可选参数</param>
        /// <returns></returns>
        public bool SetSingleChipMicyocoSpaceAuto(int workType, float highTemp,float lowTemp, ScreenPortAddrInfo screenPortAddrInfo, string tag)
        {
            bool ret = false;
            // The board reads three bytes at this address, in this order: mode, start temperature,
            // range.
            byte[] hotTime = new byte[3];
            try
            {
                // The int is truncated to its low byte, so workType should stay within 0 to 255.
                hotTime[0] = (byte)workType;//工作模式
                // Temperatures are sent in half-degree steps: 45.5 becomes 91, and 45.3 becomes
                // 90.6, which the cast truncates to 90. Values outside 0 to 127.5 do not fit in a
                // byte.
                hotTime[1] = (byte)(highTemp*2);/*顶扫风扇自动调速起始温度*/
                // Uses the same half-degree encoding as the start temperature, so a range of 10 is
                // sent as 20.
                hotTime[2] = (byte)(lowTemp * 2);//顶扫风扇自动调速区间
                // The broadcast index makes all scan boards behind this sender and port receive
                // the settings.
                ScanBoardPositionNew ScanBoardPosition = new ScanBoardPositionNew() { SelectedPortName = selectedPortName, SenderIndex = screenPortAddrInfo.SenderIndex, PortIndex = screenPortAddrInfo.PortIndex, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS };  //模块索引，SCANBOARD_BROADCAST_ADDRESS为广播索引
                ret = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, ScanBoardPosition, TGDataManager.AddressMappingScanner.SingleChipMicyocoSpaceAutoAddr , tag, hotTime, TGDataManager.SendTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 1);

            }
            catch (Exception ex)
            {
                // The exception is logged and the method returns false.
                SystemLogCtrl.Error(string.Format("设置继电器温度异常{0}", ex));
            }

            return ret;
        }

        #endregion
    }
}
