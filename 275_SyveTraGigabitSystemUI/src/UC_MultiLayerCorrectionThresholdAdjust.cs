using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LCT.DataManager;
using LCT.Utils.Models;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.BLL;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 多层校正阈值调整 (written for the build: the coefficient-management page opens it and no file
    /// of the tree holds it). Sets the white-threshold switch (close, down, up, both) and the down and
    /// up thresholds (0 to 262143, 18 bit) of the multi-layer correction on every receiving card of
    /// the screen, through OnLineCorrectionContext.SetThreshold, which keeps the other bits of the
    /// switch byte that it reads from the first linked card. Back raises CompleteSettingEvent.
    /// </summary>
    public partial class UC_MultiLayerCorrectionThresholdAdjust : UC_CorrectionBase
    {
        private const int MaxThreshold = 262143;

        private readonly OnLineCorrectionContext _context = new OnLineCorrectionContext();
        private readonly CommonDataManager.HardWareFirstLink _firstLink = new CommonDataManager.HardWareFirstLink();

        public UC_MultiLayerCorrectionThresholdAdjust()
        {
            InitializeComponent();
            this.comboBox_switch.DataSource = Enum.GetValues(typeof(ThresholdSwitchType));
            this.numericUpDown_up.Maximum = MaxThreshold;
            this.numericUpDown_down.Maximum = MaxThreshold;
            this.numericUpDown_up.Value = MaxThreshold;
            this.button_set.Click += button_set_Click;
            this.button_back.Click += (s, e) => OnCompleteSetting();
        }

        /// <summary>设置完毕（返回）</summary>
        public event EventHandler CompleteSettingEvent;

        /// <summary>当前屏体</summary>
        [Browsable(false)]
        public ILEDDisplayInfo LedDisplayInfo { get; set; }

        private void OnCompleteSetting()
        {
            if (CompleteSettingEvent != null)
            {
                CompleteSettingEvent(this, EventArgs.Empty);
            }
        }

        private void button_set_Click(object sender, EventArgs e)
        {
            bool res = SetThreshold((ThresholdSwitchType)this.comboBox_switch.SelectedItem,
                (int)this.numericUpDown_up.Value, (int)this.numericUpDown_down.Value);
            string key = res ? "SetThresholdSuccessful" : "SetThresholdFailed";
            string msg;
            if (!CustomTransform.GetLanguageString(key, Frm_CorrectionConfig.HsLangTable, out msg))
            {
                msg = res ? "设置阈值成功！" : "设置阈值失败！";
            }
            this.label_result.Text = msg;
        }

        /// <summary>
        /// 把阈值开关和上下阈值下发到屏体的所有接收卡；屏体、端口或链路首卡取不到时返回 false。
        /// </summary>
        public bool SetThreshold(ThresholdSwitchType switchType, int upThreshold, int downThreshold)
        {
            if (LedDisplayInfo == null || _serverProxy == null)
            {
                return false;
            }
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos;
            if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(SyveTra.CorrectionProtocol.ScreenOperationMode.Normal,
                new List<ILEDDisplayInfo> { LedDisplayInfo }, new List<PhysicalDisplayInfo>(), 0, _selectedPortName, out screenPortInfos))
            {
                SystemLogCtrl.Error("UC_MultiLayerCorrectionThresholdAdjust >> 获取屏体端口信息失败");
                return false;
            }
            foreach (string portName in screenPortInfos.Keys)
            {
                ScanBoardPositionNew linkScanBoard;
                if (_firstLink.GetFirstLinkScanBdPos(_serverProxy, portName, out linkScanBoard))
                {
                    return _context.SetThreshold(_serverProxy, screenPortInfos, switchType, upThreshold, downThreshold, linkScanBoard);
                }
            }
            SystemLogCtrl.Error("UC_MultiLayerCorrectionThresholdAdjust >> 获取首个链路接收卡失败");
            return false;
        }

        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            string text;
            if (CustomTransform.GetLanguageString("MultiLayerCorrectionThreshold", hsTable, out text))
            {
                this.groupBox_threshold.Text = text;
            }
        }
    }
}
