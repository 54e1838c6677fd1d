/*
 * Shows a borderless popup that lists the connected devices for each communication port and lets
 * the user send a takeover write to some of them. UpdateLanguage loads the language table into the
 * header names and message strings. UpdateConnectInfo then rebuilds the grid from the equipment
 * dictionary. For each port it queries the device through GetSenderFunctionList and
 * CommonReceiveCommand, and it may overlay a LinkLabel on the action cell; clicking that link
 * retries SendTakeOverCmd through CommonSendCommand. Both command helpers block the calling thread
 * on an AutoResetEvent until the ServerProxy callback fires or the wait times out. Hiding the form
 * clears the rows and disposes the links, and CreatePath supplies the rounded outline to both
 * SetFrmRegion and the Paint handler.
 */
using ImagequalityEngine.VideosCorrect;
using Nova.Control;
using Nova.Control.Button;
using Nova.Control.DoubleBufferControl;
using Nova.Control.Panel;
using Nova.GigabitController.ProgramInnerData;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Color;
using Nova.Resource.Image;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Threading;
namespace Nova.GigabitController
{
    /// <summary>
    /// 通信端口详细信息窗口
    /// </summary>
    public partial class FrmConnectInfo : Form, ILCTFunctionForm
    {

        /// <summary>多语言资源文件Hash表</summary>
        private static Hashtable _hsLangTable;

        /// <summary>
        /// Header texts kept in column order: index i is written to column i. The array reference
        /// is readonly but its elements are not, and UpdateDataGridViewLanguage overwrites every
        /// element except index 3, so the SN header always keeps its initial text.
        /// </summary>
        private readonly string[] _listHeadNames = new string[] { "Serial Port", "Type", "Count", "SN", "Action" };

        /// <summary>/// 接管字符串/// </summary>
        private string _takeoverstring = string.Empty;

        /// <summary>/// 当前设定的端口号/// </summary>
        private string _currentComort = string.Empty;

        /// <summary>
        /// Success message text; it stays empty until UpdateLanguage has run, so a message box
        /// shown before then has no text.
        /// </summary>
        private string _success = string.Empty;

        /// <summary>
        /// Failure message text; it is likewise empty until UpdateLanguage fills it.
        /// </summary>
        private string _failed = string.Empty;

        /// <summary>
        /// Used as the write address of the takeover command; CommonSendCommand splits it into a
        /// high word of 0 and a low word of 78.
        /// </summary>
        private const int _takeOverFlag = 78;

        /// <summary>
        /// 最大重发次数
        /// </summary>
        private int _maxSendTime = 5;

        /// <summary>
        /// 设置超时时间的倍数
        /// </summary>
        private int _timeoutMultiple = 6;

        /// <summary>/// 与服务器相关的代理对象/// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmConnectInfo()
        {
            // The styles are set before the designer builds the controls, and the grid columns are
            // built last because dataGridView_ConnectInfo does not exist until InitializeComponent
            // has run.
            SetStyles();
            InitializeComponent();
            InitializationDataGridView();
        }

        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        public void InitializationDataGridView()
        {
            //表头
            dataGridView_ConnectInfo.Columns.Clear();
            // The columns below are added in a fixed order, because UpdateConnectInfo and the
            // click handler address cells by the indexes 0 to 4, not by column name.
            dataGridView_ConnectInfo.ColumnHeadersDefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleCenter;
            //第一列
            DataGridViewTextBoxColumn iColumn = new DataGridViewTextBoxColumn();
            // Rows are added and filled by hand and AutoGenerateColumns is turned off, so
            // DataPropertyName is not used to fill any cell here.
            iColumn.DataPropertyName = "Port";
            iColumn.Name = "Port";
            iColumn.HeaderText = _listHeadNames[0];
            dataGridView_ConnectInfo.Columns.Add(iColumn);

            //第二列
            iColumn = new DataGridViewTextBoxColumn();
            iColumn.DataPropertyName = "EquipType";
            iColumn.Name = "EquipType";
            iColumn.HeaderText = _listHeadNames[1];
            dataGridView_ConnectInfo.Columns.Add(iColumn);

            //第三列
            iColumn = new DataGridViewTextBoxColumn();
            iColumn.DataPropertyName = "ConnectCount";
            iColumn.Name = "ConnectCount";
            iColumn.HeaderText = _listHeadNames[2];
            dataGridView_ConnectInfo.Columns.Add(iColumn);

            //第四列  SN
            iColumn = new DataGridViewTextBoxColumn();
            iColumn.DataPropertyName = "SN";
            iColumn.Name = "SN";
            iColumn.HeaderText = _listHeadNames[3];
            dataGridView_ConnectInfo.Columns.Add(iColumn);

            //第五列 操作
            iColumn = new DataGridViewTextBoxColumn();
            iColumn.DataPropertyName = "DeviceOperate";
            iColumn.Name = "DeviceOperate";
            iColumn.HeaderText = _listHeadNames[4];
            dataGridView_ConnectInfo.Columns.Add(iColumn);

            //DataGridView相关设置
            dataGridView_ConnectInfo.ReadOnly = true;//表格只读
            // The grid takes the form's font, replacing the fonts set in the designer styles.
            dataGridView_ConnectInfo.ColumnHeadersDefaultCellStyle.Font = Font;
            dataGridView_ConnectInfo.DefaultCellStyle.Font = Font;
            //禁止调整标题高度
            dataGridView_ConnectInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView_ConnectInfo.AutoGenerateColumns = false;
            // Stops the blank new-row line from appearing, so RowCount equals the number of rows
            // UpdateConnectInfo adds.
            dataGridView_ConnectInfo.AllowUserToAddRows = false;
            dataGridView_ConnectInfo.AllowUserToResizeRows = false;
            dataGridView_ConnectInfo.AllowUserToResizeColumns = false;
            //设置列的边框
            dataGridView_ConnectInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            //自适应列头的高度
            dataGridView_ConnectInfo.AutoResizeColumnHeadersHeight();
        }

