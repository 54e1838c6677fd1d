/*
 * Sends a list of register adjustments to one scan board, one write per item, either as raw bytes
 * or as a file path, through NCPFileHelper. The board's sender, port and scan-board indexes are
 * read once and reused for every item. The first failed write or any exception ends the run with
 * false, and earlier writes are not undone here. A separate flag holder for rotate and light
 * settings sits alongside.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.NewNcpSend
{
    public class NcpArgsAdjustHelper
    {
        /// <summary>
        /// 模组调参相关发送
        /// </summary>
        public static bool ScannerArgsAdjustSend(Message.Client.ILCTServerBaseProxy ServerProxy, string comPort, GigabitSystem.Common.ScanBoardPosition scanBoardPosition, List<NcpArgsAdjustModel> argsAdjustInfoList)
        {
            // A null or empty list returns false, so nothing to send looks the same as a failure.
            if(argsAdjustInfoList == null || argsAdjustInfoList.Count == 0)
            {
                return false;
            }
            try
            {
                // In an unchecked context these casts wrap, so a sender index of 256 would become
                // 0.
                byte sender = (byte)scanBoardPosition.SenderIndex;
                byte port = (byte)scanBoardPosition.PortIndex;
                ushort scanIndex = (ushort)scanBoardPosition.ScanBdIndex;
                foreach (NcpArgsAdjustModel item in argsAdjustInfoList)
                {
                    // File items pass only the path, while raw items pass registerData and its
                    // length, so a null registerData throws and ends in false.
                    if (item.isFile)
                    {
                        if (!NCPFileHelper.WriteParamFromScanBorad_File(ServerProxy, comPort, sender, port, scanIndex, item.registerAddress, item.filePath, 0, item.waitTimelong, 0))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!NCPFileHelper.WriteParamFromScanBorad(ServerProxy, comPort, sender, port, scanIndex, item.registerAddress, item.registerData, item.registerData.Length, 0, item.waitTimelong, 0))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as a null item, returns false.
                return false;
            }
        }
    }

    /// <summary>
    /// NCP寄存器单个调参数据实体
    /// </summary>
    public class NcpArgsAdjustModel
    {
        /// <summary>
        /// 寄存器地址
        /// </summary>
        public UInt32 registerAddress { get; set; }
        /// <summary>
        /// 是否文件调参（OEM调参功能文件配置自定义，仅透传）
        /// </summary>
        public bool isFile { get; set; }
        /// <summary>
        /// 寄存器数据（非文件方式调参数据）
        /// </summary>
        public byte[] registerData { get; set; }
        /// <summary>
        /// 文件路径（文件方式调参数据）
        /// </summary>
        public string filePath { get; set; }
        /// <summary>
        /// 调参等待时间
        /// </summary>
        public int waitTimelong { get; set; }
    }
    /// <summary>
    /// Holds settings only, with no logic; the flags default to false and RatateValue to 0.
    /// </summary>
    public class AdjustParamter
    {
        public bool IsRotate { get; set; } = false;
        public int RatateValue
        {
            get; set;
        }
        public bool IsOpenLight
        {
            get; set;
        } = false;
        public bool OpenOrClose { get; set; } = false;
    }
}
