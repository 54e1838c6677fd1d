/*
 * Writes an infrared cabinet point table to each scan board group in a list of positions, and
 * reports one overall result through the callback given to the constructor.
 * SendIrCabinetPointTable walks the positions in order and hands each one to
 * SendParametersToScanBoardGroup. That method may first send a run-line table file, then builds an
 * IR configuration data write. Only the last position's IR write carries the completion tag, so
 * OnWriteCompleteRequest reports Succeed once, when that request completes. WriteFileError comes
 * from an exception while queuing, or from the last IR write not being sent.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ProtocolEnum;

using SyveTra.GigabitSystem.Model;
using SyveTra.GigabitSystem.Caculator;
using SyveTra.GigabitSystem.Properties;
using Nova.Equipment.Protocol.TGProtocol;

using Nova.Message.Common;
using SyveTra.Message.Client;

using Nova.Monitoring;
using Evtavo.Platform.DAL.Player.Device;
using Nova.Plc;
using RSG;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class IrCabinetPointTableAccessor : HWConfigAccessorBase
    {
        private List<ScanBoardPosition> _scanBdPosList;
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Tag for every request except the last position's IR write; OnWriteCompleteRequest
        /// ignores completions that carry it.
        /// </summary>
        private string BoardRunLineTableTag = "SetScanBoardRunLineTable";
        /// <summary>
        /// Carried only by the last position's IR write; its completion is the single trigger for
        /// the Succeed callback.
        /// </summary>
        private string BoardRunLineTableTagComplate = "SetScanBoardRunLineTable_Complate";

        CompleteWriteConfig _callBack = null;
        public IrCabinetPointTableAccessor(ILCTServerBaseProxy serverProxy, ScanBoardProperty scanBdProperty, string selectedPortName, CompleteWriteConfig callBack)
            : base(serverProxy, selectedPortName)
        {
            // This is passed by ref to the ScannerPropertyDataProcess calls, so those calls can
            // update or replace it.
            _scanBdProperty = scanBdProperty;
            _callBack = callBack;
        }

        /// <summary>
        /// 发送红外柜点对表
        /// </summary>
        /// <param name="scanBdPosList"></param>
        public void SendIrCabinetPointTable(List<ScanBoardPosition> scanBdPosList)
        {
            try
            {
                // No request would ever carry the completion tag for an empty list, so Succeed is
                // reported here or the callback would never fire.
                if (scanBdPosList.Count == 0)
                {
                    InvokeCallBack(WriteConfigRes.Succeed);
                    return;
                }
                _scanBdPosList = scanBdPosList;
                for (int i = 0; i < scanBdPosList.Count; i++)
                {
                    bool isLastOne = false;
                    if (i == scanBdPosList.Count - 1)
                    {
                        isLastOne = true;
                    }
                    ScanBoardPosition curScanBdPos = scanBdPosList[i];
                    // Checks run from sender down. A -1 sender sends 0xFF sender, 0xFF port and
                    // 0xFFFF board. A -1 port keeps the sender. A -1 board keeps sender and port.
                    // So a -1 sender overrides any lower index.
                    if (curScanBdPos.SenderIndex == -1)
                    {
                        //需要往整个端口上发数据
                        SendParametersToScanBoardGroup(false, ConstValue.INVALID_DATA_FFBYTE, ConstValue.INVALID_DATA_FFBYTE,
                            ConstValue.INVALID_DATA_FFFFWORD, isLastOne);
                        continue;
                    }
                    else if (curScanBdPos.PortIndex == -1)
                    {
                        //需要往整个发送卡上发数据
                        SendParametersToScanBoardGroup(false, (byte)curScanBdPos.SenderIndex, ConstValue.INVALID_DATA_FFBYTE,
                            ConstValue.INVALID_DATA_FFFFWORD, isLastOne);
                        continue;
                    }
                    else if (curScanBdPos.ScanBdIndex == -1)
                    {
                        //需要往整个网口上发数据
                        SendParametersToScanBoardGroup(false, (byte)curScanBdPos.SenderIndex, (byte)curScanBdPos.PortIndex,
                            ConstValue.INVALID_DATA_FFFFWORD, isLastOne);
                        continue;
                    }
                    SendParametersToScanBoardGroup(false, (byte)curScanBdPos.SenderIndex, (byte)curScanBdPos.PortIndex,
                        (ushort)curScanBdPos.ScanBdIndex, isLastOne);
                }
            }
            catch (Exception error)
            {
                error.ToString();
                // An exception stops the loop, so positions after the failing one are never sent.
                InvokeCallBack(WriteConfigRes.WriteFileError);
            }
        }

        private void SendParametersToScanBoardGroup(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr, bool isLastOne)
        {
           
            string tag = string.Empty;

            //设置当前扫描板行扫描时序表
            tag = BoardRunLineTableTag;
            // The run-line table goes out only for regular IR layouts and only when
            // GetPointTableData2 returns true. The request carries the TEMP_SCANNER_RUNLINE_FILE
            // path and the plain tag, so its completion never reports Succeed.
            if (_scanBdProperty.IsIrRegular)
            {
                byte[] dataSetBuff = null;
                if (ScannerPropertyDataProcess.Instance.GetPointTableData2(out dataSetBuff, ref _scanBdProperty))
                {
                    //先保存 然后再发送
                    PackageRequestWriteFile pack = TGProtocolParser.SetScanBoardRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, tag, bBroadcast, ConstValue.TEMP_SCANNER_RUNLINE_FILE, 0,
                        null, OnWriteCompleteRequest);
                    SendRequestWritePack(pack, 0);
                }
            }

            // Reset to the plain tag, so only the last position's IR write is marked for
            // completion.
            tag = BoardRunLineTableTag;

            if (isLastOne)
            {
                tag = BoardRunLineTableTagComplate;
            }
            //发送红外柜点对表
            byte[] dataSetBuff1 = ScannerPropertyDataProcess.Instance.GetIrData(ref _scanBdProperty);
          
            // A null buffer or one larger than 4096 bytes is skipped. If that happens on the last
            // position, or the send fails there, WriteFileError is reported through the callback.
            bool sent = false;
            if (dataSetBuff1 != null && dataSetBuff1.Length <= 4096)
            {
                PackageRequestWriteData pack = TGProtocolParser.SetScannerIrCabientCfg(
                    _selectedPortName, senderAddr, portAddr, scanBdAddr,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, tag, false, dataSetBuff1,
                    null, OnWriteCompleteRequest);
                sent = SendRequestWritePack(pack, 0);
            }
            if (!sent && isLastOne)
            {
                InvokeCallBack(WriteConfigRes.WriteFileError);
            }
        }

        /// <summary>
        /// 发送消息包方法
        /// </summary>
        private bool SendRequestWritePack(PackageRequestWrite writePack, int delayMillisecond)
        {
            // Dispatches on runtime type: data packets go through SendRequestWriteData and any
            // other packet is sent as a file write. The returned flag decides WriteFileError in
            // SendParametersToScanBoardGroup.
            if (writePack is PackageRequestWriteData)
            {
                PackageRequestWriteData pack = writePack as PackageRequestWriteData;
                return _serverProxy.SendRequestWriteData(pack);
            }
            else
            {
                PackageRequestWriteFile pack = writePack as PackageRequestWriteFile;
                return _serverProxy.SendRequestWriteFile(pack);
            }
        }

       

        /// <summary>
        /// 写配置返回
        /// </summary>
        void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion result is not inspected; only the tag decides whether Succeed is
            // reported.
            if (e.Request.Tag == BoardRunLineTableTagComplate)
            {
                
                InvokeCallBack(WriteConfigRes.Succeed);
            }
        }

        private void InvokeCallBack(WriteConfigRes res)
        {
            if (_callBack != null)
            {
                _callBack(res);
            }
        }
    }
}
