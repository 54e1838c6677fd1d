// Moved here from 406_MonitorHWAccesserCommon (SmartBright/SmartBrightConfigHW.cs): the protocol
// parser reads and writes it, and 406 uses this part, so it sits in the lower part. It keeps its
// namespace.
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace Monitor.HWAccesser.Common.SmartBright
{
    public class LightSensorData : ICloneable
    {
        /// <summary>
        /// 每个采样点需要的存储空间大小
        /// </summary>
        public const int POS_STORAGE_SPACE = 16;

        /// <summary>
        /// 每个采样点的信息: 保存的的位置
        /// </summary>
        private EnLightSensorSite _lightSersorSite = EnLightSensorSite.None;

        /// <summary>
        /// 采样点在功能卡上位置
        /// </summary>
        private UInt16 _functionCardPosSite = 0xFFFF;

        /// <summary>
        /// 采样点在端口上位置
        /// </summary>
        private byte _portAddrPosSite = 0xFF;

        /// <summary>
        /// 采样点在功能卡中位置
        /// </summary>
        private byte _posInFunctionCardAddr = 0xFF;

        public EnLightSensorSite LightSensorSite
        {
            get { return _lightSersorSite; }
            set { _lightSersorSite = value; }
        }


        public UInt16 FunctionCardPosSite
        {
            get { return _functionCardPosSite; }
            set { _functionCardPosSite = value; }
        }

        public byte PortAddrPosSite
        {
            get { return _portAddrPosSite; }
            set { _portAddrPosSite = value; }
        }

        public byte PosInFunctionCardAddr
        {
            get { return _posInFunctionCardAddr; }
            set { _posInFunctionCardAddr = value; }
        }

        public bool CopyTo(object obj)
        {
            if (!(obj is LightSensorData))
            {
                return false;
            }

            LightSensorData tLightSensorData = obj as LightSensorData;

            tLightSensorData.FunctionCardPosSite = this.FunctionCardPosSite;
            tLightSensorData.LightSensorSite = this.LightSensorSite;
            tLightSensorData.PortAddrPosSite = this.PortAddrPosSite;
            tLightSensorData.PosInFunctionCardAddr = this.PosInFunctionCardAddr;

            return true;
        }

        public object Clone()
        {
            LightSensorData tLightSensorData = new LightSensorData();

            if (!this.CopyTo(tLightSensorData))
            {
                return null;
            }

            return tLightSensorData;
        }
    }
}
