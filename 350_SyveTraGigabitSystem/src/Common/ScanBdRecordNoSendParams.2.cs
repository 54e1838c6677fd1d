/*
 * One parameter write waiting for a scanner board: its address, the bytes to send and a delay in
 * milliseconds. The backing fields at the bottom default to 0, null and 0.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板质量记录未发送的参数(扫描板质量检测相关参数)
    /// 主要用于记录存储更新，等待下次质量检测时发送
    /// </summary>
    public class ScanBdRecordNoSendParams
    {
        /// <summary>
        /// 扫描板地址
        /// </summary>
        public UInt32 ScanBdAddr
        {
            get { return _scanBdAddr; }
            set { _scanBdAddr = value; }
        }
        /// <summary>
        /// 需发送的参数数据
        /// </summary>
        public byte[] ParamsData
        {
            // The array itself is stored and returned, so later changes the caller makes to it are
            // seen through this property.
            get { return _paramsData; }
            set { _paramsData = value; }
        }
        /// <summary>
        /// 该参数下发延时(毫秒单位)
        /// </summary>
        public int DelayMillisecond
        {
            get { return _delayMillisecond; }
            set { _delayMillisecond = value; }
        }


        //扫描板地址
        private UInt32 _scanBdAddr = 0;
        //需要发送的参数数据
        private byte[] _paramsData = null;
        //参数下发延时
        private int _delayMillisecond = 0;
    }
}
