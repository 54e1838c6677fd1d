/*
 * Shows a one-row strip of eleven monitoring categories as icon columns, with a second row of
 * status icons reading Alarm, OK or Unknown. UpdateCurErrInfo is where data enters: it keeps the
 * fault, alarm and redundant-state dictionaries plus the type and valid-flag objects, and when
 * valid info is present it sums per-category counts over the entries of both dictionaries. It then
 * sets each status cell from the matching valid flag and total. The click and hover handlers read
 * those stored totals: clicking a status cell with a valid, non-zero total opens the
 * single-category preview form near the cursor, and hovering sets hint text in a lazily created
 * tooltip. UpdateLanguge replaces the shared StaticValue text arrays that the headers and hover
 * hints read. Column positions, DisplayIndexType values and the order of those text arrays must
 * agree, because category lookups index columns and arrays with (int)DisplayIndexType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.Properties;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ErrInfo : UserControl, IDisposable
    {
        /// <summary>
        /// 鼠标坐标
        /// </summary>
        private struct POINT
        {
            /// <summary>
            /// 横坐标
            /// </summary>
            public int X;
            /// <summary>
            /// 纵坐标
            /// </summary>
            public int Y;
        }

        #region Win32API

        /// <summary>
        /// 获取当前鼠标位置
        /// </summary>
        /// <param name="lpPoint">鼠标坐标信息</param>
        /// <returns>true: 获取成功; false:获取失败</returns>
        [DllImport("User32.dll")]
        private static extern bool GetCursorPos(ref POINT lpPoint);

        #endregion

        /// <summary>
        /// 单项故障或者报警具体信息预览界面
        /// </summary>
        public Frm_PreviewOneErrInfo OneErrInfoFrm
        {
            // Returns the preview form built in the constructor; Dispose sets the field to null,
            // so this returns null afterwards.
            get
            {
                return _previewFrm;
            }
        }
        /// <summary>
        /// 具体信息预览界面的字体(第一列:项目显示名称;第二列:异常个数显示列)
        /// </summary>
        public Font ErrorTypeFont
        {
            get
            {
                // Falls back to this control's Font when the preview form is gone, which is the
                // state after Dispose has nulled it.
                if (_previewFrm != null)
                {
                    return _previewFrm.ErrorTypeFont;
                }
                return Font;
            }
            set
            {
                // With no preview form the value is dropped; nothing keeps it for a form created
                // later.
                if (_previewFrm != null)
                {
                    _previewFrm.ErrorTypeFont = value;
                }
            }
        }

        /// <summary>
        /// 具体信息预览界面的字体(边框,设备描述,异常描述)
        /// </summary>
        public Font ErrorContentFont
        {
            get
            {
                // Same fallback as ErrorTypeFont: the control's own Font when there is no preview
                // form.
                if (_previewFrm != null)
                {
                    return _previewFrm.ErrorContentFont;
                }
                return Font;
            }
            set
            {
                // Dropped when the preview form is null, as with ErrorTypeFont.
                if (_previewFrm != null)
                {
                     _previewFrm.ErrorContentFont = value;
                }
            }
        }

        /// <summary>
        /// 详情行的自定义字体
        /// </summary>
        public Font CustomToolTipFont
        {
            get
            {
                // Once the tooltip exists its live font is returned; before the first hover or
                // show, the pending value in _customToolTipFont is returned instead.
                if (_customToolTip != null)
                {
                    return _customToolTip.TipContentFont;
                }
                return _customToolTipFont;
            }
            set
            {
                // Stored even when a tooltip already exists, because CellMouseEnter and
                // UC_ErrInfo_VisibleChanged build the tooltip lazily from this field, and a value
                // set earlier would otherwise be lost.
                _customToolTipFont = value;
                if (_customToolTip != null)
                {
                    _customToolTip.TipContentFont = value;
                }
            }
        }
        
        #region 私有变量

        /// <summary>
        /// 单项故障或者报警具体信息预览
        /// </summary>
        private Frm_PreviewOneErrInfo _previewFrm = null;
        /// <summary>
        /// 当前故障异常信息
        /// </summary>
        private SerializableDictionary<string, MonitorErrData> _faultMonitorInfoDic = new SerializableDictionary<string, MonitorErrData>();
        /// <summary>
        /// 当前报警异常信息
        /// </summary>
        private SerializableDictionary<string, MonitorErrData> _alarmMonitorInfoDic = new SerializableDictionary<string, MonitorErrData>();
        /// <summary>
        /// 当前监控信息有效信息
        /// </summary>
        private MonitorIsValidInfo _monitorValidInfo = null;

        /// <summary>
        /// 当前单种故障信息
        /// </summary>
        private Dictionary<string, uint> _oneDisplayFaultInfoDic = new Dictionary<string, uint>();
        /// <summary>
        /// 当前单种报警信息
        /// </summary>
        private Dictionary<string, uint> _oneDisplayAlarmInfoDic = new Dictionary<string, uint>();

        /// <summary>
        /// 属性列最小宽度
        /// </summary>
        private readonly int DefaultMinWidth = 40;
        /// <summary>
        /// 列数
        /// </summary>
        private readonly int ColsCount = 11;
        /// <summary>
        /// 预览界面偏移量
        /// </summary>
        private readonly int PrevirewFrmOffset = 10;
        /// <summary>
        /// 点击每一个的详情内容
        /// </summary>
        private bool _clickErrInfo = false;

        #region 内部变量表}

        /// <summary>
        /// 箱体发送卡DVI异常总次数
        /// </summary>
        private uint _senderDVIExceptionCnt = 0;
        /// <summary>
        /// SB状态总次数
        /// <para>SB状态总次数 = 硬件复位总次数 + 箱体电源告警总次数 + SB故障总次数 + SB状态异常总次数</para>
        /// </summary>
        private uint _sbStatusTotalCount = 0;
        /// <summary>
        /// MC异常总次数
        /// </summary>
        private uint _mcStatusTotalCount = 0;
        /// <summary>
        /// 温度告警总次数
        /// <para>温度告警总次数 = 传感器异常总次数 + 超过阈值总次数</para>
        /// </summary>
        private uint _tempAlarmTotalCount = 0;
        /// <summary>
        /// 湿度告警次数
        /// </summary>
        private uint _humidityAlarmTotalCount = 0;
        /// <summary>
        /// 烟雾告警次数
        /// </summary>
        private uint _smokeAlarmTotalCount = 0;
        /// <summary>
        /// 风扇故障总次数
        /// </summary>
        private uint _fanAlarmTotalCount = 0;
        /// <summary>
        /// 电源告警总次数
        /// </summary>
        private uint _powerAlarmTotalCount = 0;
        /// <summary>
        /// 市电线路告警总次数
        /// <para>市点线路告警总次数 = 后备电池故障总次数 + 后备电池电量不足总次数 + AC异常总次数</para>
        /// </summary>
        private uint _rowLineAlarmTatalCount = 0;
        /// <summary>
        /// 状态告警 ,既紧急停机(未定义)也包括以前的状态告警 = 以前的状态告警总次数 + 紧急停机(现不在把"箱门状态"加进去)
        /// </summary>
        private uint _generalStatusAlarmTatalCount = 0;
        /// <summary>
        /// 智能模组状态总计数
        /// </summary>
        private uint _smartModuleStateTotalCount = 0;

        #endregion
        /// <summary>
        /// 当前监控类型
        /// </summary>
        private MonitorAllTypeInfo _curMonitorTypeInfo = null;
        /// <summary>
        /// 详情自定义控件
        /// </summary>
        private CustomToolTip _customToolTip = null;

        /// <summary>
        /// 详情自定义控件字体
        /// </summary>
        private Font _customToolTipFont = null;

        /// <summary>
        /// 故障互为备份状态信息
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<int, RedundantStateInfo>> _redundantStateInfoErrList = new SerializableDictionary<string, SerializableDictionary<int, RedundantStateInfo>>();

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ErrInfo()
        {
            // Builds the designer grid first, since every later step adds columns and rows to
            // dbDataGridView_ErrInfo.
            InitializeComponent();
            // Holds an empty MonitorAllTypeInfo until UpdateCurErrInfo replaces it with the
            // caller's object.
            _curMonitorTypeInfo = new MonitorAllTypeInfo();
            // The preview form is created once here and reused for every click; CellClick and the
            // hide handlers show and hide it rather than recreating it.
            _previewFrm = new Frm_PreviewOneErrInfo();
            // Deactivate and the form's click event both hide the preview; Dispose removes these
            // same two handlers before closing the form.
            _previewFrm.Deactivate += new EventHandler(Frm_PreviewOneErrInfo_Deactivate);
            _previewFrm.ClickFaultOrAlarmInfoEvent += new ClickOneTypeFaultOrAlarmInfoEventHandler(Frm_PreviewOneErrInfo_ClickErrInfoEvent);

            // Columns are added in DisplayIndexType order, so each column's collection index
            // serves as its enum value; UpdateCurErrInfo, UpdateLanguge and the cell handlers rely
            // on this when they use Columns[(int)DisplayIndexType.X] or the [column, row] indexer.
            // Adding or reordering a column means changing the enum, the SetValues list below and
            // the StaticValue text arrays together.
            DataGridViewImageColumn dataGridViewImgCol_SenderDVI = new DataGridViewImageColumn();
            dataGridViewImgCol_SenderDVI.DataPropertyName = "SenderDVI";
            dataGridViewImgCol_SenderDVI.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.SenderDvi];
            dataGridViewImgCol_SenderDVI.Name = "SenderDVI";
            dataGridViewImgCol_SenderDVI.ReadOnly = true;
            // DisplayIndex sets the on-screen order, while all lookups in this class go through
            // the collection index set by the order of Columns.Add.
            dataGridViewImgCol_SenderDVI.DisplayIndex = (int)DisplayIndexType.SenderDvi;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_SenderDVI);

            DataGridViewImageColumn dataGridViewImgCol_SBErr = new DataGridViewImageColumn();
            dataGridViewImgCol_SBErr.DataPropertyName = "Status";
            dataGridViewImgCol_SBErr.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.SBStatus];
            dataGridViewImgCol_SBErr.Name = "Status";
            dataGridViewImgCol_SBErr.ReadOnly = true;
            dataGridViewImgCol_SBErr.DisplayIndex = (int)DisplayIndexType.SBStatus;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_SBErr);

            DataGridViewImageColumn dataGridViewImgCol_TempAlarm = new DataGridViewImageColumn();
            dataGridViewImgCol_TempAlarm.DataPropertyName = "Temperature";
            dataGridViewImgCol_TempAlarm.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.Temperature] + "1";   //显示列为温度1
            dataGridViewImgCol_TempAlarm.Name = "Temperature";
            dataGridViewImgCol_TempAlarm.ReadOnly = true;
            dataGridViewImgCol_TempAlarm.DisplayIndex = (int)DisplayIndexType.Temperature;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_TempAlarm);
           
            DataGridViewImageColumn dataGridViewImgCol_MCStatus = new DataGridViewImageColumn();
            dataGridViewImgCol_MCStatus.DataPropertyName = "MCStatus";
            dataGridViewImgCol_MCStatus.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.MCStatus];
            dataGridViewImgCol_MCStatus.Name = "MCStatus";
            dataGridViewImgCol_MCStatus.ReadOnly = true;
            dataGridViewImgCol_MCStatus.DisplayIndex = (int)DisplayIndexType.MCStatus;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_MCStatus);

            DataGridViewImageColumn dataGridViewImgCol_Humidity = new DataGridViewImageColumn();
            dataGridViewImgCol_Humidity.DataPropertyName = "Humidity";
            dataGridViewImgCol_Humidity.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.Humidity];
            dataGridViewImgCol_Humidity.Name = "Humidity";
            dataGridViewImgCol_Humidity.ReadOnly = true;
            dataGridViewImgCol_Humidity.DisplayIndex = (int)DisplayIndexType.Humidity;
            // Humidity starts hidden, but UpdateCurErrInfo sets every column's Visible from the
            // type flags, so this default lasts only until the first update with non-null type
            // info.
            dataGridViewImgCol_Humidity.Visible = false;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_Humidity);
            
            DataGridViewImageColumn dataGridViewImgCol_SmokeWarn = new DataGridViewImageColumn();
            dataGridViewImgCol_SmokeWarn.DataPropertyName = "SmokeWarn";
            dataGridViewImgCol_SmokeWarn.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.Smoke];
            dataGridViewImgCol_SmokeWarn.Name = "SmokeWarn";
            dataGridViewImgCol_SmokeWarn.ReadOnly = true;
            dataGridViewImgCol_SmokeWarn.DisplayIndex = (int)DisplayIndexType.Smoke;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_SmokeWarn);
           
            DataGridViewImageColumn dataGridViewImgCol_FanSpeed = new DataGridViewImageColumn();
            dataGridViewImgCol_FanSpeed.DataPropertyName = "FanSpeed";
            dataGridViewImgCol_FanSpeed.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.Fan];
            dataGridViewImgCol_FanSpeed.Name = "FanSpeed";
            dataGridViewImgCol_FanSpeed.ReadOnly = true;
            dataGridViewImgCol_FanSpeed.DisplayIndex = (int)DisplayIndexType.Fan;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_FanSpeed);
            
            DataGridViewImageColumn dataGridViewImgCol_ValtageValue = new DataGridViewImageColumn();
            dataGridViewImgCol_ValtageValue.DataPropertyName = "ValtageValue";
            dataGridViewImgCol_ValtageValue.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.Power];
            dataGridViewImgCol_ValtageValue.Name = "ValtageValue";
            dataGridViewImgCol_ValtageValue.ReadOnly = true;
            dataGridViewImgCol_ValtageValue.DisplayIndex = (int)DisplayIndexType.Power;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_ValtageValue);
          
            DataGridViewImageColumn dataGridViewImgCol_LineRowInfo = new DataGridViewImageColumn();
            dataGridViewImgCol_LineRowInfo.DataPropertyName = "RowLineStatus";
            dataGridViewImgCol_LineRowInfo.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.RowLine];
            dataGridViewImgCol_LineRowInfo.Name = "RowLineStatus";
            dataGridViewImgCol_LineRowInfo.ReadOnly = true;
            dataGridViewImgCol_LineRowInfo.DisplayIndex = (int)DisplayIndexType.RowLine;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_LineRowInfo);
          
            DataGridViewImageColumn dataGridViewImgCol_GeneralStatus = new DataGridViewImageColumn();
            dataGridViewImgCol_GeneralStatus.DataPropertyName = "GeneralStatus";
            dataGridViewImgCol_GeneralStatus.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.CabinetDoor];
            dataGridViewImgCol_GeneralStatus.Name = "GeneralStatus";
            dataGridViewImgCol_GeneralStatus.ReadOnly = true;
            dataGridViewImgCol_GeneralStatus.DisplayIndex = (int)DisplayIndexType.CabinetDoor;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_GeneralStatus);

            DataGridViewImageColumn dataGridViewImgCol_SmartModuleState = new DataGridViewImageColumn();
            dataGridViewImgCol_SmartModuleState.DataPropertyName = "SmartModuleState";
            dataGridViewImgCol_SmartModuleState.HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.SmartModule];
            dataGridViewImgCol_SmartModuleState.Name = "GeneralStatus";
            dataGridViewImgCol_SmartModuleState.ReadOnly = true;
            dataGridViewImgCol_SmartModuleState.DisplayIndex = (int)DisplayIndexType.SmartModule;
            this.dbDataGridView_ErrInfo.Columns.Add(dataGridViewImgCol_SmartModuleState);

            // With automatic column generation off, no columns are added beyond the eleven built
            // above.
            this.dbDataGridView_ErrInfo.AutoGenerateColumns = false;
            this.dbDataGridView_ErrInfo.RowHeadersVisible = false;
            // Both the header row and the header column are hidden; row 0's icons and the hover
            // text from StaticValue.DisplayTypeStr identify each category instead.
            this.dbDataGridView_ErrInfo.ColumnHeadersVisible = false;
            // Row 0 holds the category icons; row 1, the status row, is added by UpdateCurErrInfo,
            // so before the first update there is no row for CellClick's RowIndex == 1 test to
            // match.
            this.dbDataGridView_ErrInfo.RowCount = 1;
            this.dbDataGridView_ErrInfo.Rows[0].ReadOnly = true;
            this.dbDataGridView_ErrInfo.Rows[0].Height = 30;
            // Back colour and selection colour are set to the same value so that selecting an icon
            // cell shows no highlight.
            this.dbDataGridView_ErrInfo.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.dbDataGridView_ErrInfo.Rows[0].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            // The eleven images fill the cells in column collection order, so this list must
            // follow the same order as the Columns.Add calls above.
            this.dbDataGridView_ErrInfo.Rows[0].SetValues(Resources.SenderStatus,
                                                            Resources.SBStatus,
                                                            Resources.Temperature,
                                                            Resources.MonitorCard,
                                                            Resources.Humidity,
                                                            Resources.Smoke,
                                                            Resources.Fan,
                                                            Resources.Power,
                                                            Resources.Cabinet,
                                                            Resources.Cabinet_Door,
                                                            Resources.Module);
            // If fewer than ColsCount columns exist, the constructor stops here, skipping both the
            // width pass and the tooltip font setup, so _customToolTipFont stays null.
            if (this.dbDataGridView_ErrInfo.ColumnCount < ColsCount)
            {
                return;
            }
            //重新计算每个列宽
            doublebufferDataGridView_ErrInfo_SizeChanged(null, null);
            
            // Seeds the tooltip font from the control's font, so a tooltip created on first hover
            // uses it unless CustomToolTipFont is set first.
            _customToolTipFont = Font;
        }

        #endregion

        #region 事件处理函数

        /// <summary>
        /// 调整数值表格宽度
        /// </summary>
        private void ResizeGridView()
        {
            // Splits the width evenly over all ColsCount columns, visible or not, and raises any
            // smaller share to DefaultMinWidth. Example: Width 480 and RowHeadersWidth 40 give 440
            // / 11 = 40 each; Width 300 gives 260 / 11 = 23, raised to 40, so the eleven columns
            // then need 440 pixels in a 260-pixel area. Integer division drops the remainder.
            int originalWidth = (dbDataGridView_ErrInfo.Width - dbDataGridView_ErrInfo.RowHeadersWidth) / ColsCount;
            if (originalWidth < DefaultMinWidth)
            {
                originalWidth = DefaultMinWidth;
            }

            // Indexes columns 0 to ColsCount - 1 directly, so the grid must hold at least
            // ColsCount columns.
            for (int cnt = 0; cnt < ColsCount; cnt++)
            {
                dbDataGridView_ErrInfo.Columns[cnt].Width = originalWidth;
            }
        }

        /// <summary>
        /// 更新当前观察信息
        /// </summary>
        public void UpdateCurErrInfo(SerializableDictionary<string, MonitorErrData> faultMonitorInfoDic, SerializableDictionary<string, MonitorErrData> alarmMonitorInfoDic, MonitorAllTypeInfo refreshTypeInfo, MonitorIsValidInfo validInfo, SerializableDictionary<string, SerializableDictionary<int, RedundantStateInfo>> redundantStateInfoErrList)
        {
            // These fields are what CellClick later tests for emptiness and passes to the preview
            // form; the totals below, however, are computed now and are not recomputed when a cell
            // is clicked.
            _faultMonitorInfoDic = faultMonitorInfoDic;
            _alarmMonitorInfoDic = alarmMonitorInfoDic;
            _redundantStateInfoErrList = redundantStateInfoErrList;
            _curMonitorTypeInfo = refreshTypeInfo;
            _monitorValidInfo = validInfo;
            // Visibility follows the type flags in _curMonitorTypeInfo, not the valid flags that
            // choose the status icons, so a column can be visible while its cell reads Unknown. If
            // refreshTypeInfo is null, the previous visibility is kept.
            if (_curMonitorTypeInfo != null)
            {
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.SmartModule].Visible = _curMonitorTypeInfo.IsUpdateSmartModule;
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.CabinetDoor].Visible = _curMonitorTypeInfo.IsUpdateGeneralStatus;
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.RowLine].Visible = _curMonitorTypeInfo.IsUpdateRowLine;
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.Power].Visible = _curMonitorTypeInfo.IsUpdatePower;
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.Fan].Visible = _curMonitorTypeInfo.IsUpdateFan;
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.Smoke].Visible = _curMonitorTypeInfo.IsUpdateSmoke;
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.Humidity].Visible = _curMonitorTypeInfo.IsUpdateHumidity;
                // The MC column is shown when either the MC flag or the hub MC flag is set.
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.MCStatus].Visible = _curMonitorTypeInfo.IsUpdateMCStatus || _curMonitorTypeInfo.IsUpdateHubMCStatus;
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.Temperature].Visible = _curMonitorTypeInfo.IsUpdateTemperature;
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.SBStatus].Visible = _curMonitorTypeInfo.IsUpdateSBStatus;
                dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.SenderDvi].Visible = _curMonitorTypeInfo.IsUpdateSenderDVI;
            }

            // Reruns the width split after visibility changes so the visible columns share the
            // full width. Example: hiding 2 of 11 columns in a 500-pixel grid with a 50-pixel
            // row-header width gives (500 - 50) / 9 = 50 per visible column instead of 450 / 11 =
            // 40.
            doublebufferDataGridView_ErrInfo_SizeChanged(null, null);

            // Grows the grid to two rows; row 1 is the status row that the cell writes below and
            // CellClick's RowIndex == 1 test expect. Later calls set it to two again, so the row
            // count does not keep growing.
            dbDataGridView_ErrInfo.RowCount = 2;
            dbDataGridView_ErrInfo.Rows[0].Height = 30;
            dbDataGridView_ErrInfo.Rows[1].Height = 30;

            #region 初始值

            //箱体发送卡DVI信号异常
            _senderDVIExceptionCnt = 0;
            //箱体状态
            _sbStatusTotalCount = 0;
            //箱体MC状态
            _mcStatusTotalCount = 0;
            //温度报警
            _tempAlarmTotalCount = 0;
            //湿度报警
            _humidityAlarmTotalCount = 0;
            //烟雾报警
            _smokeAlarmTotalCount = 0;
            //风扇报警
            _fanAlarmTotalCount = 0;
            //供电电压告警
            _powerAlarmTotalCount = 0;
            //市电线路告警
            _rowLineAlarmTatalCount = 0;
            //其它状态告警
            _generalStatusAlarmTatalCount = 0;
            //智能模组状态
            _smartModuleStateTotalCount = 0;

            #endregion

            #region 更新数据

                // The totals are zeroed above on each call, so they describe only this update and
                // are not running sums. When validInfo is null both loops are skipped, each total
                // stays 0 and every status cell below gets Unknown. When it is non-null, both
                // dictionaries' Keys are enumerated, so neither argument may be null then.
                if (_monitorValidInfo != null)
                {
                    foreach (string screenName in faultMonitorInfoDic.Keys)
                    {
                        _senderDVIExceptionCnt += faultMonitorInfoDic[screenName].SenderDviExceptionCnt;
                        // Fault counts are summed per category over every entry. Example: two
                        // entries with SBStatusErrCount 2 and 1 leave _sbStatusTotalCount at 3
                        // before the alarm loop adds its share.
                        _sbStatusTotalCount += faultMonitorInfoDic[screenName].SBStatusErrCount;
                        _mcStatusTotalCount += faultMonitorInfoDic[screenName].MCStatusErrCount;
                        _tempAlarmTotalCount += faultMonitorInfoDic[screenName].TemperatureAlarmCount;
                        _humidityAlarmTotalCount += faultMonitorInfoDic[screenName].HumidityAlarmCount;
                        _smokeAlarmTotalCount += faultMonitorInfoDic[screenName].SmokeAlarmCount;
                        _fanAlarmTotalCount += faultMonitorInfoDic[screenName].FanAlarmSwitchCount;
                        _powerAlarmTotalCount += faultMonitorInfoDic[screenName].PowerAlarmSwitchCount;
                        // The row-line total is fed from SoketAlarmCount, and the fan and power
                        // totals from the switch counts; the column names differ from these field
                        // names.
                        _rowLineAlarmTatalCount += faultMonitorInfoDic[screenName].SoketAlarmCount;
                        _generalStatusAlarmTatalCount += faultMonitorInfoDic[screenName].GeneralSwitchErrCount;
                        _smartModuleStateTotalCount += faultMonitorInfoDic[screenName].SmartModuleStateErrCount;
                    }

                    // The alarm loop adds to the same totals, so each total mixes faults and
                    // alarms, and the status row does not tell them apart.
                    foreach (string screenName in alarmMonitorInfoDic.Keys)
                    {
                        _senderDVIExceptionCnt += alarmMonitorInfoDic[screenName].SenderDviExceptionCnt;
                        // For SB status the alarm side also adds BackPowerAlarmCount, which the
                        // fault loop does not. Example: a fault entry with SBStatusErrCount 2 plus
                        // an alarm entry with SBStatusErrCount 0 and BackPowerAlarmCount 1 gives
                        // 3, so the SB cell shows Alarm when IsSBStatusValid is set.
                        _sbStatusTotalCount += alarmMonitorInfoDic[screenName].SBStatusErrCount +
                                               alarmMonitorInfoDic[screenName].BackPowerAlarmCount;
                        _mcStatusTotalCount += alarmMonitorInfoDic[screenName].MCStatusErrCount;
                        _tempAlarmTotalCount += alarmMonitorInfoDic[screenName].TemperatureAlarmCount;
                        _humidityAlarmTotalCount += alarmMonitorInfoDic[screenName].HumidityAlarmCount;
                        _smokeAlarmTotalCount += alarmMonitorInfoDic[screenName].SmokeAlarmCount;
                        _fanAlarmTotalCount += alarmMonitorInfoDic[screenName].FanAlarmSwitchCount;
                        _powerAlarmTotalCount += alarmMonitorInfoDic[screenName].PowerAlarmSwitchCount;
                        _rowLineAlarmTatalCount += alarmMonitorInfoDic[screenName].SoketAlarmCount;
                        _generalStatusAlarmTatalCount += alarmMonitorInfoDic[screenName].GeneralSwitchErrCount;
                        _smartModuleStateTotalCount += alarmMonitorInfoDic[screenName].SmartModuleStateErrCount;
                    }
                }  

            ////设置显示
            ////更新箱体监控发送板异常
            if (_monitorValidInfo != null && _monitorValidInfo.IsSenderDVIValid)
                {
                    // Each category below follows the same rule: a null validInfo or a false valid
                    // flag gives Unknown; otherwise a non-zero total gives Alarm and zero gives
                    // OK. Example: IsSenderDVIValid true with _senderDVIExceptionCnt 0 shows OK,
                    // while the same count with the flag false shows Unknown.
                    if (_senderDVIExceptionCnt != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.SenderDvi, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.SenderDvi, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    // Unknown also covers a null validInfo, so after a call with validInfo null
                    // the whole status row reads Unknown even if the dictionaries hold counts.
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.SenderDvi, 1].Value = Resources.Unknown;
                }

            ////更新箱体监控状态
                if (_monitorValidInfo != null && _monitorValidInfo.IsSBStatusValid)
                {
                    if (_sbStatusTotalCount != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.SBStatus, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.SBStatus, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.SBStatus, 1].Value = Resources.Unknown;
                }

            ////更新箱体温度监控
                if (_monitorValidInfo != null && _monitorValidInfo.IsTemperatureValid)
                {                   
                    // CellClick repeats these same flag-and-total tests, so an Alarm cell is one
                    // whose click can open the preview, and an OK or Unknown cell does nothing on
                    // click.
                    if (_tempAlarmTotalCount != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.Temperature, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.Temperature, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.Temperature, 1].Value = Resources.Unknown;
                }

            ////更新MC状态监控
                if (_monitorValidInfo != null && _monitorValidInfo.IsMCStatusValid)
                {
                    // The valid test uses IsMCStatusValid alone, even though the column is shown
                    // when either MC flag in the type info is set.
                    if (_mcStatusTotalCount != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.MCStatus, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.MCStatus, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.MCStatus, 1].Value = Resources.Unknown;
                }

            ////更新湿度监控
                if (_monitorValidInfo != null && _monitorValidInfo.IsHumidityValid)
                {
                    if (_humidityAlarmTotalCount != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.Humidity, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.Humidity, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.Humidity, 1].Value = Resources.Unknown;
                }

            ////更新烟雾监控
                if (_monitorValidInfo != null && _monitorValidInfo.IsSmokeValid)
                {
                    if (_smokeAlarmTotalCount != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.Smoke, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.Smoke, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.Smoke, 1].Value = Resources.Unknown;
                }

            ////更新风扇状态
                if (_monitorValidInfo != null && _monitorValidInfo.IsFanValid)
                {
                    if (_fanAlarmTotalCount != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.Fan, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.Fan, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.Fan, 1].Value = Resources.Unknown;
                }

            ////更新箱体供电状态
                if (_monitorValidInfo != null && _monitorValidInfo.IsPowerValid)
                {
                    if (_powerAlarmTotalCount != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.Power, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.Power, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.Power, 1].Value = Resources.Unknown;
                }

            ////更新箱体市电线路状态
                if (_monitorValidInfo != null && _monitorValidInfo.IsRowLineValid)
                {
                    if (_rowLineAlarmTatalCount != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.RowLine, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.RowLine, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.RowLine, 1].Value = Resources.Unknown;
                }

            ////更新箱体其它状态
                if (_monitorValidInfo != null && _monitorValidInfo.IsGeneralStatusValid)
                {
                    // The CabinetDoor column carries the general-status total and is gated by
                    // IsGeneralStatusValid.
                    if (_generalStatusAlarmTatalCount != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.CabinetDoor, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.CabinetDoor, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.CabinetDoor, 1].Value = Resources.Unknown;
                }

            ////更新智能模组出错
                if (_monitorValidInfo != null && _monitorValidInfo.IsSmartModuleValid)
                {
                    // Smart module is the last of the eleven cell writes; together they overwrite
                    // every status cell, so no cell keeps a value from the previous call.
                    if (_smartModuleStateTotalCount != 0)
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.SmartModule, 1].Value = Resources.Alarm;
                    }
                    else
                    {
                        dbDataGridView_ErrInfo[(int)DisplayIndexType.SmartModule, 1].Value = Resources.OK;
                    }
                }
                else
                {
                    dbDataGridView_ErrInfo[(int)DisplayIndexType.SmartModule, 1].Value = Resources.Unknown;
                }
            #endregion
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        public void UpdateLanguge(Hashtable hasTable)
        {
            // Each entry looks up its language key and falls back to the current text, so a null
            // table or a missing key leaves that entry unchanged. The array is built in
            // DisplayIndexType order because the header lines below and CellMouseEnter's row-0
            // hint index it by that enum or by column index.
            StaticValue.DisplayTypeStr = new string[]
            {
                GetLangControlText(hasTable, "SenderDVI", StaticValue.DisplayTypeStr[(int)DisplayIndexType.SenderDvi]),
                GetLangControlText(hasTable, "SBStatus", StaticValue.DisplayTypeStr[(int)DisplayIndexType.SBStatus]),
                GetLangControlText(hasTable, "Temperature", StaticValue.DisplayTypeStr[(int)DisplayIndexType.Temperature]),
                GetLangControlText(hasTable, "MCStatus", StaticValue.DisplayTypeStr[(int)DisplayIndexType.MCStatus]),
                GetLangControlText(hasTable, "Humidity", StaticValue.DisplayTypeStr[(int)DisplayIndexType.Humidity]),
                GetLangControlText(hasTable, "Smoke", StaticValue.DisplayTypeStr[(int)DisplayIndexType.Smoke]),
                GetLangControlText(hasTable, "Fan", StaticValue.DisplayTypeStr[(int)DisplayIndexType.Fan]),
                GetLangControlText(hasTable, "Power", StaticValue.DisplayTypeStr[(int)DisplayIndexType.Power]),
                GetLangControlText(hasTable, "RowLine", StaticValue.DisplayTypeStr[(int)DisplayIndexType.RowLine]),
                GetLangControlText(hasTable, "GeneralStatus", StaticValue.DisplayTypeStr[(int)DisplayIndexType.CabinetDoor]),
                GetLangControlText(hasTable, "ModuleStr", StaticValue.DisplayTypeStr[(int)DisplayIndexType.SmartModule])
            };
            // Same fallback rule, built in ColumnHeaderIndexType order.
            StaticValue.ColumnHeaderStr = new string[]
            {
                GetLangControlText(hasTable, "ScreenName", StaticValue.ColumnHeaderStr[(int)ColumnHeaderIndexType.ScreenName]),
                GetLangControlText(hasTable, "Count", StaticValue.ColumnHeaderStr[(int)ColumnHeaderIndexType.Count])
            };

            // Fault, alarm and redundant-state labels, built in FaultAlarmType order with the same
            // fallback.
            StaticValue.FaultAlarmInfoStr = new string[]
            {
                GetLangControlText(hasTable, "FaultInfo", StaticValue.FaultAlarmInfoStr[(int)FaultAlarmType.Fault]),
                GetLangControlText(hasTable, "AlarmInfo", StaticValue.FaultAlarmInfoStr[(int)FaultAlarmType.Alarm]),
                GetLangControlText(hasTable, "RedundantStateMsg", StaticValue.FaultAlarmInfoStr[(int)FaultAlarmType.RedundantState])
            };
            StaticValue.CommPortName = GetLangControlText(hasTable, "CommPortName", StaticValue.CommPortName);
            // The ClickView strings are the row-1 hover hints that CellMouseEnter picks per
            // category; each keeps its current text when the key is missing.
            StaticValue.ClickViewSBStatusFaultAlarmInfo = GetLangControlText(hasTable, "ClickViewSBStatusFaultAlarmInfo", StaticValue.ClickViewSBStatusFaultAlarmInfo);
            StaticValue.ClickViewMCStatusFaultAlarmInfo = GetLangControlText(hasTable, "ClickViewMCStatusFaultAlarmInfo", StaticValue.ClickViewMCStatusFaultAlarmInfo);
            StaticValue.ClickViewTempFaultAlarmInfo = GetLangControlText(hasTable, "ClickViewTempFaultAlarmInfo", StaticValue.ClickViewTempFaultAlarmInfo);
            StaticValue.ClickViewHumiFaultAlarmInfo = GetLangControlText(hasTable, "ClickViewHumiFaultAlarmInfo", StaticValue.ClickViewHumiFaultAlarmInfo);
            StaticValue.ClickViewSmokeFaultAlarmInfo = GetLangControlText(hasTable, "ClickViewSmokeFaultAlarmInfo", StaticValue.ClickViewSmokeFaultAlarmInfo);
            StaticValue.ClickViewFanFaultAlarmInfo = GetLangControlText(hasTable, "ClickViewFanFaultAlarmInfo", StaticValue.ClickViewFanFaultAlarmInfo);
            StaticValue.ClickViewPowerFaultAlarmInfo = GetLangControlText(hasTable, "ClickViewPowerFaultAlarmInfo", StaticValue.ClickViewPowerFaultAlarmInfo);
            StaticValue.ClickViewRowLineFaultAlarmInfo = GetLangControlText(hasTable, "ClickViewRowLineFaultAlarmInfo", StaticValue.ClickViewRowLineFaultAlarmInfo);
            StaticValue.ClickViewGeneralStatusFaultAlarmInfo = GetLangControlText(hasTable, "ClickViewGeneralStatusFaultAlarmInfo", StaticValue.ClickViewGeneralStatusFaultAlarmInfo);
            StaticValue.ClickViewSenderDVIFaultAlarmInfo = GetLangControlText(hasTable, "ClickViewSenderDVIFaultAlarmInfo", StaticValue.ClickViewSenderDVIFaultAlarmInfo);
            StaticValue.ClickViewSmartModuleErrInfo = GetLangControlText(hasTable, "ClickViewSmartModuleErrInfo", StaticValue.ClickViewSmartModuleErrInfo);

            // The headers are hidden, but their text is refreshed so each column carries the
            // translated category name.
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.SenderDvi].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.SenderDvi];
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.SBStatus].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.SBStatus];
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.Temperature].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.Temperature];
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.MCStatus].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.MCStatus];
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.Humidity].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.Humidity];
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.Smoke].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.Smoke];
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.Fan].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.Fan];
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.Power].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.Power];
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.RowLine].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.RowLine];
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.CabinetDoor].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.CabinetDoor];
            dbDataGridView_ErrInfo.Columns[(int)DisplayIndexType.SmartModule].HeaderText = StaticValue.DisplayTypeStr[(int)DisplayIndexType.SmartModule];

            // The preview form refreshes its own text; this step is skipped once Dispose has
            // nulled the form or the form has been disposed.
            if (_previewFrm != null && !_previewFrm.IsDisposed)
            {
                _previewFrm.UpdateLanguage();
            }           
        }

        /// <summary>
        /// 重写释放方法
        /// </summary>
        public void Dispose()
        {
            // Handlers are removed before Close so neither hide handler runs while the form is
            // closing; removing with a new delegate works because delegates with the same target
            // and method compare equal.
            if (_previewFrm != null)
            {
                _previewFrm.Deactivate -= new EventHandler(Frm_PreviewOneErrInfo_Deactivate);
                _previewFrm.ClickFaultOrAlarmInfoEvent -= new ClickOneTypeFaultOrAlarmInfoEventHandler(Frm_PreviewOneErrInfo_ClickErrInfoEvent);
                // Closing, disposing and nulling the field makes the font properties and
                // UpdateLanguge treat the preview as absent afterwards.
                _previewFrm.Close();
                _previewFrm.Dispose();
                _previewFrm = null;
            }              

            // Nulling the grid after disposing it lets
            // doublebufferDataGridView_ErrInfo_SizeChanged return early if it runs after this
            // point.
            if (dbDataGridView_ErrInfo != null)
            {
                if (dbDataGridView_ErrInfo.Columns != null)
                {
                    dbDataGridView_ErrInfo.Columns.Clear();
                }

                dbDataGridView_ErrInfo.Dispose();
                dbDataGridView_ErrInfo = null;
            }

            // base.Dispose() runs the standard component dispose path, which ends in the
            // designer's Dispose(bool) and releases the components container.
            base.Dispose();
        }

        /// <summary>
        /// 返回语言包文件中固定控件的值(没有安装语言包则返回默认值)
        /// </summary>
        /// <param name="hasTable">语言包文件哈希表</param>
        /// <param name="controlName">控件名称</param>
        /// <param name="defaultText">默认值</param>
        /// <returns>返回语言包文件中固定控件的值(没有安装语言包则返回默认值)</returns> 
        private static string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            // Keys are matched in lower case, so "SBStatus" is looked up as "sbstatus", and the
            // table needs lowercase keys to match. A null table or a missing key returns
            // defaultText; a stored value is cast to string, so a non-string value would throw.
            if (hasTable != null && hasTable.Contains(controlName.ToLower()))
            {
                return (string)hasTable[controlName.ToLower()];
            }
            return defaultText;
        }

        #region 事件处理函数

        /// <summary>
        /// 点击状态行的单元格时,显示该类异常的具体信息预览界面
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">触发参数</param>
        private void dbDataGridView_ErrInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with index -1 and are dropped by these two range checks.
            if (e.ColumnIndex < 0 || e.ColumnIndex >= dbDataGridView_ErrInfo.ColumnCount)
            {
                return;
            }

            if (e.RowIndex < 0 || e.RowIndex >= dbDataGridView_ErrInfo.RowCount)
            {
                return;
            }

            // Nothing is shown when all three collections are null or empty; a non-empty
            // redundant-state list alone is enough to pass this check.
            if ((_faultMonitorInfoDic == null || _faultMonitorInfoDic.Count == 0) &&
               (_alarmMonitorInfoDic == null || _alarmMonitorInfoDic.Count == 0) &&
               (_redundantStateInfoErrList == null || _redundantStateInfoErrList.Count == 0))
            {
                return;
            }

            // Only the status row opens the preview; row 0 gives hover text only.
            if (e.RowIndex != 1)
            {
                return;
            }

            //点击某一行后,显示当前列具体的故障的界面,
            //同时需要检验当前列是否需要检查
            //注:只有当前非空的情况下,才弹出提示界面
            if (_monitorValidInfo == null)
            {
                // With no valid flags the status row reads Unknown throughout, so there is nothing
                // to open.
                return;
            }

            // A popup is allowed only for a category whose valid flag is set and whose total is
            // non-zero. Any column not listed here returns through default without opening the
            // popup.
            switch ((DisplayIndexType)e.ColumnIndex)
            {
                case DisplayIndexType.SenderDvi:
                    // Uses the totals stored by the last UpdateCurErrInfo call, the same totals
                    // that set this cell to Alarm.
                    if (!_monitorValidInfo.IsSenderDVIValid || _senderDVIExceptionCnt == 0)
                    {
                        return;
                    }
                    break;
                case DisplayIndexType.SBStatus:
                    if (!_monitorValidInfo.IsSBStatusValid || _sbStatusTotalCount == 0)
                    {
                        return;
                    }
                    break;
                case DisplayIndexType.Temperature:
                    if (!_monitorValidInfo.IsTemperatureValid || _tempAlarmTotalCount == 0)
                    {
                        return;
                    }
                    break;
                case DisplayIndexType.MCStatus:
                    if (!_monitorValidInfo.IsMCStatusValid || _mcStatusTotalCount == 0)
                    {
                        return;
                    }
                    break;
                case DisplayIndexType.Humidity:
                    if (!_monitorValidInfo.IsHumidityValid || _humidityAlarmTotalCount == 0)
                    {
                        return;
                    }
                    break;
                case DisplayIndexType.Smoke:
                    if (!_monitorValidInfo.IsSmokeValid || _smokeAlarmTotalCount == 0)
                    {
                        return;
                    }
                    break;
                case DisplayIndexType.Fan:
                    if (!_monitorValidInfo.IsFanValid || _fanAlarmTotalCount == 0)
                    {
                        return;
                    }
                    break;
                case DisplayIndexType.Power:
                    if (!_monitorValidInfo.IsPowerValid || _powerAlarmTotalCount == 0)
                    {
                        return;
                    }
                    break;
                case DisplayIndexType.RowLine:
                    if (!_monitorValidInfo.IsRowLineValid || _rowLineAlarmTatalCount == 0)
                    {
                        return;
                    }
                    break;
                case DisplayIndexType.CabinetDoor:
                    if (!_monitorValidInfo.IsGeneralStatusValid || _generalStatusAlarmTatalCount == 0)
                    {
                        return;
                    }
                    break;
                case DisplayIndexType.SmartModule:
                    if (!_monitorValidInfo.IsSmartModuleValid || _smartModuleStateTotalCount == 0)
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }

            // The preview is placed from the screen cursor position returned by GetCursorPos, not
            // from the cell's bounds.
            POINT point = new POINT();
            GetCursorPos(ref point);

            // The cursor point is moved PrevirewFrmOffset (10) pixels right and down, then clamped
            // into the primary screen's working area. Example: a working area 1920 wide, a preview
            // 400 wide and cursor X 1700 give 1710; since 1710 + 400 > 1920, X becomes 1520 and
            // the form's right edge meets the area's edge.
            Point foorPoint = new Point(point.X + PrevirewFrmOffset, point.Y + PrevirewFrmOffset);
            // Only the primary screen is used, so a cursor on another monitor to the left or right
            // pulls the preview back onto the primary screen's edge.
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            if (foorPoint.X < workingArea.Left)
            {
                foorPoint.X = workingArea.Left;
            }
            else if (foorPoint.X + _previewFrm.Width > workingArea.Right)
            {
                foorPoint.X = workingArea.Right - _previewFrm.Width;
            }

            // Vertical clamp with the same rule. Example: working-area bottom 1040, preview height
            // 300 and cursor Y 900 give 910; since 910 + 300 > 1040, Y becomes 740.
            if (foorPoint.Y < workingArea.Top)
            {
                foorPoint.Y = workingArea.Top;
            }
            else if (foorPoint.Y + _previewFrm.Height > workingArea.Bottom)
            {
                foorPoint.Y = workingArea.Bottom - _previewFrm.Height;
            }

            if (_previewFrm != null && !_previewFrm.IsDisposed)
            {
                // The preview is filled before it is moved and shown; the column index is passed
                // as the category, relying on the column and enum order matching.
                _previewFrm.ShowTypeErrInfo(_faultMonitorInfoDic, _alarmMonitorInfoDic, (DisplayIndexType)e.ColumnIndex, _redundantStateInfoErrList);

                _previewFrm.Location = foorPoint;   
                _previewFrm.BringToFront();
                // Opacity is set back to 1 because both hide handlers set it to 0 along with
                // Visible.
                _previewFrm.Opacity = 1;
                _previewFrm.Visible = true;
            }

            // Marks the preview as opened by a click; the Deactivate and click handlers hide it
            // only while this is true and clear it when they do.
            _clickErrInfo = true;      
        }

        /// <summary>
        /// 大小发生改变时的处理函数
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">触发参数</param>
        private void doublebufferDataGridView_ErrInfo_SizeChanged(object sender, EventArgs e)
        {
            // Returns once Dispose has nulled the grid; the constructor and UpdateCurErrInfo also
            // call this directly with null arguments.
            if (dbDataGridView_ErrInfo == null)
            {
                return;
            }

            //获取当前需要显示列的个数
            int visibleColCount = 0;
            for (int cnt = 0; cnt < dbDataGridView_ErrInfo.Columns.Count; cnt++)
            {
                if (dbDataGridView_ErrInfo.Columns[cnt].Visible)
                {
                    visibleColCount++;
                }
            }

            // With every column hidden there is nothing to size, and the division below would
            // divide by zero.
            if (visibleColCount <= 0)
            {
                return;
            }

            // Example: Width 500, RowHeadersWidth 50 and 9 visible columns give 450 / 9 = 50 each,
            // with any remainder dropped. If the share falls below DefaultMinWidth (40), as with
            // 430 / 11 = 39, the widths are left as they were rather than raised, unlike
            // ResizeGridView.
            int originalWidth = (dbDataGridView_ErrInfo.Width - dbDataGridView_ErrInfo.RowHeadersWidth) / visibleColCount;
            if (originalWidth < DefaultMinWidth)
            {
                return;
            }

            // Loops to ColsCount rather than Columns.Count, so at least that many columns must
            // exist; hidden columns keep their old width.
            for (int cnt = 0; cnt < ColsCount; cnt++)
            {
                if (dbDataGridView_ErrInfo.Columns[cnt].Visible)
                {
                    dbDataGridView_ErrInfo.Columns[cnt].Width = originalWidth;
                }
            }
        }

        /// <summary>
        /// 预览界面失去焦点时"隐藏预览"的处理函数
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">触发参数</param>
        private void Frm_PreviewOneErrInfo_Deactivate(object sender, EventArgs e)
        {
            // Hides the preview when it loses activation after a click opened it; Opacity and
            // Visible are both cleared here and both restored in CellClick.
            if (_clickErrInfo && _previewFrm != null && !_previewFrm.IsDisposed)
            {
                _clickErrInfo = false;
                _previewFrm.Opacity = 0;
                _previewFrm.Visible = false;
            }          
        }

        /// <summary>
        /// 预览界面点击时"隐藏预览"的处理函数
        /// </summary>
        /// <param name="displayName">显示名称</param>
        /// <param name="curType">预览信息类型</param>
        private void Frm_PreviewOneErrInfo_ClickErrInfoEvent(string displayName, MonitorDisplayType curType)
        {
            // Clicking an entry inside the preview hides it the same way; the name and type
            // arguments are not used here.
            if (_clickErrInfo && _previewFrm != null && !_previewFrm.IsDisposed)
            {
                _clickErrInfo = false;
                _previewFrm.Opacity = 0;
                _previewFrm.Visible = false;
            }
        }

        #endregion
       
        #region 辅助函数
        
        /// <summary>
        /// 鼠标光标相对于单元格离开触发的事件,清除详情
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void dbDataGridView_ErrInfo_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Null is what this control passes to clear the hint for the grid when the pointer
            // leaves a cell.
            if (_customToolTip != null)
            {
                _customToolTip.SetTipInfo(dbDataGridView_ErrInfo, null);
            }
        }

        /// <summary>
        /// 鼠标光标相对于单元格进入触发的事件,加上详情
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void dbDataGridView_ErrInfo_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The tooltip is created on first hover if UC_ErrInfo_VisibleChanged has not already
            // made one; Owner is read from ParentForm at that moment and the font comes from
            // _customToolTipFont.
            if (_customToolTip == null)
            {
                _customToolTip = new CustomToolTip();
                _customToolTip.Owner = ParentForm;
                _customToolTip.TipContentFont = _customToolTipFont;
            }

            if (e.ColumnIndex < 0 && e.ColumnIndex >= dbDataGridView_ErrInfo.ColumnCount)
            {
                _customToolTip.SetTipInfo(dbDataGridView_ErrInfo, null);
                return;
            }

            if (e.RowIndex < 0 && e.RowIndex >= dbDataGridView_ErrInfo.RowCount)
            {
                _customToolTip.SetTipInfo(dbDataGridView_ErrInfo, null);
                return;
            }
            
            // A new list is built each time; it stays empty for a row-1 cell whose total is zero.
            List<string> tipInfo = new List<string>();
            if (e.RowIndex == 0)
            {                
                // Row 0 shows the category name indexed by column, so DisplayTypeStr needs an
                // entry for every column index.
                tipInfo.Add(StaticValue.DisplayTypeStr[e.ColumnIndex]);
            }
            else if (e.RowIndex == 1)
            {
                // Row 1 shows the click hint only when the stored total is non-zero; these totals
                // come from the last UpdateCurErrInfo call and stay zero before the first one.
                switch ((DisplayIndexType)e.ColumnIndex)
                {
                    case DisplayIndexType.SenderDvi:
                        if (_senderDVIExceptionCnt != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewSenderDVIFaultAlarmInfo);
                        }
                        break;
                    case DisplayIndexType.SBStatus:
                        if (_sbStatusTotalCount != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewSBStatusFaultAlarmInfo);
                        }
                        break;
                    case DisplayIndexType.Temperature:
                        if (_tempAlarmTotalCount != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewTempFaultAlarmInfo);
                        }
                        break;
                    case DisplayIndexType.MCStatus:
                        if (_mcStatusTotalCount != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewMCStatusFaultAlarmInfo);
                        }
                        break;
                    case DisplayIndexType.Humidity:
                        if (_humidityAlarmTotalCount != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewHumiFaultAlarmInfo);
                        }
                        break;
                    case DisplayIndexType.Smoke:
                        if (_smokeAlarmTotalCount != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewSmokeFaultAlarmInfo);
                        }
                        break;
                    case DisplayIndexType.Fan:
                        if (_fanAlarmTotalCount != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewFanFaultAlarmInfo);
                        }
                        break;
                    case DisplayIndexType.Power:
                        if (_powerAlarmTotalCount != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewPowerFaultAlarmInfo);
                        }
                        break;
                    case DisplayIndexType.RowLine:
                        if (_rowLineAlarmTatalCount != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewRowLineFaultAlarmInfo);
                        }
                        break;
                    case DisplayIndexType.CabinetDoor:
                        if (_generalStatusAlarmTatalCount != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewGeneralStatusFaultAlarmInfo);
                        }
                        break;
                    case DisplayIndexType.SmartModule:
                        if (_smartModuleStateTotalCount != 0)
                        {
                            tipInfo.Add(StaticValue.ClickViewSmartModuleErrInfo);
                        }
                        break;
                }
            }

            // An empty list rather than null is passed when there is no hint text for the cell.
            _customToolTip.SetTipInfo(dbDataGridView_ErrInfo, tipInfo);
        }

        /// <summary>
        /// 当可见的转态改变时,触发的事件
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">事件参数</param>
        private void UC_ErrInfo_VisibleChanged(object sender, EventArgs e)
        {
            // Creating the tooltip when the control becomes visible reads ParentForm after the
            // control has been placed on a form; nothing happens when it becomes hidden.
            if (this.Visible)
            {
                if (_customToolTip == null)
                {
                    _customToolTip = new CustomToolTip();
                    _customToolTip.Owner = ParentForm;
                    _customToolTip.TipContentFont = _customToolTipFont;
                }
            }
        }
        #endregion

        #endregion
    }
}
