using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// One screen of the multi-screen page: a radio button per screen type (standard, complex,
    /// common irregular) above a host panel that shows the panel of the checked type. The complex
    /// panel reaches this control as Parent.Parent (panel → host panel → this).
    /// </summary>
    public class UC_LEDScreen : UserControl
    {
        private static readonly LEDDisplyType[] ScreenTypes =
            { LEDDisplyType.StandardType, LEDDisplyType.ComplexType, LEDDisplyType.CommonIrregularType };

        private readonly Panel panel_Type = new Panel();
        private readonly Panel panel_Host = new Panel();
        private LEDDisplyType _ledDisplayType = LEDDisplyType.StandardType;
        private NSCardType _hwDeviceType = NSCardType.NoCard;
        private bool _isDemoMode;
        private SenderProperty _senderProp;
        private GraphicsDVIPortInfo _graphicsDviInf;
        private List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();
        private Dictionary<int, int> _portDic;

        public UC_LEDScreen()
        {
            UcLedScreenDic = new Lazy<Dictionary<LEDDisplyType, I_UC_LEDScreen>>(CreatePanels);
            RadioButtonDic = new Lazy<Dictionary<LEDDisplyType, RadioButton>>(CreateRadioButtons);
            panel_Type.Dock = DockStyle.Top;
            panel_Type.Height = 26;
            panel_Host.Dock = DockStyle.Fill;
            Controls.Add(panel_Host);
            Controls.Add(panel_Type);
            Dock = DockStyle.Fill;
            ShowPanel(_ledDisplayType);
        }

        /// <summary>This screen's own panel of each type, built on first use.</summary>
        [Browsable(false)]
        public Lazy<Dictionary<LEDDisplyType, I_UC_LEDScreen>> UcLedScreenDic { get; private set; }

        [Browsable(false)]
        public Lazy<Dictionary<LEDDisplyType, RadioButton>> RadioButtonDic { get; private set; }

        /// <summary>The type whose panel is shown.</summary>
        [Browsable(false)]
        public LEDDisplyType LEDDisplayType
        {
            get { return _ledDisplayType; }
        }

        [Browsable(false)]
        public NSCardType HWDeviceType
        {
            get { return _hwDeviceType; }
            set
            {
                _hwDeviceType = value;
                UC_LEDScreen_Complex complex = UcLedScreenDic.Value[LEDDisplyType.ComplexType] as UC_LEDScreen_Complex;
                if (complex != null)
                {
                    complex.HwDeviceType = value;
                }
                UC_LEDScreen_Standard standard = UcLedScreenDic.Value[LEDDisplyType.StandardType] as UC_LEDScreen_Standard;
                if (standard != null)
                {
                    standard.HwDeviceType = value;
                }
            }
        }

        public bool IsDemoMode
        {
            get { return _isDemoMode; }
            set
            {
                _isDemoMode = value;
                foreach (I_UC_LEDScreen panel in UcLedScreenDic.Value.Values)
                {
                    if (panel != null)
                    {
                        panel.IsDemoMode = value;
                    }
                }
            }
        }

        [Browsable(false)]
        public SenderProperty SenderProp
        {
            get { return _senderProp; }
            set
            {
                _senderProp = value;
                UC_LEDScreen_Complex complex = UcLedScreenDic.Value[LEDDisplyType.ComplexType] as UC_LEDScreen_Complex;
                if (complex != null)
                {
                    complex.SenderProp = value;
                }
                UC_LEDScreen_CommonIrregular irregular = UcLedScreenDic.Value[LEDDisplyType.CommonIrregularType] as UC_LEDScreen_CommonIrregular;
                if (irregular != null)
                {
                    irregular.SenderProp = value;
                }
                UC_LEDScreen_Standard standard = UcLedScreenDic.Value[LEDDisplyType.StandardType] as UC_LEDScreen_Standard;
                if (standard != null)
                {
                    standard.SenderProp = value;
                }
            }
        }

        /// <summary>The graphics (DVI) resolution the screens are laid out in.</summary>
        [Browsable(false)]
        public GraphicsDVIPortInfo GraphicsDviInf
        {
            get { return _graphicsDviInf; }
            set { _graphicsDviInf = value; }
        }

        [Browsable(false)]
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get { return _senderReduInfoList; }
            set
            {
                _senderReduInfoList = value;
                UC_LEDScreen_Complex complex = UcLedScreenDic.Value[LEDDisplyType.ComplexType] as UC_LEDScreen_Complex;
                if (complex != null)
                {
                    complex.SenderReduInfoList = value;
                }
                UC_LEDScreen_CommonIrregular irregular = UcLedScreenDic.Value[LEDDisplyType.CommonIrregularType] as UC_LEDScreen_CommonIrregular;
                if (irregular != null)
                {
                    irregular.SenderReduInfoList = value;
                }
                UC_LEDScreen_Standard standard = UcLedScreenDic.Value[LEDDisplyType.StandardType] as UC_LEDScreen_Standard;
                if (standard != null)
                {
                    standard.SenderReduInfoList = value;
                }
            }
        }

        /// <summary>Ports per sender of the selected communication port.</summary>
        [Browsable(false)]
        public Dictionary<int, int> PortDic
        {
            get { return _portDic; }
            set
            {
                _portDic = value;
                UC_LEDScreen_Complex complex = UcLedScreenDic.Value[LEDDisplyType.ComplexType] as UC_LEDScreen_Complex;
                if (complex != null)
                {
                    complex.PortDic = value;
                }
                UC_LEDScreen_CommonIrregular irregular = UcLedScreenDic.Value[LEDDisplyType.CommonIrregularType] as UC_LEDScreen_CommonIrregular;
                if (irregular != null)
                {
                    irregular.PortDic = value;
                }
                UC_LEDScreen_Standard standard = UcLedScreenDic.Value[LEDDisplyType.StandardType] as UC_LEDScreen_Standard;
                if (standard != null)
                {
                    standard.PortDic = value;
                }
            }
        }

        /// <summary>The panel of the checked type.</summary>
        private I_UC_LEDScreen CurrentPanel
        {
            get
            {
                I_UC_LEDScreen panel;
                UcLedScreenDic.Value.TryGetValue(_ledDisplayType, out panel);
                return panel;
            }
        }

        /// <summary>
        /// Shows the screen in the panel of its type and checks that type's radio button. This
        /// control serves every screen, so each panel is given this screen: the panel of its type
        /// its cards, the others none (the complex page then takes over the shown one's anew).
        /// </summary>
        public void SetLedDisplayInfoNew(ILEDDisplayInfo displayInfo)
        {
            if (displayInfo == null)
            {
                return;
            }
            ShowPanel(displayInfo.Type);
            UC_LEDScreen_Complex complex = (UC_LEDScreen_Complex)UcLedScreenDic.Value[LEDDisplyType.ComplexType];
            // A stored screen numbers from 0: the complex page shifts the load below to its view from 1.
            complex.SetLedDisplayInfoAux(_graphicsDviInf, displayInfo);
            complex.LEDDisplayInf = displayInfo.Type == LEDDisplyType.ComplexType ? displayInfo : new ComplexLEDDisplayInfo();
            ((UC_LEDScreen_CommonIrregular)UcLedScreenDic.Value[LEDDisplyType.CommonIrregularType]).LEDDisplayInf =
                displayInfo.Type == LEDDisplyType.CommonIrregularType ? displayInfo : new ComplexLEDDisplayInfo();
            ((UC_LEDScreen_Standard)UcLedScreenDic.Value[LEDDisplyType.StandardType]).LEDDisplayInf =
                displayInfo.Type == LEDDisplyType.StandardType ? displayInfo : new StandardLEDDisplayInfo();
        }

        /// <summary>
        /// Takes the shown panel's inputs into its screen and returns that screen; checkPass is
        /// false (and null is returned) when the inputs are not valid.
        /// </summary>
        public ILEDDisplayInfo GetLedDisplayInfoAndSend(out bool checkPass)
        {
            I_UC_LEDScreen panel = CurrentPanel;
            checkPass = panel != null && panel.UpdateValueToLedInfo();
            return checkPass ? panel.LEDDisplayInf : null;
        }

        public bool IsHaveDefineScannerRegion()
        {
            UC_LEDScreen_Complex complex = CurrentPanel as UC_LEDScreen_Complex;
            return complex != null && complex.IsHaveDefineScannerRegion();
        }

        public bool CorrectLEDScreenDefineScannerRegionInfo()
        {
            UC_LEDScreen_Complex complex = CurrentPanel as UC_LEDScreen_Complex;
            return complex != null && complex.CorrectLEDScreenDefineScannerRegionInfo();
        }

        /// <summary>
        /// The largest and smallest connect index per sender/port on this screen; both empty for
        /// a panel other than the complex one.
        /// </summary>
        public void GetMaxAndMinConnectIndexByCurrentScreen(out Dictionary<string, int> maxConnectIndexList,
            out Dictionary<string, int> minConnectIndexList)
        {
            UC_LEDScreen_Complex complex = CurrentPanel as UC_LEDScreen_Complex;
            if (complex != null)
            {
                complex.GetMaxAndMinConnectIndexInCurrentScreen(out maxConnectIndexList, out minConnectIndexList);
                return;
            }
            maxConnectIndexList = new Dictionary<string, int>();
            minConnectIndexList = new Dictionary<string, int>();
        }

        /// <summary>
        /// The video sync setting of the screen: the complex panel has its own total size; the
        /// standard panel syncs over the graphics size, the irregular one does not sync.
        /// </summary>
        public void ReadSyncDataInfo(out bool isSync, out int totalScreenWidth, out int totalScreenHeight)
        {
            UC_LEDScreen_Complex complex = CurrentPanel as UC_LEDScreen_Complex;
            if (complex != null)
            {
                isSync = complex.IsVideoSync;
                totalScreenWidth = complex.VideoTotalScreenWidth;
                totalScreenHeight = complex.VideoTotalScreenHeight;
                return;
            }
            UC_LEDScreen_Standard standard = CurrentPanel as UC_LEDScreen_Standard;
            isSync = standard != null && standard.IsVideoSync;
            totalScreenWidth = _graphicsDviInf == null ? 0 : _graphicsDviInf.GraphicsWidth;
            totalScreenHeight = _graphicsDviInf == null ? 0 : _graphicsDviInf.GraphicsHeight;
        }

        /// <summary>The sync setting read back from the sender goes into the shown panel.</summary>
        public void SetSyncDataInfo(bool isSync, int totalScreenWidth, int totalScreenHeight)
        {
            UC_LEDScreen_Complex complex = CurrentPanel as UC_LEDScreen_Complex;
            if (complex != null)
            {
                complex.IsVideoSync = isSync;
                complex.VideoTotalScreenWidth = totalScreenWidth;
                complex.VideoTotalScreenHeight = totalScreenHeight;
                return;
            }
            UC_LEDScreen_Standard standard = CurrentPanel as UC_LEDScreen_Standard;
            if (standard != null)
            {
                standard.IsVideoSync = isSync;
            }
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            bool result = true;
            foreach (I_UC_LEDScreen panel in UcLedScreenDic.Value.Values)
            {
                if (panel is UC_LEDScreen_Standard)
                {
                    result &= ((UC_LEDScreen_Standard)panel).UpdateLanguage(langFileName, proxyLangName);
                }
                else if (panel is UC_LEDScreen_CommonIrregular)
                {
                    result &= ((UC_LEDScreen_CommonIrregular)panel).UpdateLanguageNew(langFileName, proxyLangName);
                }
                else if (panel is UC_LEDScreen_Complex)
                {
                    System.Collections.Hashtable hsLangTable, hsProxyLangTable;
                    Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_LEDScreenConfig_String", out hsLangTable);
                    Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out hsProxyLangTable);
                    result &= ((UC_LEDScreen_Complex)panel).UpdateLanguage(hsLangTable, hsProxyLangTable);
                }
            }
            return result;
        }

        /// <summary>
        /// Checks the radio button of the shown type (of the given screen when one is given);
        /// with raiseNothing the check does not switch panels again.
        /// </summary>
        public void SyncScreenTypeRadio(ILEDDisplayInfo displayInfo, bool raiseNothing)
        {
            if (displayInfo != null)
            {
                _ledDisplayType = displayInfo.Type;
            }
            RadioButton radio;
            if (!RadioButtonDic.Value.TryGetValue(_ledDisplayType, out radio))
            {
                return;
            }
            if (raiseNothing)
            {
                radio.CheckedChanged -= RadioButton_CheckedChanged;
                radio.Checked = true;
                radio.CheckedChanged += RadioButton_CheckedChanged;
            }
            else
            {
                radio.Checked = true;
            }
        }

        private Dictionary<LEDDisplyType, I_UC_LEDScreen> CreatePanels()
        {
            Dictionary<LEDDisplyType, I_UC_LEDScreen> panels = new Dictionary<LEDDisplyType, I_UC_LEDScreen>();
            foreach (LEDDisplyType type in ScreenTypes)
            {
                panels[type] = UC_LEDScreenFactory.GetUcLedScreen(type, true);
            }
            return panels;
        }

        private Dictionary<LEDDisplyType, RadioButton> CreateRadioButtons()
        {
            string[] texts = { "标准屏", "复杂屏", "通用异形屏" };
            Dictionary<LEDDisplyType, RadioButton> radios = new Dictionary<LEDDisplyType, RadioButton>();
            for (int i = 0; i < ScreenTypes.Length; i++)
            {
                RadioButton radio = new RadioButton();
                radio.Name = "radioButton_" + ScreenTypes[i].ToString();
                radio.Text = texts[i];
                radio.Tag = ScreenTypes[i];
                radio.AutoSize = true;
                radio.Location = new Point(4 + i * 110, 4);
                radio.CheckedChanged += RadioButton_CheckedChanged;
                panel_Type.Controls.Add(radio);
                radios.Add(ScreenTypes[i], radio);
            }
            return radios;
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (!radio.Checked)
            {
                return;
            }
            LEDDisplyType last = _ledDisplayType;
            LEDDisplyType now = (LEDDisplyType)radio.Tag;
            ShowPanel(now);
            // The complex panel takes over the last panel's cabinets when it is still empty.
            UC_LEDScreen_Complex complex = CurrentPanel as UC_LEDScreen_Complex;
            if (complex != null && last != now)
            {
                complex.PreShowSelectDisplay(last, now);
            }
        }

        /// <summary>Puts the panel of the given type into the host panel.</summary>
        private void ShowPanel(LEDDisplyType type)
        {
            I_UC_LEDScreen panel;
            if (!UcLedScreenDic.Value.TryGetValue(type, out panel) || panel == null)
            {
                return;
            }
            _ledDisplayType = type;
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)panel;
            if (control.Parent != panel_Host)
            {
                panel_Host.Controls.Clear();
                control.Dock = DockStyle.Fill;
                panel_Host.Controls.Add(control);
            }
            SyncScreenTypeRadio(null, true);
        }
    }
}
