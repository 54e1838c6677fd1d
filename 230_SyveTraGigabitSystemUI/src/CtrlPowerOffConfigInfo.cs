using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 断电控制模式下的配置信息(温度过高或烟雾报警时关断所选电源)
    /// </summary>
    public class CtrlPowerOffConfigInfo : IMonitorCtrlInfo
    {
        private ControlReasonType _ctrlMonitorReason = ControlReasonType.TemperatureHigh;
        private int _ctrlThreshold = 70;
        private int _displayIndex = 0;
        private bool _isSendNotifyEmail = false;
        private List<CtrlPowerAddrInfo> _ctrlPowerList = new List<CtrlPowerAddrInfo>();

        public ControlOperateType OperateType
        {
            get { return ControlOperateType.PowerOff; }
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
        /// 断电后是否发送通知邮件
        /// </summary>
        public bool IsSendNotifyEmail
        {
            get { return _isSendNotifyEmail; }
            set { _isSendNotifyEmail = value; }
        }

        /// <summary>
        /// 需要关断的电源列表
        /// </summary>
        public List<CtrlPowerAddrInfo> CtrlPowerList
        {
            get { return _ctrlPowerList; }
            set { _ctrlPowerList = value; }
        }

        public object Clone()
        {
            CtrlPowerOffConfigInfo cpyObj = new CtrlPowerOffConfigInfo();
            this.CopyTo(cpyObj);
            return cpyObj;
        }

        public bool CopyTo(object obj)
        {
            CtrlPowerOffConfigInfo cpyObj = (CtrlPowerOffConfigInfo)obj;
            if (cpyObj == null)
            {
                return false;
            }
            cpyObj.CtrlMonitorReason = this.CtrlMonitorReason;
            cpyObj.CtrlThreshold = this.CtrlThreshold;
            cpyObj.DisplayIndex = this.DisplayIndex;
            cpyObj.IsSendNotifyEmail = this.IsSendNotifyEmail;
            cpyObj.CtrlPowerList = this.CtrlPowerList == null ? null
                : this.CtrlPowerList.ConvertAll(p => p == null ? null : (CtrlPowerAddrInfo)p.Clone());
            return true;
        }
    }
}
