/*
 * Shows one day's monitor and control log. The picker's date picks a file in the log directory,
 * RefreshCurLogInfo loads that file into the upper grid, and clicking a power-on or power-off row
 * fills the lower grid with a result for each power address. The list _curSelectLogInfo is shared
 * by loading and clicking: grid row i shows list entry i. The refresh and delete buttons check
 * that the file exists before acting, and delete reloads afterwards so the view empties once the
 * file is gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_PreviewCtrlLog : Form
    {
        /// <summary>
        /// logDir is put directly in front of the date text in GetLogFileName, so it must already
        /// end with a path separator; firstShowTime is used only once, when the form loads.
        /// </summary>
        public Frm_PreviewCtrlLog(string logDir, DateTime firstShowTime)
        {
            InitializeComponent();
            _directoryName = logDir;
            _firstShowTimeOfLog = firstShowTime;
            _isLoadLogDate = false;
        }

        private string _directoryName = "";
        /// <summary>
        /// Filled by LoadAllLogInfo and read by CellClick through the clicked row index; it stays
        /// null until a log loads successfully.
        /// </summary>
        private List<IMonitorCtrlRes> _curSelectLogInfo = null;

        private DateTime _firstShowTimeOfLog = DateTime.Now;//第一次要求显示的日志的时间，而不一定是选择的时间

        private MonitorControlLogFile _logInfoFile = null;//关于监控、控制日志信息的文件

        /// <summary>
        /// True only while the Load handler sets the picker, so dTP_logTime_ValueChanged skips its
        /// reload and Load can refresh exactly once itself.
        /// </summary>
        private bool _isLoadLogDate;

        /// <summary>
        /// 多语言更新
        /// </summary>
        /// <param name="langFileName"></param>
        public void UpdateLanguage(string langFileName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // Headers are set by position, so this relies on the designer's column order: time,
            // display name, control info, result; the second argument is the text used when the
            // language file has no entry for the key.
            this.dbfDataGridView_CtrlInfo.Columns[0].HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("Time", "时间");
            this.dbfDataGridView_CtrlInfo.Columns[1].HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("DisplayName", "显示屏名称");
            this.dbfDataGridView_CtrlInfo.Columns[2].HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("ControlInfo", "控制信息");
            this.dbfDataGridView_CtrlInfo.Columns[3].HeaderText = Frm_MonitorStatusDisplay.GetLangControlText("CtrlResult", "结果");

        }

        private string GetLogFileName(DateTime findDate)
        {
            // The time of day is dropped, so any moment on the same day maps to the same file;
            // month and day are zero-padded.
            string dateStr = findDate.ToString("yyyy-MM-dd");
            // No separator is inserted here, so _directoryName must supply it.
            dateStr = _directoryName + dateStr + StaticValueInfo.CtrlLogFileSuffix;

            return dateStr;
        }

        private void RefreshCurLogInfo()//首先刷新显示屏信息
        {
            // Clearing both grids and collapsing the detail row (layout row 1 set to height 0)
            // comes before the existence check, so a missing file leaves an empty view with no
            // detail pane.
            this.dbfDataGridView_CtrlInfo.Rows.Clear();
            this.dbfDataGridView_CtrlPowerDetailInfo.Rows.Clear();
            this.dbfTableLayoutPanel_LogList.RowStyles[1].Height = 0;
            this.dbfDataGridView_CtrlPowerDetailInfo.Enabled = false;

            string logFileName = GetLogFileName(this.dTP_logTime.Value);
            if (!File.Exists(logFileName))//如果文件不存在，直接退出
            {
                return;
            }

            try
            {
                bool isSucceed = false;
                // Opened read-only; the out flag and the load result must both be true, otherwise
                // the warning below is shown.
                _logInfoFile = new MonitorControlLogFile(logFileName, Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, out isSucceed);
                if (isSucceed && _logInfoFile.LoadAllLogInfo( out _curSelectLogInfo))
                {
                    string dataStr = "";
                    string resultStr = "";
                    SendCtrlInfoResult resultInfo = SendCtrlInfoResult.Unknown;
                    // Setting RowCount first creates every row, so the indexed cell styling and
                    // SetValues below have cells to work on.
                    this.dbfDataGridView_CtrlInfo.RowCount = _curSelectLogInfo.Count;
                    for (int index = 0; index < _curSelectLogInfo.Count; ++index)
                    {
                        MonitorCtrlStaticFunction.GetOneCtrlInfoStr(_curSelectLogInfo[index], out dataStr, out resultInfo);

                        if (resultInfo == SendCtrlInfoResult.Succeed)
                        {
                            resultStr = StaticValueInfo.SucceedStr;
                            // The result column is the last column; success and unknown copy
                            // column 0's back colour, and only a failure paints the cell red.
                            this.dbfDataGridView_CtrlInfo[(this.dbfDataGridView_CtrlInfo.ColumnCount - 1), index].Style.BackColor = dbfDataGridView_CtrlInfo[0, index].Style.BackColor;
                        }
                        else if (resultInfo == SendCtrlInfoResult.Failed)
                        {
                            resultStr = StaticValueInfo.FailedStr;
                            this.dbfDataGridView_CtrlInfo[(this.dbfDataGridView_CtrlInfo.ColumnCount - 1), index].Style.BackColor = System.Drawing.Color.Red;
                        }
                        else if (resultInfo == SendCtrlInfoResult.Unknown)
                        {
                            resultStr = StaticValueInfo.UnknownStr;
                            this.dbfDataGridView_CtrlInfo[(this.dbfDataGridView_CtrlInfo.ColumnCount - 1), index].Style.BackColor = dbfDataGridView_CtrlInfo[0, index].Style.BackColor;
                        }

                        // Values follow the column order; only the time is shown, because each
                        // file already covers a single day.
                        this.dbfDataGridView_CtrlInfo.Rows[index].SetValues(
                            _curSelectLogInfo[index].CtrlTime.ToLongTimeString(),
                            _curSelectLogInfo[index].DisplayName,
                            dataStr,
                            resultStr
                            );
                    }

                    // Clearing the current cell leaves no row looking selected, so the detail pane
                    // stays hidden until a real click.
                    this.dbfDataGridView_CtrlInfo.CurrentCell = null;
                }
                else
                {
                    string hintMsg = Frm_MonitorStatusDisplay.GetLangControlText("LoadLogFailed", "载入日志信息失败!");
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, hintMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                }
            }
            catch (Exception)
            {
                // Any exception while opening or parsing gives the same warning as a failed load.
                string hintMsg = Frm_MonitorStatusDisplay.GetLangControlText("LoadLogFailed", "载入日志信息失败!");
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, hintMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
            }
        }

        private void Frm_PreviewCtrlLog_Load(object sender, EventArgs e)
        {
            // The flag is raised around the assignment so the ValueChanged handler does not load
            // the file; the explicit refresh then loads it once.
            UpdateLanguage(Frm_MonitorStatusDisplay.LanFileName);
            _isLoadLogDate = true;
            this.dTP_logTime.Value = _firstShowTimeOfLog;
            _isLoadLogDate = false;


            this.RefreshCurLogInfo();

            Frm_MonitorStatusDisplay.AdjusterFontObj.Attach(this);
        }

        private void dbfDataGridView_CtrlInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.dbfDataGridView_CtrlPowerDetailInfo.Rows.Clear();

            // Header clicks report index -1. Checking against the grid's RowCount also guards
            // against a stale list: after a missing file the grid has zero rows, so any click
            // returns here.
            if (e.ColumnIndex < 0 || e.ColumnIndex >= dbfDataGridView_CtrlInfo.ColumnCount ||
                e.RowIndex < 0 || e.RowIndex >= dbfDataGridView_CtrlInfo.RowCount)
            {
                this.dbfDataGridView_CtrlInfo.CurrentCell = null;
                this.dbfTableLayoutPanel_LogList.RowStyles[1].Height = 0;
                this.dbfDataGridView_CtrlPowerDetailInfo.Enabled = false;
                return;
            }

            //显示具体的单控制
            if (_curSelectLogInfo[e.RowIndex].OperateType == ControlOperateType.PowerOff ||
                _curSelectLogInfo[e.RowIndex].OperateType == ControlOperateType.PowerOn)
            {
                this.dbfTableLayoutPanel_LogList.RowStyles[1].Height = 130;
                this.dbfDataGridView_CtrlPowerDetailInfo.Enabled = true;
                List<OnePowerCtrlRes> ctrlList = null;
                if (_curSelectLogInfo[e.RowIndex].OperateType == ControlOperateType.PowerOn)
                {
                    // The cast relies on OperateType matching the entry's concrete type; on a null
                    // result list the method returns with the pane expanded but empty.
                    CtrlPowerOnRes ctrlInfoOn = (CtrlPowerOnRes)_curSelectLogInfo[e.RowIndex];
                    if (ctrlInfoOn == null || ctrlInfoOn.PowerCtrlResList == null)
                    {
                        return;
                    }
                    ctrlList = ctrlInfoOn.PowerCtrlResList;
                }
                else if (_curSelectLogInfo[e.RowIndex].OperateType == ControlOperateType.PowerOff)
                {
                    CtrlPowerOffRes ctrlInfoOff = (CtrlPowerOffRes)_curSelectLogInfo[e.RowIndex];
                    if (ctrlInfoOff == null || ctrlInfoOff.PowerCtrlResList == null)
                    {
                        return;
                    }
                    ctrlList = ctrlInfoOff.PowerCtrlResList;
                }

                // The row count includes null entries, which are skipped below and leave blank
                // rows.
                this.dbfDataGridView_CtrlPowerDetailInfo.RowCount = ctrlList.Count;

                int columnLength = this.dbfDataGridView_CtrlPowerDetailInfo.ColumnCount;
                string addrStr = "";
                string resultStr = "";
                for (int index = 0; index < ctrlList.Count; ++index)
                {
                    if (ctrlList[index] == null)
                    {
                        continue;
                    }

                    SendCtrlInfoResult resultInfo = ctrlList[index].CtrlResult;
                    if (resultInfo == SendCtrlInfoResult.Succeed)
                    {
                        resultStr = StaticValueInfo.SucceedStr;
                        // Same colouring rule as the upper grid: red only for a failure.
                        this.dbfDataGridView_CtrlPowerDetailInfo[columnLength - 1, index].Style.BackColor = dbfDataGridView_CtrlPowerDetailInfo[0, index].Style.BackColor;
                    }
                    else if (resultInfo == SendCtrlInfoResult.Failed)
                    {
                        resultStr = StaticValueInfo.FailedStr;
                        this.dbfDataGridView_CtrlPowerDetailInfo[columnLength - 1, index].Style.BackColor = System.Drawing.Color.Red;
                    }
                    else if (resultInfo == SendCtrlInfoResult.Unknown)
                    {
                        resultStr = StaticValueInfo.UnknownStr;
                        this.dbfDataGridView_CtrlPowerDetailInfo[columnLength - 1, index].Style.BackColor = dbfDataGridView_CtrlPowerDetailInfo[0, index].Style.BackColor;
                    }

                    // The address object is turned into display text by GetPowerDetailAddrStr.
                    addrStr = MonitorCtrlStaticFunction.GetPowerDetailAddrStr(ctrlList[index].CurCtrlPowerAddr);
                    this.dbfDataGridView_CtrlPowerDetailInfo.Rows[index].SetValues(
                        addrStr, resultStr
                        );
                }

                this.dbfDataGridView_CtrlPowerDetailInfo.CurrentCell = null;
            }
            else
            {
                this.dbfTableLayoutPanel_LogList.RowStyles[1].Height = 0;
                this.dbfDataGridView_CtrlPowerDetailInfo.Enabled = false;
            }
        }

        private void dTP_logTime_ValueChanged(object sender, EventArgs e)
        {
            // Set only during Load, which performs its own refresh.
            if (_isLoadLogDate)
            {
                return;
            }
            RefreshCurLogInfo();
        }

        private void crystalButton_refresh_Click(object sender, EventArgs e)
        {
            string hintMsg = "";
            string logFileName = GetLogFileName(this.dTP_logTime.Value);
            // Unlike RefreshCurLogInfo, which returns silently, this tells the user the file is
            // missing and leaves the grids showing whatever they held before.
            if (!File.Exists(logFileName))
            {
                hintMsg = Frm_MonitorStatusDisplay.GetLangControlText("dateLogNotExist", "选择日期的日志不存在!");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, hintMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }
            RefreshCurLogInfo();
        }

        private void crystalButton_deleLog_Click(object sender, EventArgs e)
        {
            string hintMsg = "";
            
            string logFileName = GetLogFileName(this.dTP_logTime.Value);
            // The delete button checks for the file first, the same way refresh does.
            if (!File.Exists(logFileName))
            {
                hintMsg = Frm_MonitorStatusDisplay.GetLangControlText("dateLogNotExist", "选择日期的日志不存在!");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, hintMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }

            // Deletion happens only if the user answers Yes.
            hintMsg = Frm_MonitorStatusDisplay.GetLangControlText("SureToDeleteLog", "确认删除选择日期的日志?");
            bool result = Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, hintMsg, "", MessageBoxButtons.YesNo, Nova.Windows.Forms.MessageBoxIconType.Question) == System.Windows.Forms.DialogResult.Yes;
            if (!result)
            {
                return;
            }

            try
            {
                // After deletion the file no longer exists, so the reload just clears both grids;
                // an exception from either the delete or the reload shows the delete-failed
                // message.
                File.Delete(logFileName);
                this.RefreshCurLogInfo();
            }
            catch (Exception)
            {
                hintMsg = Frm_MonitorStatusDisplay.GetLangControlText("DeleteLogFailed", "删除日志失败,请重试!");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, hintMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }
        }

        private void crystalButton_Exit_Click(object sender, EventArgs e)
        {
            // DialogResult is reset before closing, so the caller reads None.
            this.DialogResult = DialogResult.None;
            this.Close();
        }

    }
}