        /// <summary>
        /// The order is required here: the table must be read into _hsLangTable before
        /// UpdateDataGridViewLanguage looks up strings in it, and the header loop must run after
        /// that translation. The method returns true whatever happens.
        /// </summary>
        public bool UpdateLanguage(string langFileName,string proxyLangName)
        {
            //更新窗体的语言
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            //需要返回和更新的语言
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", out _hsLangTable);
            //更新DataGridView的表头和其余读取的语言
            UpdateDataGridViewLanguage(_hsLangTable);
            // Bounded by both lengths, so a grid with fewer columns than names gets no
            // out-of-range access.
            for (int i = 0; i < _listHeadNames.Length && i < dataGridView_ConnectInfo.Columns.Count; i++)
            {
                dataGridView_ConnectInfo.Columns[i].HeaderText = _listHeadNames[i];
            }
            return true;
        }
        public bool UpdateFont(System.Drawing.Font font)
        {
            return true;
        }

        /// <summary>
        /// 更新DataGridView中表头和其余读取的语言
        /// </summary>
        /// <param name="_hsTable">多语言资源文件Hash表</param>
        private void UpdateDataGridViewLanguage(Hashtable _hsTable)
        {
            //通信口
            _listHeadNames[0] = CustomTransform.GetLanguageStringDefault("DevicePort", _hsTable, "通信口");
            //设备
            _listHeadNames[1] = CustomTransform.GetLanguageStringDefault("DeviceType", _hsTable, "设备");
            //个数
            _listHeadNames[2] = CustomTransform.GetLanguageStringDefault("DeviceCount", _hsTable, "设备个数");

            // Index 3 is skipped, so the SN column header is never translated.
            _listHeadNames[4] = CustomTransform.GetLanguageStringDefault("DeviceOperate", _hsTable, "操作");

            // ClearConnectInfo finds the takeover links by comparing their text with this value,
            // so it must still match the text the links were created with.
            _takeoverstring = CustomTransform.GetLanguageStringDefault("TakeOver", _hsTable, "接管");

            _success = CustomTransform.GetLanguageStringDefault("SendSuccess", _hsTable, "操作成功");

            _failed = CustomTransform.GetLanguageStringDefault("SendFailed", _hsTable, "操作失败");
        }

