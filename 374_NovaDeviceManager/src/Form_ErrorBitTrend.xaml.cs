/*
 * Shows a window that charts one device's error-bit counts over time and lets the user switch a
 * test screen on or off for that device. The constructor fills the header text, binds the model
 * and builds the chart through InitUI, which turns each time/count pair into a point whose X is
 * seconds since 1970-01-01. The view button flips IsViewTest on the shared model, sends a test or
 * normal frame, and RefreshText sets the button caption from the flag.
 */
using Nova.DeviceManager.Model;
using ScanBoardAccessor;
using Singleton;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Nova.DeviceManager
{
    /// <summary>
    /// Interaction logic for Form_ErrorBitTrend.xaml
    /// </summary>
    public partial class Form_ErrorBitTrend : Window
    {
        /// <summary>
        /// 视图模型
        /// </summary>
        private EquipmentUIModel equipmentUIModelViewModel = null;

        /// <summary>
        /// Epoch used both to turn sample times into X seconds and to turn axis values back into
        /// dates in the label formatter.
        /// </summary>
        readonly DateTime dtDefault = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="equipmentUIModel"></param>
        /// <param name="tuples"></param>
        public Form_ErrorBitTrend(EquipmentUIModel equipmentUIModel, List<Tuple<DateTime, int>> tuples)
        {
            InitializeComponent();
            tbControl.Text = equipmentUIModel.ControlName;
            tbLoc.Text = equipmentUIModel.CabinetPosition;

            DataContext = equipmentUIModel; ;
            equipmentUIModelViewModel = equipmentUIModel;
            // A left-button press anywhere on the window drags it, and any exception from DragMove
            // is ignored.
            MouseDown += (s, e) =>
            {
                if (e.ChangedButton == MouseButton.Left)
                    try { DragMove(); }
                    catch (Exception) { }
            };

            InitUI(equipmentUIModel, tuples);
        }

        private void InitUI(EquipmentUIModel equipmentUIModel, List<Tuple<DateTime, int>> tuples)
        {
            try
            {
                this.lineY.Values = new LiveCharts.ChartValues<LiveCharts.Defaults.ObservablePoint>();// 不这样写时间线会把上一个设备的覆盖
                int iYMax = 0;
                for (int i = 0; i < tuples.Count; i++)
                {
                    // X is whole seconds since dtDefault, so a sample at 1970-01-01 00:01:00 with
                    // count 7 becomes the point (60, 7).
                    this.lineY.Values.Add(new LiveCharts.Defaults.ObservablePoint((long)(tuples[i].Item1 - dtDefault).TotalSeconds, tuples[i].Item2));
                    iYMax = Math.Max(iYMax, tuples[i].Item2);
                }

                // The Y axis tops out 100 above the highest count, so a peak of 250 gives a
                // maximum of 350.
                axisLablesY.MaxValue = (iYMax + 100 > Int32.MaxValue) ? Int32.MaxValue : iYMax + 100;

                this.axisLablesX.LabelFormatter = d =>
                {
                    // Turns an axis value in seconds back into a date and a time shown on two
                    // lines.
                    return String.Format("{0:yyyy-MM-dd}\r\n{0:HH:mm:ss}", dtDefault.AddSeconds(d));
                };

                // With an empty list, Min throws and the catch below leaves the X axis bounds
                // unset.
                var xMin = tuples.Select(t => (long)(t.Item1 - dtDefault).TotalSeconds).Min();
                var xMax = tuples.Select(t => (long)(t.Item1 - dtDefault).TotalSeconds).Max();

                axisLablesX.MinValue = xMin;
                // Keeps the X range at least 60 seconds wide, so a single sample at 1000 gives a
                // range from 1000 to 1060.
                axisLablesX.MaxValue = Math.Max(xMax, xMin + 60);

            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_closewindow_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 测试屏开关按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnView_Click(object sender, RoutedEventArgs e)
        {
            // Only AbstractEquipment devices can be toggled; for any other type the flag is left
            // unchanged.
            var equ = equipmentUIModelViewModel.equipment as BRARARIO.ControllerMode.Equipment.AbstractEquipment;
            if (equ == null) return;

            // The flag is flipped before sending; if the send throws it is flipped back.
            equipmentUIModelViewModel.IsViewTest = !equipmentUIModelViewModel.IsViewTest;

            try
            {
                //线体选中的设备连接模式
                NormalSingleton<BRARARIO.ControllerMode.Equipment.SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode = equ.ConnectionMode;
                if (equipmentUIModelViewModel.IsViewTest)
                {
                    // Turning the test view on sends a test frame to this one device only.
                    SendScanBoardParameters.Instance.Param.SendTestFrame(0x03, new List<BRARARIO.ControllerMode.Equipment.AbstractEquipment> { equ }, false);//打开
                }
                else
                {
                    // Turning it off sends a normal frame to the same device.
                    SendScanBoardParameters.Instance.Param.SendNomalTestFrame(new List<BRARARIO.ControllerMode.Equipment.AbstractEquipment> { equ }, false);
                }
            }
            catch
            {
                equipmentUIModelViewModel.IsViewTest = !equipmentUIModelViewModel.IsViewTest;
            }

            // Runs after a rollback too, so the caption always matches the flag.
            RefreshText();
        }

        private void RefreshText()
        {
            // In test mode the caption offers the normal screen; otherwise it offers the test
            // screen.
            equipmentUIModelViewModel.ViewTestString = equipmentUIModelViewModel.IsViewTest ?
                 LangStrResource.ModeBase.GetLangStrEx("正常显示", "Device_NormalScreen") :
                 LangStrResource.ModeBase.GetLangStrEx("打屏显示", "Device_SendTestScreen");
        }
    }
}
