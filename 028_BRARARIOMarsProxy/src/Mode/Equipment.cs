/*
 * Holds one device's state for display and processing, filled from the proxy's equipment table
 * with port name, serial number, module id, package size and count. As a view model, setting
 * IsOnline, SN, BarCode, BColor, PortName, IsNewDevice, UsbType or AndriodID raises
 * PropertyChanged, while the other properties change without notice. ModuleID is worked out from
 * ModelId on each read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BRARARIO.MarsProxy.Mode
{
    public class Equipment: GalaSoft.MvvmLight.ViewModelBase
    {
        bool isOnline;

        /// <summary>
        /// A new device starts idle with an empty Results list; NextRunTime and EndTime start at
        /// DateTime.MaxValue and the flags start at false.
        /// </summary>
        public  Equipment()
        {
            IsIdle = true;
            Results = new List<object>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the defaults are set before the name.
        /// </summary>
        public Equipment(string name) : this()
        {
            EquipmentName = name;
        }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string EquipmentName { get; set; }
        /// <summary>
        /// 最大传输字节
        /// </summary>
        public int MaxCommPackageSize { get; set; }

        /// <summary>
        /// 是否在线
        /// </summary>
        public bool IsOnline { get { return isOnline; } set { isOnline = value; RaisePropertyChanged("IsOnline"); } }
        public int ModelId { get; set; }
        /// <summary>
        /// Formats ModelId as at least four upper-case hex digits, so 26 gives "001A"; it raises no
        /// change notice when ModelId changes.
        /// </summary>
        public string ModuleID { get { return this.ModelId.ToString("X4"); } }
        /// <summary>
        /// 模块连接状态
        /// </summary>
        public string LinkState { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        /// <remarks>设备唯一标识</remarks>
        string sn;
        public string SN { get { return sn; } set { sn = value; RaisePropertyChanged("SN"); } }

        string barCode;
        public string BarCode { get { return barCode; } set { barCode = value; RaisePropertyChanged("BarCode"); } }


        bool updateStatus;
        /// <summary>
        /// Unlike its neighbours, this setter raises no PropertyChanged.
        /// </summary>
        public bool UpdateStatus { get { return updateStatus; } set { updateStatus = value; } }
        /// <summary>
        /// Starts as a transparent brush until set.
        /// </summary>
        Brush bColor = Brushes.Transparent;

        public Brush BColor { get { return bColor; } set { bColor = value; RaisePropertyChanged("BColor"); } }

        /// <summary>
        /// 端口名
        /// </summary>
        string portName;
        public string PortName { get { return portName; } set { portName = value; RaisePropertyChanged("PortName"); } }

        /// <summary>
        /// 当前显示序号
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsIdle { get; set; }

        public int Count { get; set; }
        


        public List<Object> Results { get; set; }

        public string ErrorInfo { get; set; }

        public string DataPackage { get; set; }
        /// <summary>
        /// String conversion yields the port name, so anything that displays the object directly
        /// shows its port.
        /// </summary>
        public override string ToString()
        {
            return PortName;
        }

        public DateTime LastUpdateTime { get; set; }

        public bool HasFaultItem { get; set; } = false;

        public bool IsInWorkFlow { get; set; } = false;

        public DateTime NextRunTime { get; set; } = DateTime.MaxValue;

        public DateTime EndTime { get; set; } = DateTime.MaxValue;

        public bool IsComplate { get; set; } = false;


        private bool isNewDevice=false;

        private int usbType = 0;

        public bool IsNewDevice
        {
            get
            {
                return isNewDevice;
            }
            set
            {
                isNewDevice = value;
                // The expression overload takes the property name from the lambda instead of a
                // string literal.
                RaisePropertyChanged(()=>IsNewDevice);
            }
        }

        public int UsbType
        {
            get
            {
                return usbType;
            }
            set
            {
                usbType = value;
                RaisePropertyChanged(() => UsbType);
            }
        }
        public string UsbLinkName { get; set; }

        private int andriodID;

        public int AndriodID
        {
            get
            {
                return andriodID;
            }
            set
            {
                andriodID = value;
                RaisePropertyChanged(() => AndriodID);
            }
        }

    }
}
