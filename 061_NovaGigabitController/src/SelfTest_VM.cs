/*
 * View model for a self-test screen that keeps the chosen device type and whether the scan-board
 * operation is enabled, raising change notifications for UI binding. Setting the device type also
 * recomputes the enable flag. Two static helpers build BindingSource lists of ComboBoxDataSet
 * items for the device-type and read-type combo boxes.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
namespace Nova.GigabitController
{
    /// <summary>
    /// SelfTestVM
    /// </summary>
    public class SelfTest_VM : NotificationObject
    {
        #region 私有变量

        /// <summary>
        /// 设备类型
        /// </summary>
        private DeviceTypes _selectedDeviceType = DeviceTypes.LED;

        /// <summary>
        /// 自检Enable
        /// </summary>
        private bool _scanBdOperateEnable = true;
        #endregion 私有变量

        #region 执行单元绑定

        /// <summary>
        /// 自检对象类型
        /// </summary>
        public DeviceTypes SelectedDeviceType
        {
            get { return _selectedDeviceType; }
            set
            {
                _selectedDeviceType = value;
                // Only LED enables the scan-board operation; any other type disables it, so the
                // flag always follows the type.
                if (_selectedDeviceType != DeviceTypes.LED)
                {
                    ScanBdOperateEnable = false;
                }
                else
                {
                    ScanBdOperateEnable = true;
                }

                // This is raised on every set, even with an unchanged value, and after
                // ScanBdOperateEnable has already raised its own notification.
                NotifyPropertyChanged("SelectedDeviceType");
            }
        }

        /// <summary>
        /// 自检Enable
        /// </summary>
        public bool ScanBdOperateEnable
        {
            get { return _scanBdOperateEnable; }
            set
            {
                // There is no check against the old value, so each assignment raises a
                // notification.
                _scanBdOperateEnable = value;
                NotifyPropertyChanged("ScanBdOperateEnable");
            }
        }
        #endregion 执行单元绑定

        /// <summary>
        /// 读取对象类型
        /// </summary>
        /// <returns></returns>
        public static BindingSource GetDeviceTypesBs()
        {
            var bdSource = new BindingSource();
            // Enum.GetValues returns values sorted by their underlying number, so the list follows
            // that order with HUB left out.
            foreach (DeviceTypes deviceType in Enum.GetValues(typeof(DeviceTypes)))
            {
                if (deviceType != DeviceTypes.HUB)
                {
                    bdSource.Add(new ComboBoxDataSet(deviceType.ToString(), deviceType));
                }
            }

            return bdSource;
        }

        /// <summary>
        /// 读取类型
        /// </summary>
        /// <returns></returns>
        public static BindingSource GetReadType()
        {
            // The codes jump from 4 to 32, so select by the stored value, not by list index.
            var bdSource = new BindingSource
                        {
                            new ComboBoxDataSet("MCU", 0),
                            new ComboBoxDataSet("FPGA", 1),
                            new ComboBoxDataSet("8028", 2),
                            new ComboBoxDataSet("Mstar", 3),
                            new ComboBoxDataSet("IP Core", 4),
                            new ComboBoxDataSet("字库", 32),
                            new ComboBoxDataSet("图库", 33),
                            new ComboBoxDataSet("WEB", 34)
                        };

            return bdSource;
        }
    }
}
