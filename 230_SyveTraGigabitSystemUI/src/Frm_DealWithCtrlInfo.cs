/*
 * Shows finished monitor-control results in a read-only grid and lets the user open the control
 * log or confirm that all faults were handled. The constructor only stores the log file name,
 * control time, result dictionary and reset callback; the Load handler localizes the headers, adds
 * one row per stored result, and enables the reset button only when at least one row was added.
 * The log button passes the stored name and time to a log viewer, and the reset button asks for
 * confirmation before raising the callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控控制处理冲突界面类
    /// </summary>
    public partial class Frm_DealWithCtrlInfo : Form
    {
        #region===私有字段===

        private string _logFileName = "";
        private DateTime _ctrlTime = DateTime.Now;
        /// <summary>
        /// Raised with null sender and null args only after the user answers Yes; if it is null,
        /// confirming just disables the reset button.
        /// </summary>
        private event EventHandler ResetAllCtrlInfoEvent=null;//清除所有未完成控制事件

        /// <summary>
        /// int为发送端ID(-1为无发送端ID)，IMonitorCtrlRes链表的第一个元素为Tag
        /// </summary>
        private Dictionary<int, List<IMonitorCtrlRes>> _ctrlResDic = null;

        #endregion

        #region===构造函数===
        
        /// <summary>
        /// 监控控制处理冲突界面构造函数
        /// </summary>
        public Frm_DealWithCtrlInfo(string logFileName,DateTime ctrlTime, 
                                    Dictionary<int, List<IMonitorCtrlRes>> ctrlResDic,
                                    EventHandler resetAllInfoEvent)
        {
            InitializeComponent();

            _logFileName = logFileName;
            _ctrlTime = ctrlTime;
            _ctrlResDic = ctrlResDic;
            ResetAllCtrlInfoEvent = resetAllInfoEvent;
        }

        #endregion

        #region===UpdateLanguage===

        public void UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // Columns are read by position, so they must stay in the designer's order of time,
            // display name and control info, or the headers get the wrong text.
            DataGridViewColumn dtColTime = dbfDataGridView_CtrlResInfo.Columns[0];
            DataGridViewColumn dtColDisplayName = dbfDataGridView_CtrlResInfo.Columns[1];
            DataGridViewColumn dtColCtrlInfo = dbfDataGridView_CtrlResInfo.Columns[2];

            if (dtColTime != null)
            {
                dtColTime.HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("Time", "时间");
            }

            if (dtColDisplayName != null)
            {
                dtColDisplayName.HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("DisplayName", "显示屏名称");
            }

            if (dtColCtrlInfo != null)
            {
                dtColCtrlInfo.HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("ControlInfo", "控制信息");
            }
        }

        #endregion

        #region==监控控制处理冲突界面窗体Load事件===

        private void Frm_DealWithCtrlInfo_Load(object sender, EventArgs e)
        {
            UpdateLanguage(Frm_MonitorStatusDisplay.LanFileName);

            string strCtrlInfo = "";
            SendCtrlInfoResult ctrlResult = SendCtrlInfoResult.Unknown;
            // Clearing first lets iIdx start at 0 and line up with the rows added below.
            dbfDataGridView_CtrlResInfo.Rows.Clear();

            bool bEnabled = false;

            #region==显示处理后控制结果===

            if (_ctrlResDic != null && _ctrlResDic.Count > 0)
            {
                int iIdx = 0;
                foreach (int key in _ctrlResDic.Keys)
                {
                    // Null or empty lists add no rows and do not count toward enabling the reset
                    // button.
                    if (_ctrlResDic[key] == null || !(_ctrlResDic[key].Count > 0))
                    {
                        continue;
                    }

                    for (int iCnt = 0; iCnt < _ctrlResDic[key].Count; iCnt++)
                    {
                        bEnabled = true;

                        // Adding one to RowCount makes a blank row at index iIdx, which SetValues
                        // fills. iIdx runs across every key, so lists of 2 and 3 results become
                        // rows 0 to 4 in the dictionary's enumeration order.
                        dbfDataGridView_CtrlResInfo.RowCount += 1;

                        // GetOneCtrlInfoStr turns one result into the text shown in the control
                        // info column.
                        MonitorCtrlStaticFunction.GetOneCtrlInfoStr(_ctrlResDic[key][iCnt], out strCtrlInfo, out ctrlResult);

                        dbfDataGridView_CtrlResInfo.Rows[iIdx].SetValues(_ctrlResDic[key][iCnt].CtrlTime.ToLongTimeString(),
                                                                        _ctrlResDic[key][iCnt].DisplayName,
                                                                        strCtrlInfo);
                        iIdx++;
                    }

                    // Clearing the current cell keeps the first row from being shown as selected.
                    dbfDataGridView_CtrlResInfo.CurrentCell = null;
                }
            }

            #endregion
            // If every list is null or empty, bEnabled stays false and the reset button stays
            // disabled.
            button_ResetAllCtrlInfo.Enabled = bEnabled;

            Frm_MonitorStatusDisplay.AdjusterFontObj.Attach(this);
        }

        #endregion

        #region===查看控制日志===

        private void crystalButton_PreviewLog_Click(object sender, EventArgs e)
        {
            // The using block disposes the log viewer once its modal ShowDialog returns.
            using (Frm_PreviewCtrlLog frmPreviewLog = new Frm_PreviewCtrlLog(_logFileName, _ctrlTime))
            {
                frmPreviewLog.ShowDialog(this);
            }
        }

        #endregion

        #region===恢复所有控制===

        private void button_ResetAllCtrlInfo_Click(object sender, EventArgs e)
        {
            string strPrompt = Frm_MonitorStatusDisplay.GetLangControlText("AreYouSureDealWithAllError", "确认已将所有的故障处理?");
            // Any answer other than Yes leaves the callback unraised and the button enabled.
            if (CustomMessageBox.ShowTopMostCustomMessageBox(this, strPrompt, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
            {
                return;
            }

            if (ResetAllCtrlInfoEvent != null)
            {
                ResetAllCtrlInfoEvent(null, null);
            }

            // Disabled afterwards so the callback cannot be raised again while this dialog stays
            // open.
            button_ResetAllCtrlInfo.Enabled = false;
        }

        #endregion

        #region==退出按钮Click事件===

        private void crystalButton_Exit_Click(object sender, EventArgs e)
        {
            // Exit always closes with Cancel, whether or not a reset was done.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region==事件CellClick事件===========

        private void dbfDataGridView_CtrlResInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header and row-header clicks report an index of -1, so they clear the current cell
            // instead of leaving a cell selected.
            if (!(e.ColumnIndex >= 0 && e.ColumnIndex < dbfDataGridView_CtrlResInfo.ColumnCount
                && e.RowIndex >= 0 && e.RowIndex < dbfDataGridView_CtrlResInfo.RowCount))
            {
                this.dbfDataGridView_CtrlResInfo.CurrentCell = null;
            }
        }
        #endregion
    }

}
