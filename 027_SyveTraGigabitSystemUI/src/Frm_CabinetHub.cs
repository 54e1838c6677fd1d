/*
 * Hosts a modal dialog where each hub row's data group (the exchange address) can be remapped, and
 * sends two-byte highlight commands to the hardware while the user edits. The constructor numbers
 * the incoming entries and keeps a snapshot, and the Load handler fills the grid from
 * CabinetHubInfoList. While the mapping box is checked, the checkbox, row-selection, cell-edit and
 * colour handlers each build a command from the selected group, the mapping flag and the colour,
 * and pass it to SendData. Confirm rebuilds CabinetHubInfoList from the grid and rejects duplicate
 * groups, and closing the form always sends a final command with the 0xC0 flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System.Threading;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Hub条目
    /// </summary>
    public class Frm_CabinetHub : Form
    {
        #region [变量定义]
        /// <summary>
        /// Static, so every instance shares the table that the last UpdateLanguage call loaded;
        /// GetLangControlText reads it with lower-cased keys.
        /// </summary>
        private static Hashtable _hsLangTable = null;
        /// <summary>
        /// One static adjuster shared by all instances; UpdateFont forwards to it.
        /// </summary>
        public static Nova.Drawing.FontAdjuster FontAdjuster = new Nova.Drawing.FontAdjuster();
        /// <summary>
        /// True only while the Load handler fills the grid, so the SelectionChanged events that
        /// filling raises send nothing.
        /// </summary>
        private bool _isInit = false;
        /// <summary>
        /// Snapshot taken in the constructor, holding HubIndex, OriginDataGroupIndex and
        /// DataGroupIndex per entry, which DataRecovery rebuilds from.
        /// </summary>
        private List<CabinetHubInfo> _tempCabinetHubInfoList = new List<CabinetHubInfo>();
        private string _selectedPortName = string.Empty;
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// Holds the Tag of the last clicked colour radio button; the default "R" matches the red
        /// button, which the designer checks at start.
        /// </summary>
        private string _colorTag = "R";
        public Action<bool> OperResult;
        #endregion
        #region [属性定义]
        public Action<bool, List<CabinetHubInfo>> OperateResult;
        /// <summary>
        /// Cabinet对象
        /// </summary>
        public List<CabinetHubInfo> CabinetHubInfoList { set; get; } = new List<CabinetHubInfo>();

        /// <summary>
        /// 选中的串口
        /// </summary>
        [Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// ServerProxy
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        #endregion

        #region [构造函数]

        public Frm_CabinetHub()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the caller's objects themselves and sets their OriginDataGroupIndex to their
        /// 0-based position, so the caller's items change too; e.g. three items get 0, 1, 2.
        /// </summary>
        public Frm_CabinetHub(List<CabinetHubInfo> cabinetHubInfoList)
        {
            InitializeComponent();

            int index = 0;
            foreach (CabinetHubInfo item in cabinetHubInfoList)
            {
                item.OriginDataGroupIndex = index;
                CabinetHubInfoList.Add(item);
                // A separate copy, so later edits to CabinetHubInfoList do not reach the snapshot.
                _tempCabinetHubInfoList.Add(new CabinetHubInfo()
                {
                    HubIndex = item.HubIndex,
                    OriginDataGroupIndex = index,
                    DataGroupIndex = item.DataGroupIndex
                });
                index++;
            }
        }
        #endregion
        #region [公共方法]

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Translates the form's controls, then loads the "FrmIrregularCabinet_String" section
            // into the shared static table used for message and header texts.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            //局部更新，将多余的资源文件较出去
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FrmIrregularCabinet_String", out _hsLangTable);

            return true;
        }

        public bool UpdateFont(System.Drawing.Font font)
        {
            FontAdjuster.UpdateFont(font);

            return true;
        }

        /// <summary>
        /// Returns defaultText when no table has been loaded or the lower-cased name is absent, so
        /// callers always get a displayable string.
        /// </summary>
        public static string GetLangControlText(string controlName, string defaultText)
        {
            if (null != _hsLangTable)
            {
                if (_hsLangTable.Contains(controlName.ToLower()))
                {
                    return (string)_hsLangTable[controlName.ToLower()];
                }
            }

            return defaultText;
        }

        #endregion
        #region [事件响应]

        /// <summary>
        /// Replaces CabinetHubInfoList with a new list parsed from the grid cells, so callers read
        /// the result after the dialog returns OK.
        /// </summary>
        private void crystalButton_Confirm_Click(object sender, EventArgs e)
        {
            if (dataGridView_Hub.InvokeRequired) return;
            CabinetHubInfoList = new List<CabinetHubInfo>();
            for (int i = 0; i < dataGridView_Hub.Rows.Count; ++i)
            {
                // The grid shows HubIndex + 1, so one is subtracted to get back the stored index;
                // e.g. a cell "3" becomes HubIndex 2.
                CabinetHubInfoList.Add(new CabinetHubInfo()
                {
                    HubIndex = Convert.ToInt32(dataGridView_Hub.Rows[i].Cells[0].Value.ToString()) - 1,
                    OriginDataGroupIndex = Convert.ToInt32(dataGridView_Hub.Rows[i].Cells[1].Value.ToString()),
                    DataGroupIndex = Convert.ToInt32(dataGridView_Hub.Rows[i].Cells[2].Value.ToString())
                });
            }

            // Set when a duplicate is found; while it is set, DialogResult stays unset and the
            // dialog remains open for correction.
            bool isValid = false;
            foreach (CabinetHubInfo item in CabinetHubInfoList)
            {
                // Counts entries sharing each item's group; e.g. groups 3, 5, 3 give a count of 2
                // at the first item, show the error once and stop the loop.
                if (CabinetHubInfoList.FindAll(obj => obj.DataGroupIndex == item.DataGroupIndex).Count > 1)
                {
                    CustomMessageBox.ShowCustomMessageBox(this, GetLangControlText("HasSameGroup", "存在重复的数据组！"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    isValid = true;
                    break;
                }
            }

            if (!isValid)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Sets _isInit before building the grid so the selection changes raised by adding rows
        /// send no command, and clears it afterwards.
        /// </summary>
        private void Frm_CabinetHub_Load(object sender, EventArgs e)
        {
            _isInit = true;
            InitRegistorList();
            UpdateUI();
            _isInit = false;
        }

        /// <summary>
        /// Only the exchange-address cells are left writable, so this checks that column; text that
        /// fails to parse or falls outside 0..128 is reset to "0", which also keeps it within the
        /// byte range GetDateGroupValue needs.
        /// </summary>
        private void dataGridView_Hub_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            int col = e.ColumnIndex;
            try
            {
                #region [数据组]
                int value = Convert.ToInt32(dataGridView_Hub.Rows[row].Cells[col].Value.ToString());
                if (value < 0 || value > 128)
                {
                    dataGridView_Hub.Rows[row].Cells[col].Value = 0.ToString();
                }
                else
                {
                    // Resends the highlight for the current row with its new group number, through
                    // the same path as a selection change.
                    dataGridView_Hub_SelectionChanged(null, null);
                }
                #endregion
            }
            catch
            {
                dataGridView_Hub.Rows[row].Cells[col].Value = 0.ToString();
            }
        }

        /// <summary>
        /// Shows or hides the colour buttons first, then sends a command for all groups (first byte
        /// 0xFF) with the new mapping flag; e.g. checking the box with green selected sends 0xFF,
        /// 0x82.
        /// </summary>
        private void checkBox_DGMapping_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
            byte[] cmd = new byte[2];
            cmd[0] = 0xFF;
            cmd[1] = (byte)(GetMappingValue() + GetColorValue());
            if (!SendData(cmd))
            {
                CustomMessageBox.ShowCustomMessageBox(this, GetLangControlText("SendDataFail", "发送失败!"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// Sends nothing while mapping is off or the grid is being filled; otherwise it sends the
        /// current row's group with the flag 0x80 plus the colour bits.
        /// </summary>
        private void dataGridView_Hub_SelectionChanged(object sender, EventArgs e)
        {
            if (!checkBox_DGMapping.Checked || _isInit) return;
            byte[] cmd = new byte[2];
            cmd[0] = GetDateGroupValue();
            cmd[1] = (byte)(GetMappingValue() + GetColorValue());
            if (!SendData(cmd))
            {
                CustomMessageBox.ShowCustomMessageBox(this, GetLangControlText("SendDataFail", "发送失败!"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// Runs however the form closes, Confirm or Cancel, and always uses 0xC0 whatever the
        /// checkbox state; e.g. with red selected it sends 0xFF, 0xC1.
        /// </summary>
        private void Frm_CabinetHub_FormClosing(object sender, FormClosingEventArgs e)
        {
            byte[] cmd = new byte[2];
            cmd[0] = 0xFF;
            cmd[1] = (byte)(0xC0 + GetColorValue());
            if (!SendData(cmd))
            {
                CustomMessageBox.ShowCustomMessageBox(this, GetLangControlText("SendDataFail", "发送失败!"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// All four colour buttons share this handler; the Tag ("R", "G", "B" or "W") picks the
        /// bits. It sends even when mapping is off, and then the second byte is 0xC0 plus the
        /// colour.
        /// </summary>
        private void Color_Click(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            _colorTag = rb.Tag.ToString();
            byte[] cmd = new byte[2];
            cmd[0] = GetDateGroupValue();
            cmd[1] = (byte)(GetMappingValue() + GetColorValue());
            if (!SendData(cmd))
            {
                CustomMessageBox.ShowCustomMessageBox(this, GetLangControlText("SendDataFail", "发送失败!"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        #endregion
        #region [私有方法]

        /// <summary>
        /// Builds the three columns and one row per entry; if called from another thread it re-runs
        /// itself on the UI thread through Invoke.
        /// </summary>
        private void InitRegistorList()
        {
            if (!this.InvokeRequired)
            {
                // Splits the grid width into three columns, each narrowed by 5; with the designer
                // sizes (368 − 10) / 3 − 5 = 114 pixels.
                int computedSize = (dataGridView_Hub.Width - dataGridView_Hub.RowHeadersWidth) / 3 - 5;
                dataGridView_Hub.Columns.Clear();
                #region [通道]
                DataGridViewTextBoxColumn col_Jx = new DataGridViewTextBoxColumn();
                col_Jx.Name = "Col_Jx";
                col_Jx.HeaderText = "JX";
                col_Jx.DataPropertyName = "HubIndex";
                col_Jx.ReadOnly = true;
                col_Jx.SortMode = DataGridViewColumnSortMode.NotSortable;
                col_Jx.Width = computedSize;
                dataGridView_Hub.Columns.Add(col_Jx);
                #endregion

                #region [地址]
                DataGridViewTextBoxColumn col_Address = new DataGridViewTextBoxColumn();
                col_Address.Name = "Col_Address";
                col_Address.HeaderText = GetLangControlText("GroupAddress", "地址");
                col_Address.DataPropertyName = "OriginDataGroupIndex";
                col_Address.ReadOnly = true;
                col_Address.SortMode = DataGridViewColumnSortMode.NotSortable;
                col_Address.Width = computedSize;
                dataGridView_Hub.Columns.Add(col_Address);
                #endregion

                #region [交换地址]
                DataGridViewTextBoxColumn col_ExchangeAddress = new DataGridViewTextBoxColumn();
                col_ExchangeAddress.Name = "Col_ExchangeAddress";
                col_ExchangeAddress.HeaderText = GetLangControlText("ExchangeAddress", "交换地址");
                col_ExchangeAddress.DataPropertyName = "DataGroupIndex";
                col_ExchangeAddress.ReadOnly = true;
                col_ExchangeAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
                col_ExchangeAddress.Width = computedSize;
                dataGridView_Hub.Columns.Add(col_ExchangeAddress);
                #endregion


                // Each row shows HubIndex + 1, the original address and the exchange address; only
                // the third cell of each row has ReadOnly set to false.
                dataGridView_Hub.Rows.Clear();
                dataGridView_Hub.TabStop = false;
                int rowIndex = 0;
                for (int i = 0; i < CabinetHubInfoList.Count; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.Height = 25;
                    rowIndex = dataGridView_Hub.Rows.Add(row);

                    #region [设置数据]
                    dataGridView_Hub.Rows[rowIndex].Cells[0].Value = (CabinetHubInfoList[i].HubIndex + 1).ToString();
                    dataGridView_Hub.Rows[rowIndex].Cells[1].Value = CabinetHubInfoList[i].OriginDataGroupIndex.ToString();
                    dataGridView_Hub.Rows[rowIndex].Cells[2].Value = CabinetHubInfoList[i].DataGroupIndex.ToString();

                    dataGridView_Hub.Rows[rowIndex].Cells[0].ReadOnly = true;
                    dataGridView_Hub.Rows[rowIndex].Cells[1].ReadOnly = true;
                    dataGridView_Hub.Rows[rowIndex].Cells[2].ReadOnly = false;
                    #endregion
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(() => { InitRegistorList(); }));
            }
        }

        /// <summary>
        /// Clears the list and refills it from the snapshot, numbering OriginDataGroupIndex from 1
        /// rather than from the 0 the constructor used.
        /// </summary>
        private void DataRecovery()
        {
            CabinetHubInfoList.Clear();
            int index = 1;
            foreach (CabinetHubInfo item in _tempCabinetHubInfoList)
            {
                CabinetHubInfoList.Add(new CabinetHubInfo()
                {
                    HubIndex = item.HubIndex,
                    OriginDataGroupIndex = index++,
                    DataGroupIndex = item.DataGroupIndex
                });
            }
        }

        /// <summary>
        /// The colour buttons are visible only while the mapping checkbox is checked.
        /// </summary>
        private void UpdateUI()
        {
            bool visible;
            radioButton_Blue.Visible = radioButton_White.Visible = visible = checkBox_DGMapping.Checked;
            radioButton_Green.Visible = radioButton_Red.Visible = visible;
        }

        /// <summary>
        /// Reads the exchange address of the current row; with no current row it returns 0xFF.
        /// </summary>
        private byte GetDateGroupValue()
        {
            byte tempValue = 0xFF;//默认点亮所有数据组
            if (dataGridView_Hub.CurrentRow != null)
            {
                tempValue = Convert.ToByte(dataGridView_Hub.CurrentRow.Cells[2].Value.ToString());
            }
            return tempValue;

        }

        /// <summary>
        /// Gives the high bits of the second command byte: 0x80 when mapping is on, 0xC0 when off.
        /// The colour bits are added to these bits.
        /// </summary>
        private byte GetMappingValue()
        {
            return (byte)(checkBox_DGMapping.Checked ? 0x80 : 0xC0);
        }

        /// <summary>
        /// Gives the low colour bits: R 0x01, G 0x02, B 0x04, W 0x07 (all three); any other tag
        /// gives 0.
        /// </summary>
        private byte GetColorValue()
        {
            byte tempValue = 0;
            switch (_colorTag)
            {
                case "R":
                    {
                        tempValue = 0x01;
                        break;
                    }
                case "G":
                    {
                        tempValue = 0x02;
                        break;
                    }
                case "B":
                    {
                        tempValue = 0x04;
                        break;
                    }
                case "W":
                    {
                        tempValue = 0x07;
                        break;
                    }
            }
            return tempValue;
        }

        /// <summary>
        /// Sends a broadcast write of the given bytes and blocks the calling thread, here the UI
        /// thread, until the completion callback fires or 1000 ms pass. It returns false when the
        /// proxy refuses the request or on timeout, and otherwise returns what the callback
        /// decided.
        /// </summary>
        private bool SendData(byte[] data)
        {
            bool isSuccess = false;
            AutoResetEvent autoresetEvent = new AutoResetEvent(false);
            // Start address and length of the write request, passed through unchanged with the
            // two-byte payload.
            ushort startAddress = 0x0100;
            ushort writedataLength = 0x00CC;
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,  //COM口名称
             0xFE, //源地址
                            SystemAddress.SENDER_BROADCAST_ADDRESS, //目标模块的地址
                            1,
                            SystemAddress.PORT_BROADCAST_ADDRESS,//端口地址 
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, //扫描板地址
                            startAddress,                    //起始地址
                            writedataLength,
                           0,  //子起始地址
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, //超时时间
              null,
              false,
              data,
              data.Length,
              null,
              new CompletePackageRequestEventHandler((object sender, CompletePackageRequestEventArgs obj) =>
              {
                  isSuccess = false;
                  // Any one of the three conditions counts as success: ack code zero, a successful
                  // comm result, or pack result ok.
                  if ((obj.Request.AckCode == 0x0) || (
                                  obj.Request.CommResult == Nova.IO.Port.CommResults.Success) ||
                                  obj.Request.PackResult == PackageResults.ok)
                  {
                      isSuccess = true;
                  }

                  // The callback may fire after a timeout has already disposed the event, so Set
                  // can throw ObjectDisposedException, which is swallowed here.
                  try
                  {
                      autoresetEvent.Set();
                  }
                  catch (ObjectDisposedException)
                  {
                  }
              }));

            // ServerProxy must be set before any handler sends; the event is disposed on each exit
            // path.
            if (!ServerProxy.SendRequestWriteData(request))
            {
                autoresetEvent.Dispose();
                return false;
            }

            //阻塞，防止过多的通信数据堆积在Server
            if (!autoresetEvent.WaitOne(1000))
            {
                autoresetEvent.Dispose();
                return false;
            }

            autoresetEvent.Dispose();
            return isSuccess;
        }
        #endregion

        #region [窗体设计器生成的代码]

        private IContainer components = null;
        private DataGridView dataGridView_Hub;
        private Nova.Control.CrystalButton crystalButton_Confirm;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private CheckBox checkBox_DGMapping;
        private RadioButton radioButton_Red;
        private RadioButton radioButton_Green;
        private RadioButton radioButton_Blue;
        private RadioButton radioButton_White;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.dataGridView_Hub = new DataGridView();
            this.crystalButton_Confirm = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.checkBox_DGMapping = new CheckBox();
            this.radioButton_Red = new RadioButton();
            this.radioButton_Green = new RadioButton();
            this.radioButton_Blue = new RadioButton();
            this.radioButton_White = new RadioButton();
            ((ISupportInitialize)(this.dataGridView_Hub)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Hub
            // 
            this.dataGridView_Hub.AllowUserToAddRows = false;
            this.dataGridView_Hub.AllowUserToDeleteRows = false;
            this.dataGridView_Hub.AllowUserToResizeColumns = false;
            this.dataGridView_Hub.AllowUserToResizeRows = false;
            this.dataGridView_Hub.ColumnHeadersHeight = 30;
            this.dataGridView_Hub.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_Hub.Name = "dataGridView_Hub";
            this.dataGridView_Hub.RowHeadersVisible = false;
            this.dataGridView_Hub.RowHeadersWidth = 10;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGridView_Hub.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Hub.RowTemplate.Height = 23;
            this.dataGridView_Hub.ScrollBars = ScrollBars.Vertical;
            this.dataGridView_Hub.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Hub.Size = new System.Drawing.Size(368, 394);
            this.dataGridView_Hub.TabIndex = 0;
            this.dataGridView_Hub.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView_Hub_CellEndEdit);
            this.dataGridView_Hub.SelectionChanged += new EventHandler(this.dataGridView_Hub_SelectionChanged);
            // 
            // crystalButton_Confirm
            // 
            this.crystalButton_Confirm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_Confirm.AutoEllipsis = true;
            this.crystalButton_Confirm.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Confirm.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Confirm.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Confirm.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Confirm.ButtonCornorRadius = 5;
            this.crystalButton_Confirm.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Confirm.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Confirm.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Confirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Confirm.IsButtonFoucs = false;
            this.crystalButton_Confirm.Location = new System.Drawing.Point(353, 412);
            this.crystalButton_Confirm.Name = "crystalButton_Confirm";
            this.crystalButton_Confirm.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Confirm.TabIndex = 9;
            this.crystalButton_Confirm.Text = "完成";
            this.crystalButton_Confirm.Transparency = 50;
            this.crystalButton_Confirm.UseVisualStyleBackColor = false;
            this.crystalButton_Confirm.Click += new EventHandler(this.crystalButton_Confirm_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 5;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.DialogResult = DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(445, 412);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Cancel.TabIndex = 10;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            // 
            // checkBox_DGMapping
            // 
            this.checkBox_DGMapping.AutoEllipsis = true;
            this.checkBox_DGMapping.Location = new System.Drawing.Point(393, 12);
            this.checkBox_DGMapping.Name = "checkBox_DGMapping";
            this.checkBox_DGMapping.Size = new System.Drawing.Size(132, 20);
            this.checkBox_DGMapping.TabIndex = 11;
            this.checkBox_DGMapping.Text = "数据组Mapping";
            this.checkBox_DGMapping.UseVisualStyleBackColor = true;
            this.checkBox_DGMapping.CheckedChanged += new EventHandler(this.checkBox_DGMapping_CheckedChanged);
            // 
            // radioButton_Red
            // 
            this.radioButton_Red.Checked = true;
            this.radioButton_Red.Location = new System.Drawing.Point(408, 40);
            this.radioButton_Red.Name = "radioButton_Red";
            this.radioButton_Red.Size = new System.Drawing.Size(104, 20);
            this.radioButton_Red.TabIndex = 16;
            this.radioButton_Red.TabStop = true;
            this.radioButton_Red.Tag = "R";
            this.radioButton_Red.Text = "红色";
            this.radioButton_Red.UseVisualStyleBackColor = true;
            this.radioButton_Red.Click += new EventHandler(this.Color_Click);
            // 
            // radioButton_Green
            // 
            this.radioButton_Green.Location = new System.Drawing.Point(408, 68);
            this.radioButton_Green.Name = "radioButton_Green";
            this.radioButton_Green.Size = new System.Drawing.Size(104, 20);
            this.radioButton_Green.TabIndex = 18;
            this.radioButton_Green.Tag = "G";
            this.radioButton_Green.Text = "绿色";
            this.radioButton_Green.UseVisualStyleBackColor = true;
            this.radioButton_Green.Click += new EventHandler(this.Color_Click);
            // 
            // radioButton_Blue
            // 
            this.radioButton_Blue.Location = new System.Drawing.Point(408, 96);
            this.radioButton_Blue.Name = "radioButton_Blue";
            this.radioButton_Blue.Size = new System.Drawing.Size(104, 20);
            this.radioButton_Blue.TabIndex = 19;
            this.radioButton_Blue.Tag = "B";
            this.radioButton_Blue.Text = "蓝色";
            this.radioButton_Blue.UseVisualStyleBackColor = true;
            this.radioButton_Blue.Click += new EventHandler(this.Color_Click);
            // 
            // radioButton_White
            // 
            this.radioButton_White.Location = new System.Drawing.Point(408, 124);
            this.radioButton_White.Name = "radioButton_White";
            this.radioButton_White.Size = new System.Drawing.Size(104, 20);
            this.radioButton_White.TabIndex = 20;
            this.radioButton_White.Tag = "W";
            this.radioButton_White.Text = "白色";
            this.radioButton_White.UseVisualStyleBackColor = true;
            this.radioButton_White.Click += new EventHandler(this.Color_Click);
            // 
            // Frm_CabinetHub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 454);
            this.Controls.Add(this.radioButton_White);
            this.Controls.Add(this.radioButton_Blue);
            this.Controls.Add(this.radioButton_Green);
            this.Controls.Add(this.radioButton_Red);
            this.Controls.Add(this.checkBox_DGMapping);
            this.Controls.Add(this.crystalButton_Confirm);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.dataGridView_Hub);
            this.MaximizeBox = false;
            this.Name = "Frm_CabinetHub";
            this.Text = "Hub条目";
            this.FormClosing += new FormClosingEventHandler(this.Frm_CabinetHub_FormClosing);
            this.Load += new EventHandler(this.Frm_CabinetHub_Load);
            ((ISupportInitialize)(this.dataGridView_Hub)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
