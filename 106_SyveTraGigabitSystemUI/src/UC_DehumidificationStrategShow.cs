/*
 * Shows one row of a dehumidification strategy: five brightness values and six time values on an
 * embedded five-interval line, a not-work time and a display text. Clicking the edit link opens a
 * modal settings dialog seeded with the row's current state. When that dialog raises
 * DataToShowEvent, DatahasModified copies its values back into the fields, labels and line, then
 * raises DataToMainEvent for the parent. Call UpdateLanguage first, because the dialog is given
 * the language names it stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_DehumidificationStrategShow : UserControl
    {
        #region 全局变量
        private List<int> _valueOfTime=null;
        public List<int> Brightness
        {
            get { return _brightness; }
            set { _brightness = value; }
        }
        /// <summary>
        /// Starts as an empty list, while the time and not-work lists start null.
        /// </summary>
        private List<int> _brightness = new List<int>();
        public List<int> ValueOfTime
        {
            get { return _valueOfTime; }
            set { _valueOfTime = value; }
        }
        public string SelectedPortName { get; set; }
        public ILCTServerBaseProxy ServerProxy { get; set; }
        public List<int> NotWorkTimeList
        {
            get { return _notWorkTimeList; }
            set { _notWorkTimeList = value; }
        }
        private List<int> _notWorkTimeList = null;
        public int RowID { get; set; }//收集界面的行
        #endregion

        #region 多语言设置
         private string LanFileName = "";
        private string ProxyLangName = "";
        /// <summary>
        /// Static, so every instance shares it, and the latest UpdateLanguage call replaces it for
        /// all of them.
        /// </summary>
        private static Hashtable _hsLangTable;

        public bool UpdateLanguage(string langFileName,string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_DehumidificationStrategShow", out _hsLangTable);

            string strMyKey = string.Empty;
            //编辑
            if (CustomTransform.GetLanguageString("linkLabel_edit", _hsLangTable, out strMyKey))
            {
                linkLabel_edit.Text = strMyKey;
            }
            else
            {
                // Used when the language table has no entry for the key.
                linkLabel_edit.Text = "编辑";
            }

            // Kept so the edit dialog can later be translated with the same files.
            LanFileName = langFileName;
            ProxyLangName = proxyLangName;
            return true;
        }

        #endregion
        public UC_DehumidificationStrategShow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_edit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {  //变量   亮度List  时间list  workOrRest 不工作时间
            // The not-work time round-trips through label_notTime's text, so that label must hold
            // an integer string when the link is clicked.
            Frm_DehumidificationStrategySet frmSet = new Frm_DehumidificationStrategySet(_brightness, _valueOfTime, Convert.ToInt32(this.label_notTime.Text),this.label_display.Text, NotWorkTimeList,RowID);
            frmSet.DataToShowEvent += new EventHandler(DatahasModified);
            frmSet.UpdateLanguage(LanFileName, ProxyLangName);
            // Blocks until the dialog closes, so any DatahasModified calls finish before Dispose
            // runs.
            frmSet.ShowDialog();
            frmSet.Dispose();
        }

        /// <summary>
        /// 收到的设置界面修改了的数据，显示在显示界面，并发送信号和数据给主界面
        /// </summary>
        public void DatahasModified(object sender, EventArgs e)
        {
            // The cast assumes the sender is the settings dialog; any other sender throws
            // InvalidCastException.
            Frm_DehumidificationStrategySet SettingFrm = (Frm_DehumidificationStrategySet)(sender);
            this._brightness = SettingFrm.Brightness;
            this._valueOfTime = SettingFrm.ValueOfTime;
            this.label_display.Text = SettingFrm.Dispaly;
            int notWorkTime = SettingFrm.NotWorkTime;
            label_notTime.Text = notWorkTime.ToString();
            //显示到曲线上的数据
#region 显示亮度、时间曲线
            this.fiveIntervalLine1.SetUIValueToFiveIntervalLine(_brightness, _valueOfTime);
#endregion

            //通知主界面数据已修改
            if (DataToMainEvent != null)
            {
                // Raised last, so handlers read the updated fields and labels.
                this.DataToMainEvent(this, EventArgs.Empty);
            }

        }

        /// <summary>
        /// 传入曲线数据到曲线上显示(亮度、时间)
        /// </summary>
        public void SetUIValueToFiveIntervalLine(List<int> LightnessList, List<int> LengthOfTimeList)
        {
            // Stores the caller's list instances rather than copies, so later edits the caller
            // makes to these lists also change this row's state.
            this._valueOfTime = LengthOfTimeList;
            this._brightness = LightnessList;
            fiveIntervalLine1.SetUIValueToFiveIntervalLine(this._brightness, this._valueOfTime);
        }
        /// <summary>
        /// 向上传数据事件
        /// </summary>
        public event EventHandler DataToMainEvent;
    }
}
