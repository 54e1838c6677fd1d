/*
 * Provides a view model for the self-test screen and static data sources for its combo boxes.
 * Setting the device type recomputes whether the scan-board buttons are enabled. It then raises
 * change notifications for both properties, ScanBdOperateEnable first. Each static helper builds a
 * new list of ComboBoxDataSet items, each pairing a display text with a value: device types found
 * by reflection, ten test patterns, and read targets with numeric codes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    public class SelfTest_VM : NotificationObject 
    {
        private DeviceTypes _selectedDeviceType = DeviceTypes.Receiver;

        public DeviceTypes SelectedDeviceType
        {
            get { return _selectedDeviceType; }
            set
            {
                _selectedDeviceType = value;
                
                //设备类型为扫描板时，”定位光点“和”任意行控制“按钮才可用
                if (_selectedDeviceType != DeviceTypes.Receiver)
                {
                    // Any type other than Receiver disables the buttons, and this property raises
                    // its own notification before SelectedDeviceType's does.
                    ScanBdOperateEnable = false;
                }
                else
                {
                    ScanBdOperateEnable = true;
                }

                // Raised on every assignment, even when the value is unchanged, so bound controls
                // refresh each time.
                NotifyPropertyChanged("SelectedDeviceType");
            }
        }

        /// <summary>
        /// Starts true to agree with the Receiver default of _selectedDeviceType, since the setter
        /// has not run yet.
        /// </summary>
        private bool _scanBdOperateEnable = true;

        //扫描板按钮是否可用
        public bool ScanBdOperateEnable
        {
            get 
            {
                return _scanBdOperateEnable;
            }
            set
            {
                _scanBdOperateEnable = value;
                NotifyPropertyChanged("ScanBdOperateEnable");
            }
        }

        /// <summary> 
        /// 获取设备类型的下拉框数据集 
        /// </summary> 
        public static BindingSource GetDeviceTypesBs()
        {
            BindingSource tempBs = new BindingSource();
            // Each device type once, in declaration order, under its first name: DeviceTypes also
            // carries second names of the same codes. ServerSDevice is never offered.
            List<DeviceTypes> added = new List<DeviceTypes>();
            foreach (FieldInfo field in typeof(DeviceTypes).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // GetValue(null) reads the static constant, and the cast is exact because every
                // public static field of an enum holds one of its values.
                DeviceTypes deviceType = (DeviceTypes)field.GetValue(null);
                if (deviceType != DeviceTypes.ServerSDevice && !added.Contains(deviceType))
                {
                    added.Add(deviceType);
                    // field.Name is shown, not deviceType.ToString(), so the label is the name of
                    // the field that first held the value.
                    tempBs.Add(new ComboBoxDataSet(field.Name, deviceType));
                }
            }
            return tempBs;
        }

        /// <summary>
        /// 自检/测试画面 (SelfTest, Frm_ScreenCtrl): no pattern, then the cards' colour and line patterns (TestMode 0x02-0x0A).
        /// </summary>
        public static object[] GetTestModes()
        {
            // A new array is built on each call, so one caller's binding cannot alter another's;
            // the array order is the order shown in the list.
            return new object[]
            {
                new ComboBoxDataSet("正常显示", TestMode.Reserved1_Mode),
                new ComboBoxDataSet("红屏", TestMode.Red_Mode),
                new ComboBoxDataSet("绿屏", TestMode.Green_Mode),
                new ComboBoxDataSet("蓝屏", TestMode.Blue_Mode),
                new ComboBoxDataSet("白屏", TestMode.White_Mode),
                new ComboBoxDataSet("横线", TestMode.HorizonLine_Mode),
                new ComboBoxDataSet("竖线", TestMode.VerticalLine_Mode),
                new ComboBoxDataSet("斜线", TestMode.InclineLine_Mode),
                new ComboBoxDataSet("灰度递减", TestMode.GrayIncrease_Mode),
                new ComboBoxDataSet("老化模式", TestMode.Age_Mode)
            };
        }

        /// <summary> 
        /// 获取读取格式的下拉框数据集 
        /// </summary> 
        public static BindingSource GetReadType()
        {
            BindingSource tempBs = new BindingSource();
            // Values are boxed ints, not an enum, so code reading the selected value must unbox to
            // int. The codes are not contiguous: they jump from 0x04 to 0x20.
            tempBs.Add(new ComboBoxDataSet("MCU", 0x00));
            tempBs.Add(new ComboBoxDataSet("FPGA", 0x01));
            tempBs.Add(new ComboBoxDataSet("8028", 0x02));
            tempBs.Add(new ComboBoxDataSet("Mstar", 0x03));
            tempBs.Add(new ComboBoxDataSet("IP Core", 0x04));
            tempBs.Add(new ComboBoxDataSet("字库", 0x20));
            tempBs.Add(new ComboBoxDataSet("图库", 0x21));
            tempBs.Add(new ComboBoxDataSet("WEB", 0x22));
            return tempBs;
        }
    }
}
