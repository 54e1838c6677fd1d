/*
 * Shows and edits one scan board's monitor data-group swap mapping, one entry per row in a
 * single-column grid, and lets the user send, store or reset it. The constructor fills the grid
 * from the shared ScanBoardProperty mapping, or from a 64-row identity mapping, and hides rows
 * past the given length. Load then applies language and font, which also loads the prompt table
 * used by the message boxes. Send, Apply and Reset turn the grid's one-based values into
 * zero-based bytes and save them back into that property; Send and Reset also write them to the
 * board through the server proxy. Replies come back through CompletedRequestDealing, which moves
 * to the UI thread, records failures in _isAllRequestOK, and then reports the result or reloads
 * the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Equipment.Protocol;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控卡数据交换窗口
    /// </summary>
    public partial class Form_MonitorDataSwap : Form
    {
        /// <summary>
        /// 请求代理
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// 选中的扫描板
        /// </summary>
        private ScannerInfo _scannerInfo = null;

        /// <summary>
        /// 多语言提示信息
        /// </summary>
        private Hashtable _remindeInfoHashTable;

        /// <summary>
        /// 控制接收端ScanBoard对象
        /// </summary>
        private ScanBoardProperty _scanBoardProperty;

        /// <summary>
        /// 请求命令标志
        /// </summary>
        private bool _isAllRequestOK = true;

        /// <summary>
        /// 总长度
        /// </summary>
        private int _length;

        /// <summary>
        /// 构造体
        /// </summary>
        /// <param name="scannerInfo"></param>
        /// <param name="scanBdProperty"></param>
        /// <param name="serverProxy"></param>
        /// <param name="length"></param>
        public Form_MonitorDataSwap(ScannerInfo scannerInfo, ScanBoardProperty scanBdProperty, ILCTServerBaseProxy serverProxy, int length)
        {
            // InitializeComponent must run first, because InitBindings adds columns and rows to
            // the grid it creates, and _length must be set before InitBindings because it decides
            // which rows are hidden.
            InitializeComponent();
            _serverProxy = serverProxy;
            _scannerInfo = scannerInfo;
            _scanBoardProperty = scanBdProperty;
            _length = length;
            // _remindeInfoHashTable is still null at this point; it is only filled by
            // UpdateLanguage during Load.
            InitBindings();
        }

        /// <summary>
        /// 初始化绑定
        /// </summary>
        private void InitBindings()
        {
            // Only one column is built, so each row holds a single value; with i = 0 the column is
            // named "A". The letter and "Column" + index naming only takes effect if columnNumber
            // is raised.
            int columnNumber = 1;
            char[] alphabets = new char[] {'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z'};
            for (int i = 0; i < columnNumber; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                if (i < 26)
                {
                    string columnName = alphabets[i].ToString();
                    col.Name = columnName;
                    col.HeaderText = columnName;
                }
                else
                {
                    string columnName = "Column" + i.ToString();
                    col.Name = columnName;
                    col.HeaderText = columnName;
                }
                dataGridView_groupSwapData.Columns.Add(col);
            }

            // The stored mapping is shown only if it exists and has no repeated byte. Values are
            // stored zero-based and shown one-based, so a stored 0 appears as 1. Otherwise rows 1
            // to 64 are shown as an identity mapping.
            if (_scanBoardProperty.MonitorGroupSwapInfo != null && CheckData(_scanBoardProperty.MonitorGroupSwapInfo))
            {
                for (int i = 0; i < _scanBoardProperty.MonitorGroupSwapInfo.Length; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    dataGridView_groupSwapData.Rows.Add(row);
                    dataGridView_groupSwapData.Rows[i].Cells[0].Value = _scanBoardProperty.MonitorGroupSwapInfo[i] + 1;
                    // Rows at index _length and above are still created and only hidden. For
                    // example, with _length 16 and 64 rows, rows 17 to 64 are invisible, but Send
                    // and Apply still read them because they loop over Rows.Count.
                    if (i >= _length)
                    {
                        dataGridView_groupSwapData.Rows[i].Visible = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < 64; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    dataGridView_groupSwapData.Rows.Add(row);
                    dataGridView_groupSwapData.Rows[i].Cells[0].Value = i + 1;
                    if (i >= _length)
                    {
                        dataGridView_groupSwapData.Rows[i].Visible = false;
                    }
                }
            }

            // RowPostPaint draws row numbers into a rectangle of this width. The later selection
            // settings override the designer's FullRowSelect so that a single cell can be edited.
            dataGridView_groupSwapData.RowHeadersWidth = 100;
            dataGridView_groupSwapData.ClearSelection();
            dataGridView_groupSwapData.MultiSelect = false;
            dataGridView_groupSwapData.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // The grid is editable only while group swap is enabled, and the CheckedChanged
            // handler keeps that link afterward.
            if (_scanBoardProperty.MonitorGroupSwapEnable)
            {
                checkBox_groupSwapEnable.Checked = true;
                dataGridView_groupSwapData.Enabled = true;
            }
            else
            {
                checkBox_groupSwapEnable.Checked = false;
                dataGridView_groupSwapData.Enabled = false;
            }
        }

        /// <summary>
        /// 保存指定显示器的监控数据交换信息
        /// </summary>
        /// <param name="scannerInfo"></param>
        /// <param name="data"></param>
        private void SendMonitorDataSwapInfo(ScannerInfo scannerInfo, byte[] data)
        {
            // The port name comes from the _scannerInfo field and the addresses come from the
            // parameter. Both callers shown pass _scannerInfo, so they describe the same board.
            // The enable flag is read from the checkbox when the request is built. The tag must
            // match the string that CompletedRequestDealing compares against.
            PackageRequestWriteData request = TGProtocolParser.WriteMonitorDataSwapInfo(_scannerInfo.PortName,
                scannerInfo.SenderAddr,
                scannerInfo.PortAddr,
                scannerInfo.ScanBoardAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SendGroupSwapInfo", 
                false, 
                checkBox_groupSwapEnable.Checked,
                data, 
                null, 
                CompletedRequestDealing);

            // This only queues the request; its outcome arrives later in CompletedRequestDealing.
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 发送监控卡数据组交换信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_send_Click(object sender, EventArgs e)
        {
            // The array has one byte per cell, which with one column means Rows.Count bytes,
            // hidden rows included. Because j is always 0, the index j * i + i reduces to i. Each
            // shown value is lowered by one, so 5 becomes 4. Empty cells stay 0, the same byte a
            // value of 1 produces, so the duplicate check treats them as equal.
            byte[] data = new byte[dataGridView_groupSwapData.Rows.Count * dataGridView_groupSwapData.ColumnCount];
            for (int j = 0; j < dataGridView_groupSwapData.ColumnCount; j++)
            {
                for (int i = 0; i < dataGridView_groupSwapData.Rows.Count; i++)
                {
                    if (dataGridView_groupSwapData.Rows[i].Cells[j].Value != null)
                    {
                        data[j * i + i] = (byte)(Convert.ToInt32(dataGridView_groupSwapData.Rows[i].Cells[j].Value) - 1);
                    }
                }
            }

            // If any two rows map to the same group, CheckSwapInfoSame warns the user and nothing
            // is sent or stored.
            if (CheckSwapInfoSame(data))
            {
                return;
            }

            // CompletedRequestDealing only ever clears this flag. Resetting it before each write
            // makes the reply report this request alone, not an earlier failure.
            _isAllRequestOK = true;
            SendMonitorDataSwapInfo(_scannerInfo, data);
            if (checkBox_groupSwapEnable.Checked)
            {
                _scanBoardProperty.MonitorGroupSwapEnable = true;
            }
            else
            {
                _scanBoardProperty.MonitorGroupSwapEnable = false;
            }
            // The local copy is updated as soon as the request is queued, without waiting for the
            // reply. A missing or shorter target array is first replaced by one of data.Length.
            if (_scanBoardProperty.MonitorGroupSwapInfo == null || _scanBoardProperty.MonitorGroupSwapInfo.Length < data.Length)
            {
                _scanBoardProperty.MonitorGroupSwapInfo = new byte[data.Length];
            }
            // When the stored array is longer than data, it is filled in place and the bytes past
            // data.Length keep their old values.
            Array.Copy(data, 0, _scanBoardProperty.MonitorGroupSwapInfo, 0, data.Length);
        }

        /// <summary>
        /// 读取监控卡数据组交换信息
        /// </summary>
        private void ReadMonitorDataSwapInfo()
        {
            // Reads the mapping back from the board. The "ReadMonitorSwapInfo" tag routes the
            // reply to the branch that parses the enable flag and bytes and reloads the grid.
            ScannerInfo scannerInfo = _scannerInfo;
            PackageRequestReadData request = TGProtocolParser.ReadMonitorDataSwapInfo(scannerInfo.PortName,
                scannerInfo.SenderAddr,
                scannerInfo.PortAddr,
                scannerInfo.ScanBoardAddr,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadMonitorSwapInfo",
                65,
                null,
                CompletedRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 恢复回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompletedRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Callbacks can arrive on a worker thread. The handler re-enters itself through
            // Invoke, which blocks until it finishes, so all control and field access below runs
            // on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new CompletePackageRequestEventHandler(CompletedRequestDealing), new object[] { sender, e });
                return;
            }

            // Any one of three signals clears the flag: a bad package result, a failed
            // communication result or a non-zero ack code. Nothing here sets it back to true; only
            // Send and Reset do.
            if (e.Request.PackResult != PackageResults.ok ||
                e.Request.CommResult != Nova.IO.Port.CommResults.Ok ||
                e.Request.AckCode != 0)
            {
                _isAllRequestOK = false;
            }

            // Replies are routed by exact tag string. A reply with any other tag only affects the
            // flag.
            if (e.Request.Tag == "SendGroupSwapInfo")
            {
                if (_isAllRequestOK)
                {
                    string text = "";
                    // GetLanguageString fills text from the prompt table loaded in UpdateLanguage.
                    // When it returns false, the built-in fallback text is used instead.
                    if (!CustomTransform.GetLanguageString("SetDataInfoSuccess", _remindeInfoHashTable, out text))
                    {
                        text = "设置成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    string text = "";
                    if (!CustomTransform.GetLanguageString("SetDataInfoFail", _remindeInfoHashTable, out text))
                    {
                        text = "设置失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            else if (e.Request.Tag == "ReadMonitorSwapInfo")
            {
                if (_isAllRequestOK)
                {
                    bool isEnble;
                    byte[] data;
                    // Splits the read reply into the enable flag and the zero-based mapping bytes.
                    TGProtocolParser.ParseMonitorDataSwapInfo((PackageRequestReadData)e.Request, out isEnble, out data);

                    // The InvokeRequired check above has already moved this code to the UI thread,
                    // so the lambda runs synchronously right here.
                    this.Invoke(new Action(() =>
                    {
                        if (isEnble)
                        {
                            checkBox_groupSwapEnable.Checked = true;
                            dataGridView_groupSwapData.Enabled = true;
                        }
                        else
                        {
                            checkBox_groupSwapEnable.Checked = false;
                            dataGridView_groupSwapData.Enabled = false;
                        }

                        // The reply is loaded only if every byte is distinct and at most 64. For
                        // example, bytes 0, 1, 2 give a count of 3, equal to the length, and are
                        // loaded; bytes 0, 0, 2 give a count of 2 and leave the grid as it was. An
                        // empty reply gives 0 = 0 and clears the grid.
                        Dictionary<byte, byte> testList = new Dictionary<byte, byte>();
                        for (int i = 0; i < data.Length; i++)
                        {
                            if (!testList.ContainsKey(data[i]) && data[i] <= 64)
                            {
                                testList.Add(data[i], data[i]);
                            }
                        }
                        if (testList.Count == data.Length)
                        {
                            // All rows are rebuilt and shown one-based. Unlike InitBindings, no
                            // row is hidden by _length here.
                            dataGridView_groupSwapData.Rows.Clear();
                            for (int i = 0; i < data.Length; i++)
                            {
                                DataGridViewRow row = new DataGridViewRow();
                                dataGridView_groupSwapData.Rows.Add(row);
                                dataGridView_groupSwapData.Rows[i].Cells[0].Value = data[i] + 1;
                            }
                        }
                    }));
                }
                else
                {
                    // A failed read leaves the grid content unchanged. The grid is only disabled
                    // again when group swap is unchecked, and then the failure prompt is shown.
                    if (!checkBox_groupSwapEnable.Checked)
                    {
                        dataGridView_groupSwapData.Enabled = false;
                    }

                    string text = "";
                    if (!CustomTransform.GetLanguageString("ReadDataInfoFail", _remindeInfoHashTable, out text))
                    {
                        text = "读取失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
        }

        /// <summary>
        /// 数据验证可用性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_groupSwapData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Runs when the user leaves a cell; empty text is accepted. Non-numeric text, or a
            // number outside 1 to Rows.Count, shows a warning and sets Cancel, which keeps the
            // cell in edit. Rows.Count includes hidden rows, so with 64 rows the value 64 passes
            // and 0 or 65 is rejected.
            string text = e.FormattedValue.ToString();
            if (!string.IsNullOrEmpty(text))
            {
                int number = 0;
                if (!int.TryParse(text, out number))
                {
                    string setText = "请输入正确的数字";
                    if (!CustomTransform.GetLanguageString("ValidatDataInfoError", _remindeInfoHashTable, out setText))
                    {
                        setText = "请输入正确的数字！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, setText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    e.Cancel = true;
                    return;
                }

                // TryParse has already succeeded above, so these int.Parse calls receive valid
                // numeric text.
                if (int.Parse(text) <= 0 || int.Parse(text) > dataGridView_groupSwapData.Rows.Count)
                {
                    string setText = "请输入正确的数字";
                    if (!CustomTransform.GetLanguageString("ValidatDataInfoError", _remindeInfoHashTable, out setText))
                    {
                        setText = "请输入正确的数字！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, setText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 添加行序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_groupSwapData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the one-based row number, so row index 0 shows "1". It is centred in a header
            // area as wide as the RowHeadersWidth set in InitBindings.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView_groupSwapData.RowHeadersWidth, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                dataGridView_groupSwapData.RowHeadersDefaultCellStyle.Font,
                rectangle, dataGridView_groupSwapData.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        /// <summary>
        /// 启用监控卡数据组交换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_groupSwapEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Only the grid's editability follows the checkbox here. The shared property's enable
            // flag changes only in Send or Apply.
            if(checkBox_groupSwapEnable.Checked)
            {
                dataGridView_groupSwapData.Enabled = true;
            }
            else
            {
                dataGridView_groupSwapData.Enabled = false;
            }
        }

        /// <summary>
        /// 列表数据是否会产生重复数据
        /// </summary>
        /// <param name="testList"></param>
        /// <returns></returns>
        private bool CheckSwapInfoSame(List<string> testList)
        {
            // Keys are the non-null strings. The first repeat shows a fixed, non-localised warning
            // and returns true. Each first occurrence is passed to int.Parse, so non-numeric text
            // throws.
            Dictionary<string, int> hashtable = new Dictionary<string, int>();
            for (int i = 0; i < testList.Count; i++)
            {
                string Field = testList[i];
                if (Field != null)
                {
                    if (hashtable.ContainsKey(Field))
                    {
                        string setText = "";
                        setText = "存在重复的数据组！";
                        CustomMessageBox.ShowCustomMessageBox(this, setText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return true;
                    }
                    else
                    {
                        hashtable.Add(Field, int.Parse(Field));
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 列表数据是否会产生重复数据
        /// </summary>
        /// <param name="testList"></param>
        /// <returns></returns>
        private bool CheckSwapInfoSame(byte[] testList)
        {
            // Each byte becomes its decimal string as a key. The first repeat shows a warning and
            // returns true, which makes the callers stop; for example, {3, 1, 3} returns true at
            // the third entry. Field is never null, because byte.ToString always returns text.
            Dictionary<string, int> hashtable = new Dictionary<string, int>();
            for (int i = 0; i < testList.Length; i++)
            {
                string Field = testList[i].ToString();
                if (Field != null)
                {
                    if (hashtable.ContainsKey(Field))
                    {
                        string setText = "";
                        if (!CustomTransform.GetLanguageString("ValidatDataInfoExist", _remindeInfoHashTable, out setText))
                        {
                            setText = "存在重复的数据组！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this, setText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return true;
                    }
                    else
                    {
                        hashtable.Add(Field, int.Parse(Field));
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 列表数据是否没有重复数据
        /// </summary>
        /// <param name="testList"></param>
        /// <returns></returns>
        private bool CheckData(byte[] testList)
        {
            // This is the same scan as above but without any message. It returns false on the
            // first repeat and true otherwise, including for an empty array. InitBindings uses it
            // to decide whether the stored mapping can be shown.
            Dictionary<string, int> hashtable = new Dictionary<string, int>();
            for (int i = 0; i < testList.Length; i++)
            {
                string Field = testList[i].ToString();
                if (Field != null)
                {
                    if (hashtable.ContainsKey(Field))
                    {
                        return false;
                    }
                    else
                    {
                        hashtable.Add(Field, int.Parse(Field));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Language is loaded first because it also fills _remindeInfoHashTable. Any prompt shown
        /// before Load falls back to its built-in text.
        /// </summary>
        private void Form_MonitorDataSwap_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            UpdateFont();
        }

        public  bool UpdateFont()
        {
            // Uses the static font adjuster and current font shared through Form_LEDScreenConfig,
            // attaching this form before applying the font. It always returns true.
            Form_LEDScreenConfig.FontAdjuster.Attach(this);
            Form_LEDScreenConfig.FontAdjuster.UpdateFont(Form_LEDScreenConfig.CurrentFont);
            return true;
        }

        /// <summary>
        /// 更新多语言
        /// </summary>
        public  void UpdateLanguage()
        {
            // The first call localises the form's controls. The second fills _remindeInfoHashTable
            // from the "Form_MonitorDataSwap_String" section, and every prompt lookup in this
            // class reads that table.
            MultiLanguageUtils.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, this);
            MultiLanguageUtils.ReadLanguageResource(Form_LEDScreenConfig.LanguageFileName, "Form_MonitorDataSwap_String", out _remindeInfoHashTable);
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_ReStart_Click(object sender, EventArgs e)
        {
            string text = string.Empty;
            if (!CustomTransform.GetLanguageString("ResetData", _remindeInfoHashTable, out text))
            {
                text = "是否重置数据！";
            }

            // The confirmation is owned by ParentForm rather than this form. Only Cancel aborts;
            // any other result goes on to reset and send.
            var result = CustomMessageBox.ShowCustomMessageBox(ParentForm, text, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Information);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            // Builds the identity mapping, bytes 0 to 63 shown as 1 to 64. The loop writes Rows[0]
            // to Rows[63], so it needs the grid to hold at least 64 rows.
            byte[] data = new byte[64];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)i;
                dataGridView_groupSwapData.Rows[i].Cells[0].Value = i + 1;
            }
            _isAllRequestOK = true;
            // Unlike Send, this replaces the property's array reference outright and leaves the
            // enable flag alone. No duplicate check is run because identity values are distinct.
            _scanBoardProperty.MonitorGroupSwapInfo = data;
            SendMonitorDataSwapInfo(_scannerInfo, data);
        }

        /// <summary>
        /// 应用操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void applyBtn_Click(object sender, EventArgs e)
        {
            // Same conversion as in Send: one byte per row, hidden rows included, empty cells left
            // at 0, and each shown value lowered by one.
            byte[] data = new byte[dataGridView_groupSwapData.Rows.Count * dataGridView_groupSwapData.ColumnCount];
            for (int j = 0; j < dataGridView_groupSwapData.ColumnCount; j++)
            {
                for (int i = 0; i < dataGridView_groupSwapData.Rows.Count; i++)
                {
                    if (dataGridView_groupSwapData.Rows[i].Cells[j].Value != null)
                    {
                        data[j * i + i] = (byte)(Convert.ToInt32(dataGridView_groupSwapData.Rows[i].Cells[j].Value) - 1);
                    }
                }
            }

            // A duplicate shows a warning and stops the method before anything is stored.
            if (CheckSwapInfoSame(data))
            {
                return;
            }

            // Apply only stores the enable flag and mapping on the shared scan board property; no
            // request goes to the board. The success prompt at the end always appears once the
            // copy is done.
            if (checkBox_groupSwapEnable.Checked)
            {
                _scanBoardProperty.MonitorGroupSwapEnable = true;
            }
            else
            {
                _scanBoardProperty.MonitorGroupSwapEnable = false;
            }
            // A missing or shorter stored array is first replaced by one as long as the grid data.
            if (_scanBoardProperty.MonitorGroupSwapInfo == null || _scanBoardProperty.MonitorGroupSwapInfo.Length < data.Length)
            {
                _scanBoardProperty.MonitorGroupSwapInfo = new byte[data.Length];
            }
            Array.Copy(data, 0, _scanBoardProperty.MonitorGroupSwapInfo, 0, data.Length);

            string text = "";
            if (!CustomTransform.GetLanguageString("ApplyDataInfoSuccess", _remindeInfoHashTable, out text))
            {
                text = "应用成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }
    }
}