        /// <summary>
        /// 转换发送卡类型语言
        /// </summary>
        private string GetDeviceTypeLanguage(NSCardType deviceType)
        {
            // Converts a card type to a display name. Several enum values share one name, and any
            // type without a case falls through to the enum's own name.
            string strResult = string.Empty;
            switch (deviceType)
            {
                case NSCardType.NS_CARD_TYPE_SARK:
                    {
                        strResult = "MCTRL500";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VCM300:
                    {
                        strResult = "MCTRL300";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_KU:
                    {
                        strResult = "MCTRL700";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_THOR:
                    {
                        strResult = "MCTRL600/660";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_J6:
                    {
                        strResult = "J6";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_THOR_PRO:
                    {
                        strResult = "MCTRL660 PRO";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_N5:
                    {
                        strResult = "E510";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_THOR_ROE:
                    {
                        strResult = "MCTRL660 ROE";
                        break;
                    }
                // These three card types all show the same name.
                case NSCardType.NS_CARD_TYPE_V7_D:
                case NSCardType.NS_CARD_TYPE_V7_D_B:
                case NSCardType.NS_CARD_TYPE_V7_S_B:
                    {
                        strResult = "E8000";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VPLUS_PRIME_B:
                    {
                        strResult = "4K-Prime";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VPLUS:
                    {
                        strResult = "NovaPro UHD";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VPLUS_JR:
                    {
                        strResult = "NovaPro UHD Jr";
                        break;
                    }
                // These two card types share one name.
                case NSCardType.NS_CARD_TYPE_H2:
                case NSCardType.NS_CARD_TYPE_H1:
                    {
                        strResult = "H series";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VX4S_N:
                    {
                        strResult = "VX4S-N";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_K4S_N:
                    {
                        strResult = "K4S-N";
                        break;
                    }

                case NSCardType.NS_CARD_TYPE_DP:
                    {
                        strResult = "DP 4K 1-3";
                        break;
                    }

                case NSCardType.NS_CARD_TYPE_MP8JF:
                    {
                        strResult = "MP8-JF";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_DS_D40T04_N:
                    {
                        strResult = "DS-D40T04-N";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_DS_D43T04_N:
                    {
                        strResult = "DS-D43T04-N";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_DS_D40T01:
                    {
                        strResult = "DS-D40T01";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_DS_D43T01:
                    {
                        strResult = "DS-D43T01";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_DS_D40T02_N:
                    {
                        strResult = "DS-D40T02-N";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_DS_D43T02_N:
                    {
                        strResult = "DS-D43T02-N";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_DS_D43V32:
                    {
                        strResult = "DS-D43V32";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_GT4000:
                    {
                        strResult = "GT4000";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_MTRL2000:
                    {
                        strResult = "MCTRL2000";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VC6_PRO:
                    {
                        strResult = "VC6 Pro";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VC10_PRO:
                    {
                        strResult = "VC10 Pro";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VX400_PRO:
                    {
                        strResult = "VX400 Pro";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VX600_PRO:
                    {
                        strResult = "VX600 Pro";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VX1000_PRO:
                    {
                        strResult = "VX1000 Pro";
                        break;
                    }
                case NSCardType.NS_CARD_TYPE_VX2000_PRO:
                    {
                        strResult = "VX2000 Pro";
                        break;
                    }
                default:
                    {
                        // Any type without a case shows its enum identifier, so a new card type
                        // still gets a label.
                        strResult = deviceType.ToString();
                        break;
                    }
            }
            return strResult;
        }

        /// <summary>
        /// 更新连接信息
        /// </summary>
        /// <param name="equipmentTable">设备连接表</param>
        public void UpdateConnectInfo(Dictionary<string, EquipmentInfo> equipmentTable)
        {
            //清空先前的连接信息
            ClearConnectInfo();
            // The old rows and links are already cleared at this point, so a null table leaves the
            // grid empty, and the panel keeps its previous total text.
            if (equipmentTable == null)
            {
                return;
            }
            int currentRowIndex = 0;
            // The keys are copied to an array so each one can be tied to a row position i.
            string[] equipTypeArr = new string[equipmentTable.Keys.Count];
            equipmentTable.Keys.CopyTo(equipTypeArr, 0);
            //设备类型总个数
            string totalCount = "";
            // Falls back to the built-in Chinese label when the language table has no entry for
            // this key.
            if (!CustomTransform.GetLanguageString("DeviceTotalCount", _hsLangTable, out totalCount))
            {
                totalCount = "设备类型总个数:";
            }
            for (int i = 0; i < equipTypeArr.Length; i++)
            {
                // A row is added for every key, including keys whose count is 0. Such rows stay
                // blank, and the row index therefore always equals i.
                dataGridView_ConnectInfo.Rows.Add(1);
                currentRowIndex = dataGridView_ConnectInfo.RowCount - 1;
                // Setting CurrentCell scrolls the new row into view. This lets
                // GetCellDisplayRectangle below get a real rectangle instead of an empty one for a
                // row that is off screen.
                dataGridView_ConnectInfo.CurrentCell = dataGridView_ConnectInfo.Rows[currentRowIndex].Cells[0];
                // ContainsKey is always true because the keys came from this dictionary, so only
                // the count test decides whether the row is filled.
                if (equipmentTable.ContainsKey(equipTypeArr[i]) && equipmentTable[equipTypeArr[i]].EquipTypeCount > 0)
                {
                    //通信端口
                    dataGridView_ConnectInfo[0, currentRowIndex].Value = equipTypeArr[i];
                    //设备数量
                    dataGridView_ConnectInfo[2, currentRowIndex].Value =
                        equipmentTable[equipTypeArr[i]].EquipTypeCount;
                    //设备类型
                    if (string.IsNullOrEmpty(equipmentTable[equipTypeArr[i]].SenderName))
                    {
                        // When no sender name was supplied, the name is derived from the module
                        // ID: the ID is converted to a card type, then mapped to a display string.
                        dataGridView_ConnectInfo[1, currentRowIndex].Value =
                            GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType((int)equipmentTable[equipTypeArr[i]].ModuleID));
                    }
                    else
                    {
                        dataGridView_ConnectInfo[1, currentRowIndex].Value =
                            equipmentTable[equipTypeArr[i]].SenderName;
                    }
                    //设备SN
                    //设备Sn号
                    if (equipmentTable[equipTypeArr[i]].EquipmentInfoList.Count > 1)
                    {
                        // With three entries whose SNs are A, B and C, the builder holds "A,B,C,",
                        // and the Remove call drops the trailing comma to give "A,B,C".
                        StringBuilder snString = new StringBuilder();
                        equipmentTable[equipTypeArr[i]].EquipmentInfoList.ForEach(x =>
                        {
                            snString.Append(x.FirstSenderSN);
                            snString.Append(",");
                        });
                        dataGridView_ConnectInfo[3, currentRowIndex].Value = snString.Remove(snString.Length - 1, 1);
                    }
                    else
                    {
                        // With zero or one sub-entry, the entry's own FirstSenderSN is shown.
                        dataGridView_ConnectInfo[3, currentRowIndex].Value = equipmentTable[equipTypeArr[i]].FirstSenderSN;
                    }
                    //添加接管按钮,不支持接管的设备在最后一列显示为"−"
                    if (GetSenderFunctionList(equipTypeArr[i])
                        && IsNetPort(equipTypeArr[i])
                        )
                    {
                        // The function query runs first and sends a device read for every port,
                        // including COM and USB ports. IsNetPort is only checked after that query
                        // returns true.
                        SystemLogCtrl.Info("是否支持设备独占：是");
                        LinkLabel linkLabel_operate = new LinkLabel();
                        //为linklabel设置超链接并为其添加超链接事件
                        linkLabel_operate.Text = _takeoverstring;
                        // The link is added as a child control of the grid, so its Location is
                        // relative to the grid and it floats over the action cell instead of
                        // living in the cell.
                        dataGridView_ConnectInfo.Controls.Add(linkLabel_operate);
                        //获取单元格的矩形区域
                        Rectangle cellRect = dataGridView_ConnectInfo.GetCellDisplayRectangle(4, i, true);
                        //设置其位置与单元格相当
                        linkLabel_operate.Size = new System.Drawing.Size(cellRect.Width, cellRect.Height);
                        // The 3-pixel downward offset lowers the link within the cell; the
                        // background colour matches the grid's cell colour.
                        linkLabel_operate.Location = new System.Drawing.Point(cellRect.Left, cellRect.Top + 3);
                        linkLabel_operate.BackColor = Color.FromArgb(230, 240, 255);
                        // The row index is stored as text and parsed back in
                        // linkLabel_operate_LinkClicked to find the port in column 0.
                        linkLabel_operate.Links[0].LinkData = i.ToString();
                        linkLabel_operate.LinkClicked += linkLabel_operate_LinkClicked;
                        linkLabel_operate.TextAlign = ContentAlignment.MiddleCenter;
                        linkLabel_operate.AutoEllipsis = true;
                        linkLabel_operate.AutoSize = false;
                    }
                    else
                    {
                        SystemLogCtrl.Info("是否支持设备独占：否;" +
                           $"【RowCount】{dataGridView_ConnectInfo.RowCount.ToString()}" +
                           $"【currentRowIndex】{currentRowIndex.ToString()}" +
                           $"【ColumnCount】{dataGridView_ConnectInfo.ColumnCount.ToString()}");
                        // The row was just added, so this check passes and the action cell gets
                        // the placeholder.
                        if (dataGridView_ConnectInfo.RowCount > 0 && 
                            dataGridView_ConnectInfo.RowCount > currentRowIndex)
                        {
                            // A dash marks a port where no takeover link was added.
                            dataGridView_ConnectInfo[4, currentRowIndex].Value = "-";
                        } 
                    }
                }
            }
            // The total counts every row, blank ones included. For example, three ports, one of
            // them with a count of 0, give the label followed by 3.
            totalCount = totalCount + dataGridView_ConnectInfo.RowCount.ToString();
            seperatePanel_ConnectInfo.Text = totalCount;
            // The form's font is applied again after filling so the rows match the rest of the
            // form.
            dataGridView_ConnectInfo.Font = this.Font;
        }

        /// <summary>
        /// 点击接管后执行的操作
        /// </summary>
        /// <param name="sender">发送的对象</param>
        /// <param name="e">超链接的事件信息</param>
        private void linkLabel_operate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reads back the row index that UpdateConnectInfo stored in the link's LinkData.
            int rowIndex = int.Parse(e.Link.LinkData.ToString());
            // The port name comes from column 0 of the clicked row.
            _currentComort = dataGridView_ConnectInfo.Rows[rowIndex].Cells[0].Value.ToString();
            int count = 0;
            // Up to five attempts are made. For example, if three attempts fail and the fourth
            // succeeds, only the success box appears; after a fifth failure the failure box is
            // shown once and the loop ends.
            while (count < _maxSendTime)
            {
                if (SendTakeOverCmd(_currentComort, true))
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _success, "", MessageBoxButtons.OK,
                    MessageBoxIconType.Information);
                    return;
                }
                count++;
                if (count == _maxSendTime)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _failed, "", MessageBoxButtons.OK,
                         MessageBoxIconType.Error);
                }
            }
        }

        /// <summary>
        /// 确定设备是否支持接管
        /// </summary>
        private bool GetSenderFunctionList(string commPort)
        {
            // Reads from sender 0, port 0, scan board 0, expecting a reply of
            // SenderFunctionOccupancy bytes. A null result from a timeout or a failed send makes
            // this return false.
            byte[] data = CommonReceiveCommand(ServerProxy, commPort,
                                                        DeviceTypes.INV,
                                                        new ScanBoardPosition
                                                        {
                                                            SenderIndex = 0,
                                                            PortIndex = 0,
                                                            ScanBdIndex = 0
                                                        },
                                                        (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.SenderFunctionAddr,
                                                        "GetSenderFunctionList",
                                                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.SenderFunctionOccupancy);
            // data不为空，且第4字节的第7位为1时表示支持接管（0：不支持；1：支持）
            if (data != null && data.Length != 0 && (data[4] & 0x80) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 发送命令查询
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="deviceTypes">发送的设备类型</param>
        /// <param name="scanBoardPosition">扫描板坐标</param>
        /// <param name="addr">地址</param>
        private byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy,
            string commPort, DeviceTypes deviceTypes, ScanBoardPosition scanBoardPosition, int addr, string strTag, int replayDataLen)
        {
            // The event turns the proxy's callback into a blocking call: the calling thread, which
            // is the UI thread when this runs from UpdateConnectInfo, waits here until the
            // callback or the timeout.
            AutoResetEvent locker = new AutoResetEvent(false);
            // The 32-bit address is split into two 16-bit words; for example 0x00012345 gives
            // addrH 0x0001 and addrL 0x2345.
            ushort addrH = (ushort)(addr >> 16);
            ushort addrL = (ushort)(addr & 0xFFFF);
            byte[] data = null;
            PackageRequestReadData packageInfo = new PackageRequestReadData(
                commPort, 0xFE, (byte)scanBoardPosition.SenderIndex,
                (byte)deviceTypes, (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex, addrH, addrL,
                (byte)0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen, null,
                new CompletePackageRequestEventHandler((object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    //已回读数据
                    data = (readResult.Request as PackageRequestReadData).Data;
                    // Releases the wait once the reply has been copied into data.
                    locker.Set();
                }));
            // If the request could not be queued, no callback will come, so the event is set at
            // once and the method returns null without waiting.
            if (!serverProxy.SendRequestReadData(packageInfo))
            {
                //发送失败
                locker.Set();
            }
            // The wait is six times the per-request timeout given to the package. If it expires
            // with no callback, data is still null.
            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * _timeoutMultiple, false);
            // The result is null when the send failed or the wait timed out; otherwise it holds
            // the bytes the callback copied.
            return data;
        }

        /// <summary>
        /// 发送接管命令
        /// </summary>
        /// <param name="commPort">发送的通信口</param>
        /// <param name="flag">接管或者释放</param>
        private bool SendTakeOverCmd(string commPort, bool flag)
        {
            // flag picks one of two one-byte payloads. This form only ever passes true, from the
            // link click handler.
            byte[] data = flag ? new byte[] { 0xA8 } : new byte[] { 0x8A };
            return CommonSendCommand(ServerProxy,
                                        commPort,
                                        DeviceTypes.INV,
                                        new ScanBoardPosition
                                        {
                                            SenderIndex = 0,
                                            PortIndex = 0,
                                            ScanBdIndex = 0
                                        },
                                        _takeOverFlag,
                                        "SendTakeOverFlag",
                                        data);
        }

        /// <summary>
        /// 通用发送命令
        /// </summary>
        /// <param name="commPort">通信端口</param>
        /// <param name="deviceTypes">设备类型</param>
        /// <param name="scanBoardPosition">扫描板坐标</param>
        /// <param name="addr">地址</param>
        /// <param name="data">发送的信息</param>
        private bool CommonSendCommand(ILCTServerBaseProxy serverProxy,
            string commPort, DeviceTypes deviceTypes,
            ScanBoardPosition scanBoardPosition, int addr, string strTag, byte[] data)
        {
            // bRes stays false unless the completion callback reports success, so a timeout also
            // counts as failure.
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // The address is split as in CommonReceiveCommand; for _takeOverFlag, 78 gives addrH 0
            // and addrL 78.
            ushort addrH = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort addrL = (ushort)(addr & 0xFFFF);
            // The null check on data lets a write carry no payload, in which case the length is 0.
            PackageRequestWriteData packageInfo = new PackageRequestWriteData(
          commPort, 0xFE, (byte)scanBoardPosition.SenderIndex,
          (byte)deviceTypes, (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex,
          addrH, addrL, (byte)0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data,
          data == null ? 0 : data.Length, null,
          new CompletePackageRequestEventHandler((object sender, CompletePackageRequestEventArgs readResult) =>
          {
              //判断写是否成功
              bRes = IsCompleteOK(readResult.Request);
              // Releases the waiting thread after the result check has been stored in bRes.
              locker.Set();
          }));
            // A refused request never gets a callback, so the failure is recorded and the wait is
            // released at once.
            if (!serverProxy.SendRequestWriteData(packageInfo))
            {
                //发送失败
                bRes = false;
                locker.Set();

            }
            // Waits up to six times the per-request timeout for the callback.
            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * _timeoutMultiple, false);
            // Returns true only when the callback reported success within the wait.
            return bRes;
        }

        /// <summary>
        /// A write counts as successful only when the package result, the communication result and
        /// an acknowledgement code of zero all agree.
        /// </summary>
        private bool IsCompleteOK(PackageBase pack)
        {
            return (pack.PackResult == PackageResults.MENCODER_PACKET_OK &&
                pack.CommResult == IO.Port.CommResults.CommOK && pack.AckCode == 0x00);
        }

        /// <summary>
        /// 是否为网口
        /// </summary>
        private bool IsNetPort(string port)
        {
            // The test is an ordinal, case-sensitive substring match: "COM3" or "USB1" count as
            // non-network, while any name without those upper-case parts, such as "com3", counts
            // as a network port.
            string strCOM = "COM";
            string strUSB = "USB";
            if (port.Contains(strCOM) || port.Contains(strUSB))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 清空已有的连接信息
        /// </summary>
        public void ClearConnectInfo()
        {
            // Clearing the rows does not remove the LinkLabels, because they are child controls of
            // the grid rather than cell values; the loop below removes them.
            dataGridView_ConnectInfo.Rows.Clear();
            // Walking backwards keeps the indexes of the controls not yet visited valid while
            // items are removed.
            for (int i = dataGridView_ConnectInfo.Controls.Count - 1; i > 0; i--)
            {
                // Takeover links are found by their text, so grid child controls with any other
                // text are left in place.
                if (dataGridView_ConnectInfo.Controls[i].Text == _takeoverstring)
                {
                    System.Windows.Forms.Control link = dataGridView_ConnectInfo.Controls[i];
                    dataGridView_ConnectInfo.Controls.Remove(link);
                    // Each removed link is disposed, because removing it from Controls alone would
                    // leave its handle alive.
                    link.Dispose();
                }
            }
        }

        #region 重写方法

        /// <summary>
        /// ControlStyles是个枚举体用于表示控件的style属性,通过下面设置可以避免重绘,避免闪烁
        /// </summary>
        private void SetStyles()
        {
            // These styles work together with the WM_ERASEBKGND override and the DoubleBuffered
            // property to keep the popup from flickering.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the new style bits to a window handle that already exists.
            UpdateStyles();
        }

        /// <summary>
        /// 按界面形状的路径设置窗体区域
        /// </summary>
        public void SetFrmRegion()
        {
            // The region is built from the current Width and Height, so this must be called again
            // after the form is resized or the clip will not match.
            GraphicsPath _path = CreatePath();
            Region = new Region(_path);
        }

        private GraphicsPath CreatePath()
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            Rectangle _rectangle = new Rectangle();
            _rectangle.X = 0;
            _rectangle.Y = 0;
            _rectangle.Width = this.Width;
            _rectangle.Height = this.Height;
            // The arcs are drawn inside 10 by 10 boxes, so each corner has a radius of 5.
            int cornerRadius = 10;
            // Because this is zero, the right and bottom offsets reduce to Right minus 10 and
            // Bottom minus 10.
            int _cornerRadius = 0;
            // The corners run clockwise from the top left. For a 531 by 172 form the other boxes
            // start at (521, 0), (521, 162) and (0, 162), and AddArc joins each arc to the
            // previous one with a straight edge.
            graphicsPath.AddArc(_rectangle.X, _rectangle.Y, cornerRadius, cornerRadius, 180, 90);
            graphicsPath.AddArc(_rectangle.Right - cornerRadius - _cornerRadius, _rectangle.Y, cornerRadius, cornerRadius, 270, 90);
            graphicsPath.AddArc(_rectangle.Right - cornerRadius - _cornerRadius, _rectangle.Bottom - cornerRadius - _cornerRadius, cornerRadius, cornerRadius, 0, 90);
            graphicsPath.AddArc(_rectangle.X, _rectangle.Bottom - cornerRadius - _cornerRadius, cornerRadius, cornerRadius, 90, 90);
            // Closing the figure adds the last edge, from the bottom-left arc back to the start,
            // so the shape can serve as a Region.
            graphicsPath.CloseFigure();
            return graphicsPath;
        }

        #endregion

        #region 事件

        private void label_Close_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void label_Close_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The form acts as a popup: once it loses activation it hides itself and drops its rows
        /// and links.
        /// </summary>
        private void FrmConnectInfo_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
            ClearConnectInfo();
        }

        /// <summary>
        /// A 4-pixel border is drawn along the same path used for the region; half of the pen width
        /// falls outside the clipped area.
        /// </summary>
        private void FrmConnectInfo_Paint(object sender, PaintEventArgs e)
        {
            // The path and pen are created on every paint and disposed by the using blocks.
            using (GraphicsPath _path = CreatePath())
            using (Pen pen = new Pen(Color.FromArgb(150, 199, 250), 4))
            {
                e.Graphics.DrawPath(pen, _path);
            }
        }

        /// <summary>
        /// The close button does the same as losing focus: it hides the form and clears the grid
        /// and links.
        /// </summary>
        private void crystalButton_Close_Click(object sender, EventArgs e)
        {
            this.Hide();
            ClearConnectInfo();
        }
        /// <summary>
        /// 不擦除窗口背景
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages.
            const int WM_ERASEBKGND = 0x0014;
            // Returning without calling the base handler leaves the background unerased; the
            // double-buffered paint covers the whole client area instead.
            switch (m.Msg)
            {
                case WM_ERASEBKGND: return;
            }
            // Every other message goes to the default form handling.
            base.WndProc(ref m);
        }
        #endregion
    }
}
