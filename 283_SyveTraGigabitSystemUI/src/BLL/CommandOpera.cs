/*
 * Sends commands to receiver cards and reads their settings through the server proxy and port
 * given to the constructor. ReadOneScanBoardData finds a live card through the first link, asks
 * for its property block and blocks until a callback delivers it or a timeout passes. The two
 * SendCMModeCommand overloads write a one-byte maintenance-mode value to the card's warning-mode
 * address. SetModuleStatuLight builds an eleven-byte running-control payload from a grid cell's
 * module and card data and sends it to that one card.
 */
using System;
using System.Threading;
using LCT.DataManager;
using LCT.Utils.Models;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using TGDataManager = LCT.DataManager.TGDataManager;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI.BLL
{
    using ScanBoardGridBindObj = Nova.Control.ScanBoardGridBindObj;//模组网格 (275's class of that name is the card cell)
    public class CommandOpera
    {
        /// <summary>
        /// Used only as the wait limit in ReadOneScanBoardData, in milliseconds, so the read gives
        /// up after 20 seconds.
        /// </summary>
        private const int WRITE_TIMEOUT = 20000;

        /// <summary>
        /// Set once in the constructor and passed to every read and send call.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy { get; set; }

        /// <summary>
        /// Port used by ReadOneScanBoardData, SetModuleStatuLight and the first SendCMModeCommand
        /// overload; the second overload uses its own parameter of the same name instead.
        /// </summary>
        private string _selectedPortName { get; set; }

        public CommandOpera(ILCTServerBaseProxy serverProxy, string com)
        {
            _serverProxy = serverProxy;
            _selectedPortName = com;
        }

        /// <summary>
        /// 读取一个可用的接收卡的接收卡配置参数
        /// </summary>
        /// <param name="_ledDisplayInfo">用于判断接收卡是否在线</param>
        /// <returns>null:无在线接收卡, scanboardpro:无法读到接收卡配置参数</returns>
        public ScanBoardProperty ReadOneScanBoardData(ILEDDisplayInfo _ledDisplayInfo)
        {
            //1.查找一个可用的接收卡
            ScanBoardPosition scanBoardPosition = new ScanBoardPosition();
            // A null result means no live card was found, and the method returns null before any
            // read is started.
            PollingScannerRegisterAccessor.PackInfo cardInfo = global::LCT.DataManager.CommonDataManager.HardWareFirstLink.GetAliveScan(_serverProxy, _selectedPortName,
                                                                             _ledDisplayInfo);
            if (cardInfo != null)
            {
                scanBoardPosition.SenderIndex = cardInfo.Sender;
                scanBoardPosition.PortIndex = cardInfo.Port;
                scanBoardPosition.ScanBdIndex = cardInfo.Scanner;
            }
            else
            {
                SystemLogCtrl.Error("ReadOneScanBoardData:未获取到有效Link接收卡");
                return null;
            }

            //2.获取此接收卡的数据块
            ScanBoardProperty scanboardPro = new ScanBoardProperty();
            // Turns the callback-based read into a synchronous return: the callback signals this
            // event and the calling thread waits on it.
            AutoResetEvent _locker = new AutoResetEvent(false);
            ScannerPropertyReader scannerPropReader = new ScannerPropertyReader(_serverProxy, _selectedPortName);
            scannerPropReader.ReadScanBdInfo(scanBoardPosition, (CompletedReadScanBdPropInfo Info) =>
            {
                // On failure scanboardPro keeps the empty ScanBoardProperty created above, so the
                // caller gets a non-null but unfilled object.
                if (Info.ReadRes == ReadConfigRes.Succeed)
                {
                    scanboardPro = Info.ScanBdProperty;
                }
                else
                {
                    SystemLogCtrl.Error("ReadOneScanBoardData:回读接收卡信息失败");
                }
                // The callback can run after the wait has timed out and the event has been
                // disposed; the exception from Set is swallowed in that case.
                try
                {
                    _locker.Set();
                }
                catch (ObjectDisposedException)
                {
                }
            }
            );
            // After a timeout the method still returns, handing back whatever scanboardPro holds
            // at that moment, normally the empty default.
            if (!_locker.WaitOne(WRITE_TIMEOUT))
                _locker.Set();
            _locker.Dispose();
            return scanboardPro;
        }

        /// <summary>
        /// 下发维护模式命令
        /// </summary>
        public bool SendCMModeCommand(bool isOpen)
        {
            bool isOk = false;
            // The single byte is the whole payload, so the high-byte-first rule below has no
            // effect here.
            byte val = isOpen ? (byte)WRITE_COMM_VALUE.E_USE_WARNING_SOLID : (byte)WRITE_COMM_VALUE.E_USE_WARNING_OFF;
            //发送命令函数明文要求值是高位在前,如(原子型 U16 :0003,需要传入byte[] {00,03})
            byte[] sendVals = { val };

            try
            {
                ScanBoardPositionNew scanBoardPosition = new ScanBoardPositionNew();
                scanBoardPosition.SelectedPortName = _selectedPortName;
                // Sender, port and card indices are fixed all-ones values here instead of a chosen
                // card, unlike the overload below.
                scanBoardPosition.SenderIndex = 0xFF;
                scanBoardPosition.PortIndex = 0xFF;
                scanBoardPosition.ScanBdIndex = 0xFFFF;
                isOk = TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, scanBoardPosition, (uint)ENUM_SCAN_LCT_BC_ADDR.E_ADDR_USE_WARNING_MODE, "",
                    sendVals, TGDataManager.SendTimeOut.SENDER_SAVEPARAMS_TIMEOUT, 1);
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns false instead of throwing.
                SystemLogCtrl.Error(String.Format("下发维护模式命令异常：{0}", ex));
            }
            return isOk;
        }

        /// <summary>
        /// 下发维护模式命令
        /// 20190322  add OCX维护模式也需要选定端口
        /// </summary>
        public bool SendCMModeCommand(bool isOpen, string _selectedPortName, int senderIndex, int portIndex, int scanBdIndex)
        {
            bool isOk = false;
            byte val = isOpen ? (byte)WRITE_COMM_VALUE.E_USE_WARNING_SOLID : (byte)WRITE_COMM_VALUE.E_USE_WARNING_OFF;
            //发送命令函数明文要求值是高位在前,如(原子型 U16 :0003,需要传入byte[] {00,03})
            byte[] sendVals = { val };

            try
            {
                ScanBoardPositionNew scanBoardPosition = new ScanBoardPositionNew();
                // This is the parameter, which hides the field, so the port given to the
                // constructor is ignored by this overload.
                scanBoardPosition.SelectedPortName = _selectedPortName;
                scanBoardPosition.SenderIndex = senderIndex;
                scanBoardPosition.PortIndex = portIndex;
                scanBoardPosition.ScanBdIndex = scanBdIndex;
                isOk = TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, scanBoardPosition, (uint)ENUM_SCAN_LCT_BC_ADDR.E_ADDR_USE_WARNING_MODE, "",
                    sendVals, TGDataManager.SendTimeOut.SENDER_SAVEPARAMS_TIMEOUT, 1);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(String.Format("下发维护模式命令异常：{0}", ex));
            }
            return isOk;
        }

        /// <summary>
        /// 控制模组状态灯开关
        /// </summary>
        public bool SetModuleStatuLight(bool isOpen, ScanBoardGridBindObj scanBoardGridBindObj)
        {
            bool isOk = false;
            byte val = isOpen ? (byte)WRITE_COMM_VALUE.E_SET_PIXEL_ON_COMM : (byte)WRITE_COMM_VALUE.E_SET_PIXEL_OFF_COMM;
            // Each value is cast to byte, so anything above 255 is cut to its low eight bits.
            byte busIndex = (byte)scanBoardGridBindObj.ScanBoardAndModuleInfo.ModuleData.BusIndex;
            byte flashIndex = (byte)scanBoardGridBindObj.ScanBoardAndModuleInfo.ModuleData.ConnectFlashIndex;
            byte numsInBus = (byte)scanBoardGridBindObj.ScanBoardAndModuleInfo.ModuleData.NumsInBus;//默认极性为0，去除edit上传的极性值

            byte sNNum = scanBoardGridBindObj.ScanBoardAndModuleInfo.ScanBordInfo.SenderIndex;
            byte portIndex = scanBoardGridBindObj.ScanBoardAndModuleInfo.ScanBordInfo.PortIndex;
            // The card's connect index goes into ScanBdIndex for the target position.
            ushort rNNum = scanBoardGridBindObj.ScanBoardAndModuleInfo.ScanBordInfo.ConnectIndex;
            //Data[0]：模式 0:保存屏上参数  1：直接设置测试灯  255：下发维护模式
            //Data[1]：亮灭模式 EDIT定义的值
            //Data[2-4]：选择的模组所在位置编码，只有亮灭模式为EDIT选择时时有效
            //Data[5]：极性（此版本默认0）
            //Data[6 - 7]：Bin
            //Data[8 - 9]：Color Flag,默认传3——R+G+B
            //Data[10]：测试灯亮灭时间间隔
            byte[] sendVals = { 1, val, busIndex, numsInBus, flashIndex, 0, 0, 0, 3, 0, 0};

            try
            {
                // The payload sets Data[0]=1 to switch the light directly and puts bus index,
                // position in bus and flash index in Data[2..4]. Polarity and Bin are zero, and
                // Data[8..9]={0,3} is read high byte first as 3. The interval in Data[10] is zero.
                isOk = TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, new ScanBoardPositionNew() { SelectedPortName = _selectedPortName, SenderIndex = sNNum, PortIndex = portIndex, ScanBdIndex = rNNum }, (uint)ENUM_SCAN_LCT_BC_ADDR.E_ADDR_SCAN_RUNNING_CTRL, "",
                    sendVals, TGDataManager.SendTimeOut.SENDER_SAVEPARAMS_TIMEOUT, 1);
            }
            catch (Exception ex)
            {
                // Failures are logged and reported as false; callers must check the return value.
                SystemLogCtrl.Error(String.Format("下发模组状态灯开关命令异常：{0}", ex));
            }
            return isOk;
        }
    }


}
