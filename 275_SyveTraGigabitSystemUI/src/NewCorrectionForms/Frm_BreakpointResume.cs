/*
 * Lists pending coefficient-upload entries in a grid, lets the user tick rows, and resumes
 * uploading the ticked ones through CoefResume. Load flattens the dictionary values into a
 * DataTable by reflection, then adds a Chk tick column and a hidden Key column that links each row
 * back to its dictionary entry. The upload click maps ticked rows to entries by Key and runs
 * Resume synchronously; Resume's progress events disable the form and show a percentage. After
 * Resume, rows that uploaded are dropped from the grid, and the form ends with OK once no rows
 * remain. The processing-form helpers marshal onto the UI thread through Invoke.
 */
using SyveTra.GigabitSystem.UI.CoefUploadNew;
using SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.NewCorrectionForms
{
    /// <summary>
    /// 断点续传窗体
    /// </summary>
    public partial class Frm_BreakpointResume : System.Windows.Forms.Form
    {
        /// <summary>
        /// Load matches each key against "CommPort-SenderIndex-PortIndex-ConnectIndex" built from a
        /// row, so keys must follow that form for their rows to be selectable.
        /// </summary>
        internal Dictionary<string,QueueCorrectionCofeOriginal> CorrectionCofeOriginal;  //断点续传集合
        // 通信代理
        private ILCTServerBaseProxy lCTServerBaseProxy;

        /// <summary>
        /// Handed unchanged to each new CoefResume together with the strategy and base upload
        /// below.
        /// </summary>
        private ISingleCoefUploadImp _uploadTypeImp; //影响SingleCoefWizard的上传方式

        private ISingleCoefUploadStrategy _uploadStrategy;  //影响SingleCoefWizard的上传策略

        private BaseSingleCoefUpload _baseCoefUpload;

        /// <summary>
        /// Filled by UpdateLanguage; while null, GetLanguageInfo returns the default text.
        /// </summary>
        private Hashtable _hsTable = null;

        private int SuccessDataCount=0;

        internal Frm_BreakpointResume(int SuccessDataCount,Dictionary<string,QueueCorrectionCofeOriginal> pairs, ILCTServerBaseProxy lCTServer, BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ISingleCoefUploadStrategy uploadStrategy)
        {
            // The grid is not filled here but in Load, after the designer controls exist.
            InitializeComponent();

            this.CorrectionCofeOriginal = pairs;
            this.lCTServerBaseProxy = lCTServer;
            this._uploadTypeImp = uploadTypeImp;
            this._uploadStrategy = uploadStrategy;
            this._baseCoefUpload = baseCoefUpload;

            this.SuccessDataCount = SuccessDataCount;
        }

        /// <summary>
        /// 多语言
        /// </summary>
        internal void UpdateLanguage()
        {
            MultiLanguageUtils.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName, this);
            // Loads the "Frm_BreakpointResume" section of the language file into _hsTable, after
            // the generic control update.
            MultiLanguageUtils.ReadLanguageResource(Frm_CorrectionConfig.LanguageFileName, "Frm_BreakpointResume", out _hsTable);
            // Headers go through GetLanguageInfo so a missing entry keeps the built-in Chinese
            // header.
            this.CommPort.HeaderText = GetLanguageInfo("CommPort", "通信口");
            this.SenderIndex.HeaderText = GetLanguageInfo("SenderIndex", "发送卡");
            this.PortIndex.HeaderText = GetLanguageInfo("PortIndex", "网口");
            this.ConnectIndex.HeaderText = GetLanguageInfo("ConnectIndex", "接收卡");
            this.Notes.HeaderText = GetLanguageInfo("Notes", "失败原因");
        }
        /// <summary>
        /// 根据语言文件获取语言
        /// </summary>
        private string GetLanguageInfo(string tag, string defaultValue)
        {
            // Keys are looked up in lower case, e.g. tag "CommPort" reads entry "commport".
            if (_hsTable != null && _hsTable.Contains(tag.ToLower()))
            {
                return (string)_hsTable[tag.ToLower()];
            }
            return defaultValue;
        }
        private void Frm_BreakpointResume_Load(object sender, EventArgs e)
        {
            // Off so that only the six designer columns show, bound by DataPropertyName; the extra
            // Key column stays hidden.
            this.dataGridViewDeviceList.AutoGenerateColumns = false;
            if (CorrectionCofeOriginal != null && CorrectionCofeOriginal.Count > 0)
            {
                // One column per public property of QueueCorrectionCofeOriginal; the key match
                // below indexes CommPort, SenderIndex, PortIndex and ConnectIndex, so those
                // properties must exist or the DataRow indexer throws.
                var dt = ListToDt(CorrectionCofeOriginal.Values.ToList());

                // Chk holds 0 or 1, matching the checkbox column's FalseValue "0" and TrueValue
                // "1".
                dt.Columns.Add("Chk", typeof(int));
                dt.Columns.Add("Key", typeof(string));
                foreach (DataRow dr in dt.Rows)
                {
                    dr["Chk"] = 0;
                }

                // Example: key "COM3-0-1-5" is written to the first row whose CommPort,
                // SenderIndex, PortIndex and ConnectIndex are COM3, 0, 1 and 5; break stops at
                // that first match.
                foreach (var s in CorrectionCofeOriginal)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (s.Key.ToString() == dr["CommPort"].ToString() + "-" + dr["SenderIndex"].ToString() + "-" + dr["PortIndex"].ToString() + "-" + dr["ConnectIndex"].ToString())
                        {
                            dr["Key"] = s.Key;
                            break;
                        }
                    }
                }
                // Later handlers read DataSource back as a DataTable, so it must stay a DataTable.
                dataGridViewDeviceList.DataSource = dt;
            }
        }

        /// <summary>
        /// Cleared and refilled from the ticked rows on every upload click.
        /// </summary>
        private Dictionary<string, QueueCorrectionCofeOriginal> selectCorrectionCofeOriginal=new Dictionary<string, QueueCorrectionCofeOriginal>();


        /// <summary>
        /// Set Success Label
        /// </summary>
        /// <param name="selectCount"></param>
        /// <param name="successCount"></param>
        /// <param name="failcount"></param>
        private void ShowText(int selectCount, int successCount, int failcount)
        {
            // The template's {0}, {1} and {2} are replaced textually; e.g. 5 selected, 3
            // succeeded, 2 failed.
            string uploadTip = Frm_CorrectionConfig.GetLanguageInfo("successUploadTip");
            uploadTip = uploadTip.Replace("{0}", selectCount.ToString());
            uploadTip = uploadTip.Replace("{1}", successCount.ToString());
            uploadTip = uploadTip.Replace("{2}", failcount.ToString());

            lblText.Visible = true;
            lblText.Text = uploadTip ?? "";
            // Forces an immediate repaint because the upload handler is still running on this
            // thread.
            lblText.Refresh();
        }

        /// <summary>
        /// Set from Resume's output, but FormClosed always replaces it, so a caller reading it
        /// after close sees that value.
        /// </summary>
        public ResultData resultData { get; set; }
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                selectCorrectionCofeOriginal.Clear();
                // Only rows whose checkbox holds TrueValue "1" are uploaded.
                DataRow[] selectrows = (dataGridViewDeviceList.DataSource as DataTable).Select("Chk='1'");
                if (selectrows.Length == 0)
                {
                    string pleaseSelectData = Frm_CorrectionConfig.GetLanguageInfo("PleaseSelectData");
                    MessageBox.Show(pleaseSelectData);
                    return;
                }

                // Each ticked row is tied to its dictionary entry through the hidden Key column;
                // rows without a matching key add nothing.
                foreach (var s in selectrows)
                {
                    foreach (var d in CorrectionCofeOriginal)
                    {
                        if (s["Key"].ToString() == d.Key)
                        {
                            selectCorrectionCofeOriginal.Add(d.Key, d.Value);
                            break;
                        }
                    }
                }
                // A fresh CoefResume per click, so the progress handler is attached only to this
                // run.
                CoefResume coefResume = new CoefResume(lCTServerBaseProxy, _baseCoefUpload, _uploadTypeImp, _uploadStrategy);
                coefResume.CoefUploadPercentChanged += OnCoefUploadPercentChangedNew;
                bool result = coefResume.Resume(selectCorrectionCofeOriginal, out var resultdata);
                resultData = resultdata;
                if (result)
                {
                    DataTable dt = dataGridViewDeviceList.DataSource as DataTable;
                    DataTable newdt = dt.Clone();
                    // Partial failure: the new table keeps unticked rows and failed ticked rows
                    // (untied), dropping succeeded ones; e.g. 4 rows, 3 ticked, 1 failed leaves 2
                    // rows.
                    if (coefResume.FailDataDictionary!=null&& coefResume.FailDataDictionary.Count>0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["Chk"].ToString() != "1")
                            {
                                newdt.ImportRow(dr);
                            }
                            else
                            {
                                if (coefResume.FailDataDictionary.Keys.Contains(dr["Key"]))
                                {
                                    dr["Chk"] = "0";
                                    newdt.ImportRow(dr);
                                }
                            }
                        }
                        // Fail count is selected entries minus successes, e.g. 3 − 2 = 1.
                        ShowText(selectrows.Length, coefResume.SuccessData.Count, selectCorrectionCofeOriginal.Count - coefResume.SuccessData.Count);
                        dataGridViewDeviceList.DataSource = newdt;
                        lblUploadTip.Visible = false;
                        // The progress handler disables the form on every update, and these
                        // branches and the catch enable it again.
                        this.Enabled = true;
                    }
                    else
                    {
                        // No failures reported: only rows that were not ticked remain to be shown.
                        DataRow[] unselectedrows = (dataGridViewDeviceList.DataSource as DataTable).Select("Chk='0'");
                        if (unselectedrows.Length != 0)
                        {
                            ShowText(selectrows.Length, selectCorrectionCofeOriginal.Count, 0);
                            // CopyToDataTable builds a new table with the same schema, including
                            // Chk and Key.
                            dataGridViewDeviceList.DataSource = unselectedrows.CopyToDataTable();
                            lblUploadTip.Visible = false;
                            this.Enabled = true;
                        }
                        else
                        {
                            // Every row has uploaded, so the result carries a completion message.
                            string uploadComplete = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！";
                            resultData = new ResultData() { ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.Illegal, ResultMsg = uploadComplete };
                            // Setting DialogResult closes a modally shown form, and FormClosed
                            // then rebuilds resultData.
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                }
                else
                {
                    // Resume returned false: every selected entry is counted as failed, and rows
                    // stay but lose their ticks.
                    lblUploadTip.Visible = false;
                    this.Enabled = true;

                    ShowText(selectrows.Length, 0, selectCorrectionCofeOriginal.Count);

                    DataTable dt = dataGridViewDeviceList.DataSource as DataTable; ;
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["Chk"].ToString() == "1")
                            dr["Chk"] = "0";
                    }
                    dataGridViewDeviceList.DataSource = dt;
                }
                // If it was ticked, unticking raises chkAllSelect_CheckedChanged, which writes "0"
                // to every row of the current table.
                chkAllSelect.Checked = false;
            }
            catch (System.Exception ex)
            {
                // The grid is left as it was before the exception.
                lblUploadTip.Visible = false;
                this.Enabled = true;
                MessageBox.Show(ex.Message);
            }
        }


        private void OnCoefUploadPercentChangedNew(object sender, CoefUploadPercentChangedEventArgs e)
        {
            //不能操作
            this.Enabled = false;
            //显示进度
            lblUploadTip.Visible = true;

            string uploadTip = Frm_CorrectionConfig.GetLanguageInfo("UploadTip");

            // E.g. CurPercent 40 gives the tip text, a full-width colon, then "40%".
            lblUploadTip.Text = string.Format("{0}：{1}%", uploadTip, e.CurPercent);
            lblUploadTip.Refresh();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel makes FormClosed record the closed-by-user message.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private DataTable ListToDt<T>(IEnumerable<T> collection)
        {
            // Column order follows property order, which the row values below reuse.
            var props = typeof(T).GetProperties();
            var dt = new DataTable();
            dt.Columns.AddRange(props.Select(p => new DataColumn(p.Name, p.PropertyType)).ToArray());
            if (collection.Count() > 0)
            {
                for (int i = 0; i < collection.Count(); i++)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (PropertyInfo pi in props)
                    {
                        object obj = pi.GetValue(collection.ElementAt(i), null);
                        tempList.Add(obj);
                    }
                    object[] array = tempList.ToArray();
                    // Values are added in the same property order as the columns; true accepts
                    // changes so rows start unchanged.
                    dt.LoadDataRow(array, true);

                }
            }


            return dt;

        }

        /// <summary>
        /// Ticks or unticks every row by writing "1" or "0" into Chk; does nothing before the grid
        /// has a DataTable.
        /// </summary>
        private void chkAllSelect_CheckedChanged(object sender, EventArgs e)
        {
            var dt = dataGridViewDeviceList.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }
            if (chkAllSelect.Checked)
            {
                foreach (DataRow item in dt.Rows)
                {
                    item["Chk"] = "1";
                }
            }
            else
            {
                foreach (DataRow item in dt.Rows)
                {
                    item["Chk"] = "0";
                }
            }
            dataGridViewDeviceList.DataSource = dt;
        }

        private void Frm_BreakpointResume_FormClosed(object sender, FormClosedEventArgs e)
        {
            // OK records a completion message with result Illegal; any other result records a
            // close message with result None.
            if (this.DialogResult == DialogResult.OK)
            {
                string uploadTip = Frm_CorrectionConfig.GetLanguageInfo("Upload") + Frm_CorrectionConfig.GetLanguageInfo("Complete") + "！";
                resultData = new ResultData() { ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.Illegal, ResultMsg = uploadTip };
            }
            else
            {
                //上传已取消
                string uploadTip1 = Frm_CorrectionConfig.GetLanguageInfo("CoefResumeClose") + "！";
                resultData = new ResultData() { ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.None, ResultMsg = uploadTip1 };
            }
        }

        /// <summary>
        /// Matches the EventArgs handler shape so it can serve as a cancel action for the
        /// processing form.
        /// </summary>
        private void CancelCoefUpload(object sender, EventArgs e) {
            CloseProcessForm();
        }

        #region 显示等待窗体，等待窗体的优先级高

        /// <summary>
        /// Only one processing form is kept; showing a new one disposes the previous one.
        /// </summary>
        protected Form_ProcessingEx _processForm = null;

        /// <summary>
        /// 显示取消和等待窗体
        /// </summary>
        /// <param name="msg">"等待内容"</param>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // On a worker thread, the same overload is re-entered on the UI thread through Invoke,
            // which waits for it to return.
            if (!InvokeRequired)//如果是主线程
            {
                if (_processForm != null && !_processForm.IsDisposed)
                    _processForm.Dispose();
                _processForm = new Form_ProcessingEx();
                _processForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg ;
                // ShowDialog blocks until the processing form closes, so a caller coming through
                // Invoke waits as well.
                _processForm.ShowDialog(ParentForm);
            }
            else
            {
                ShowProcessFormDele showProcessForm = new ShowProcessFormDele(ShowProcessForm);
                Invoke(showProcessForm, new object[] { msg, isShowCancelButton });
            }
        }

        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton,Action<object,EventArgs> cancelAction)
        {
            if (!InvokeRequired)//如果是主线程
            {
                if (_processForm != null && !_processForm.IsDisposed)
                    _processForm.Dispose();
                _processForm = new Form_ProcessingEx();
                _processForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                // The caller's cancel action runs when the processing form raises ExitEvent.
                _processForm.ExitEvent += cancelAction.Invoke;
                _processForm.ShowDialog(ParentForm);
            }
            else
            {
                Action<string, bool, Action<object, EventArgs>> showProcessForm = new Action<string, bool, Action<object, EventArgs>>(ShowProcessForm);
                Invoke(showProcessForm, new object[] { msg, isShowCancelButton, cancelAction });
            }
        }

        /// <summary>
        /// 关闭等待窗体
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            // The IsDisposed check makes repeated close calls do nothing after the first.
            if (!InvokeRequired)//如果是主线程
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcFormDele closeProcForm = new CloseProcFormDele(CloseProcessForm);
                Invoke(closeProcForm);
            }
        }

        /// <summary>
        /// 重置显示窗体内容
        /// </summary>
        protected virtual void ResetProcessFormText(string msg)
        {
            // Ignored when no processing form is open.
            if (!InvokeRequired)//如果是主线程
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele resetProcessForm = new ResetProcessFormTextDele(ResetProcessFormText);
                Invoke(resetProcessForm, new object[] { msg });
            }
        }

        #endregion

        /// <summary>
        /// Delegate types used to marshal the helpers above onto the UI thread through Invoke.
        /// </summary>
        private delegate void ShowProcessFormDele(string msg,
            bool isShowCancelButton);

        private delegate void CloseProcFormDele();

        private delegate void ResetProcessFormTextDele(string msg);

    }
}
