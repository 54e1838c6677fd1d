/*
 * Shows the names of the server's system-controller equipment in a drop-down and lets the user
 * pick one before going on. Picking an entry sets SelectedPortName and fills LEDDisplayInfo from
 * the per-port dictionary passed to the constructor. The next button returns DialogResult.No only
 * when a non-empty entry is selected; otherwise it keeps the dialog open. The caller reads both
 * properties after the dialog ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using Nova.Resource.Language;

namespace Nova.Control
{
    public partial class Frm_COMSelect : Form
    {
        /// <summary>
        /// Static, so every instance shares the table that the last UpdateLanguage call loaded; the
        /// prompt in the next-button handler looks up its text here.
        /// </summary>
        private static Hashtable                    _hsLangTable = null;

        private ILCTServerBaseProxy                 _serverProxy { get; set; }
        
        [System.ComponentModel.Browsable(false)]
        private Dictionary<string, List<ILEDDisplayInfo>>   _allCommPortLedDisplayDic { get; set; }

        public List<ILEDDisplayInfo>                LEDDisplayInfo { get; set; }

        public string                               SelectedPortName { get; set; } = "";

        public Frm_COMSelect(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic)
        {
            InitializeComponent();

            _serverProxy = serverProxy;
            _allCommPortLedDisplayDic = allCommPortLedDisplayDic;

            ComListInitial();
        }

        public bool UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", out _hsLangTable);
            return true;
        }

        private void ComListInitial()
        {
            if (_serverProxy != null)
            {
                comboBox_ScreenList.Items.Clear();
                string[] strEqpName = new string[_serverProxy.EquipmentTable.Keys.Count];
                _serverProxy.EquipmentTable.Keys.CopyTo(strEqpName, 0);
                for (int i = 0; i < strEqpName.Length; i++)
                {
                    if (CustomTransform.IsSystemController(_serverProxy.EquipmentTable[strEqpName[i]].ModuleID))
                    {
                        comboBox_ScreenList.Items.Add(strEqpName[i]);
                    }
                }
                // With two or more controllers a blank entry goes first and is selected, so the
                // user must choose one. For example, two names become three items with "" at index
                // 0. A single controller is selected at once.
                if (comboBox_ScreenList.Items.Count > 1) {
                    comboBox_ScreenList.Items.Insert(0, "");
                }
                if (comboBox_ScreenList.Items.Count > 0)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which sets
                    // SelectedPortName from the new selection.
                    comboBox_ScreenList.SelectedIndex = 0;
                }
            }
        }

        private void comboBox_ScreenList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedPortName = comboBox_ScreenList.Text;
            // A blank selection leaves LEDDisplayInfo as it was.
            if (!string.IsNullOrEmpty(SelectedPortName))
            {
                if (_allCommPortLedDisplayDic != null && _allCommPortLedDisplayDic.ContainsKey(SelectedPortName))
                {
                    LEDDisplayInfo = _allCommPortLedDisplayDic[SelectedPortName];
                } else
                {
                    // A port missing from the dictionary gets an empty list rather than null.
                    LEDDisplayInfo = new List<ILEDDisplayInfo>();
                }
            }
        }

        private void crystalButton_sendToHW_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBox_ScreenList.Text))
            {
                // DialogResult.None keeps the modal dialog open while the prompt is shown.
                DialogResult    = DialogResult.None;
                CustomMessageBox.ShowCustomMessageBox(this, CustomTransform.GetLanguageStringDefault(
                "ShouldSelPort", _hsLangTable, "请选择当前操作通信口！") ?? "", "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            } else
            {
                // Success is reported as No, not OK, so callers must test for No.
                DialogResult = DialogResult.No;
            }
        }

        private void crystalButton_closeFrm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
