using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 上电控制模式下的配置信息(温度过高时打开所选散热设备的电源, 可在温度降到关机温度后再关闭)
    /// </summary>
    public class CtrlPowerOnConfigInfo : IMonitorCtrlInfo
    {
        private ControlReasonType _ctrlMonitorReason = ControlReasonType.TemperatureHigh;
        private int _ctrlThreshold = 60;
        private int _displayIndex = 0;
        private bool _isPowerOff = true;
        private int _powerOffTempThreshold = 50;
        private List<CtrlPowerAddrInfo> _ctrlPowerList = new List<CtrlPowerAddrInfo>();

        public ControlOperateType OperateType
        {
            get { return ControlOperateType.PowerOn; }
        }

        public ControlReasonType CtrlMonitorReason
        {
            get { return _ctrlMonitorReason; }
            set { _ctrlMonitorReason = value; }
        }

        public int CtrlThreshold
        {
            get { return _ctrlThreshold; }
            set { _ctrlThreshold = value; }
        }

        public int DisplayIndex
        {
            get { return _displayIndex; }
            set { _displayIndex = value; }
        }

        /// <summary>
        /// 温度降到PowerOffTempThreshold以下时是否关闭散热设备
        /// </summary>
        public bool IsPowerOff
        {
            get { return _isPowerOff; }
            set { _isPowerOff = value; }
        }

        /// <summary>
        /// 关闭散热设备的温度
        /// </summary>
        public int PowerOffTempThreshold
        {
            get { return _powerOffTempThreshold; }
            set { _powerOffTempThreshold = value; }
        }

        /// <summary>
        /// 需要打开的电源列表
        /// </summary>
        public List<CtrlPowerAddrInfo> CtrlPowerList
        {
            get { return _ctrlPowerList; }
            set { _ctrlPowerList = value; }
        }

        public object Clone()
        {
            CtrlPowerOnConfigInfo cpyObj = new CtrlPowerOnConfigInfo();
            this.CopyTo(cpyObj);
            return cpyObj;
        }

        public bool CopyTo(object obj)
        {
            CtrlPowerOnConfigInfo cpyObj = (CtrlPowerOnConfigInfo)obj;
            if (cpyObj == null)
            {
                return false;
            }
            cpyObj.CtrlMonitorReason = this.CtrlMonitorReason;
            cpyObj.CtrlThreshold = this.CtrlThreshold;
            cpyObj.DisplayIndex = this.DisplayIndex;
            cpyObj.IsPowerOff = this.IsPowerOff;
            cpyObj.PowerOffTempThreshold = this.PowerOffTempThreshold;
            cpyObj.CtrlPowerList = this.CtrlPowerList == null ? null
                : this.CtrlPowerList.ConvertAll(p => p == null ? null : (CtrlPowerAddrInfo)p.Clone());
            return true;
        }
    }
}
