using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// The display-adjustment (brightness, gamma) window FormMain's brightness button opens over the
    /// physical screens it read; closing it raises ColseDisplayAdjustFormEvent, on which FormMain
    /// resumes its monitoring. In demo mode nothing is sent.
    /// </summary>
    public class FrmMain_DisplayAdjustment : Form, ILCTFunctionForm
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly ScanBoardProperty _scanBoardProp;
        private readonly SenderProperty _senderProp;
        private readonly NSCardType _hwCardType;
        private readonly List<PhysicalDisplayInfo> _phyDisplayInfoList;
        private readonly Dictionary<ChipType, ChipInfo> _chipInherentPropertyDict;
        private readonly Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic;
        private readonly Dictionary<string, SenderProperty> _sysCOMSenderDict;
        private readonly CheckBox checkBox_CustomGamma = new CheckBox { Name = "checkBox_CustomGamma", Text = "Custom Gamma", Location = new Point(12, 12), AutoSize = true };

        public event EventHandler ColseDisplayAdjustFormEvent;

        public Nova.Lct.Framework.Common.SystemType CurSystemType { get; set; }
        public bool IsLogin { get; set; }
        public SaveDataToHWInfo SaveDataToHW { get; set; }
        public bool IsDemoMode { get; set; }
        public bool IsEnableAutoAdjust { get; set; }

        public FrmMain_DisplayAdjustment(ILCTServerBaseProxy proxy, ScanBoardProperty scanBoardProp, SenderProperty senderProp,
            NSCardType hwCardType, List<PhysicalDisplayInfo> phyDisplayInfoList, Dictionary<ChipType, ChipInfo> chipInherentPropertyDict,
            Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic, Dictionary<string, SenderProperty> sysCOMSenderDict)
        {
            _proxy = proxy;
            _scanBoardProp = scanBoardProp;
            _senderProp = senderProp;
            _hwCardType = hwCardType;
            _phyDisplayInfoList = phyDisplayInfoList;
            _chipInherentPropertyDict = chipInherentPropertyDict;
            _senderRedundancyDic = senderRedundancyDic;
            _sysCOMSenderDict = sysCOMSenderDict;
            Name = "FrmMain_DisplayAdjustment";
            Text = "FrmMain_DisplayAdjustment";
            ClientSize = new Size(480, 320);
            Controls.Add(checkBox_CustomGamma);
        }

        /// <summary>Hides (true) or shows the custom-gamma choice.</summary>
        public void HideCustomGamma(bool isHide)
        {
            checkBox_CustomGamma.Visible = !isHide;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            ColseDisplayAdjustFormEvent?.Invoke(this, EventArgs.Empty);
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            Font = windowFont;
            return true;
        }
    }
}
