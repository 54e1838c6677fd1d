using System;
using Nova.Control.ExchangePicture;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.HardwareFiles;
using System.ComponentModel;
using System.Threading;
using System.IO.Ports;
using System.Collections.Concurrent;
using System.Security.Principal;
using RSG;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Log;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.UI.Properties;
using MathNet.Numerics.LinearAlgebra;
using Nova.SampleFrameWork.Utilities.Helper;
using Newtonsoft.Json;
using Nova.ComplexControl;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_CommonIrregular : UC_ScreenConfigBase, I_UC_LEDScreen
    {
        #region 变量
        bool _isDistribute = false;
        bool _isDemoMode = false;

        private string[] turnArround = new string[] { "右旋", "左旋" };
        private string[] mirrorArround = new string[] { "左右", "上下" };

        string _boxWidthString = "宽度";
        string _boxHeightString = "高度";
        List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();
        [Browsable(false)]
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get { return _senderReduInfoList; }
            set { _senderReduInfoList = value; }
        }
        public Dictionary<int, int> PortDic { get; set; }

        NSCardType _hwDeviceType = NSCardType.SCCard;

        public bool IsDistribute
        {
            get { return _isDistribute; }
            set { _isDistribute = value; }
        }

        public bool IsDemoMode
        {
            set { _isDemoMode = value; }
        }

        private Common.SenderProperty _senderProp;
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInf
        {
            get
            {
                return _ledDisplayInfo;
            }
            set
            {
                // The cast throws an InvalidCastException for any display info that is not a
                // ComplexLEDDisplayInfo, before anything is loaded.
                _ledDisplayInfo = (ComplexLEDDisplayInfo)value;
                LoadLEDDisplayInfo();

                if (_ledDisplayInfo != null)
                {
                    // This block builds a display entry for every virtual mode except the second
                    // four-light mode, but the entry is not stored or shown anywhere.
                    if(_ledDisplayInfo != null && _ledDisplayInfo.VirtualMode!=VirtualModeType.CommonWith2PColorSMDVirtualOfNewMode2 )
                    {
                        VirtualModeDisplay temp = new VirtualModeDisplay();
                        temp.DisplayString = VirtualModeToString(_ledDisplayInfo.VirtualMode);
                        temp.VirtualMode = _ledDisplayInfo.VirtualMode;
                    }
                }
            }
        }

        public bool IsHasContent
        {
            get
            {
                if (dataGridView_scanBdInfo.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public NSCardType HwDeviceType
        {
            get
            {
                return _hwDeviceType;
            }
            set
            {
                _hwDeviceType = value;
                // Sync playback and total screen size controls are shown only for card types that
                // support sync; any other card type hides the whole group.
                if (CustomTransform.IsSupportSync(_hwDeviceType))
                {
                    chk_IsEnableSync.Visible = true;
                    lb_ScreenTotalSize.Visible = true;
                    numberTextBox_TotalW.Visible = true;
                    label_flag.Visible = true;
                    numberTextBox_TotalH.Visible = true;
                    this.groupBox_screenPositionSP.Visible = true;
                }
                else
                {
                    chk_IsEnableSync.Visible = false;
                    lb_ScreenTotalSize.Visible = false;
                    numberTextBox_TotalW.Visible = false;
                    label_flag.Visible = false;
                    numberTextBox_TotalH.Visible = false;
                    this.groupBox_screenPositionSP.Visible = false;
                }
                // The canvas selection is cleared before the form is rebuilt, so no selection
                // refers to sender or port lists from the old card type.
                dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Clear();
                InitFormControl();
            }
        }



        [Browsable(false)]
        public Common.SenderProperty SenderProp
        {
            get
            {
                return _senderProp;
            }
            set
            {
                _senderProp = value;
            }
        }

        ComplexLEDDisplayInfo _ledDisplayInfo = new ComplexLEDDisplayInfo();
        BindingSource _dgvSource = new BindingSource();
        string[] _scannerBdListHeadNames = new string[] { "发送卡序号", "网口序号", "接收卡序号", "起始X", "起始Y", "宽度", "高度" };
        string[] _strVirtualMode = new string[] { "不虚拟", "3灯虚拟", "4灯虚拟模式一", "4灯虚拟模式二", "未知" };
        private PictureStyleType _pictureStyleType = PictureStyleType.Other;//自定义显示类型

#if UC_LEDSCREEN_COMMONIRREGULAR_COPY // repeats members that UC_LECD_Screen_Fiterul.Designer.Fin.cs holds fuller
        static Hashtable _hsLangTable = null;
#endif
        static Hashtable _hsProtocalTable = null;
        private Frm_VirtualMode _frmVirtualMode;
        private Image _image;
        private UCExchangePicture _exchangePicture_UC;
        private ExchangePictureData _exchangePictureData = null;
        List<int> _displaySeriationList = new List<int>();                                                    //连绵显示串行号记录

        Color _cellInputBackColor = Color.Cyan;
        #region 虚拟屏解决方案需求
        /// <summary>
        /// 保存了所有虚拟灯的显示
        /// </summary>
        Dictionary<int, Image> _imageList = new Dictionary<int, Image>();

        /// <summary>
        /// 虚实显示状态下的路径文件夹
        /// </summary>
        string _imagePath = System.IO.Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "resource", "VirtualLed");

        /// <summary>
        /// 改变位置后，显示的图片名称
        /// </summary>
        string _pathName = "";

        /// <summary>
        /// 虚拟灯的图片
        /// </summary>
        Image _exchangeIcon;

        /// <summary>
        /// 虚拟灯的类型
        /// </summary>
        VirtualModeType _virtualModeType = VirtualModeType.CommonWithOne;
        #endregion
        bool _isSelectItem = false;

        int _hWPortCount = 4;
        int _defalutVideoTotalScreenWidth = 0;
        int _defalutVideoTotalScreenHeight = 0;
        bool m_alienScreen = true;
        public bool _isOtherTypeToThis = false;
        bool _isFirstLoad = true;
        #endregion

        #region 局部变量
        private Dictionary<Guid, DragRectGridInfo> sourceDragRectGridInfoDict = new Dictionary<Guid, DragRectGridInfo>();
        #endregion
        List<ScanBoardRegionInfo> tempList = null;

        /// <summary>
        /// Canvas coordinates are multiplied by this factor to convert them to real coordinates, so
        /// 1.25 on the canvas becomes 125.
        /// </summary>
        const int BIG_MULTIPLE = 100;   //放大100倍，作为 图像中的坐标转换为实际坐标的一个倍增系数
        private Frm_ComplexSetting_CommonIrregular frmSetting;
        bool isReLine = false;

        #region 解决方案
        /// <summary>
        /// 是否扫描发送卡进行读取扫描板的标识
        /// </summary>
        private string WriteSenderCardToGetScanerCountTag = "WriteSenderCardToGetScanerCount";
        /// <summary>
        /// 是否进行扫描发送卡可以读取多少个扫描板的标识
        /// </summary>
        private string ReadScanerCountOfSenderCardTag = "ReadScanerCountOfSenderCard";
        /// <summary>
        /// 获取到的发送卡的连接状态信息
        /// </summary>
        private List<EquipmentStateInfo> _portListInfo = new List<EquipmentStateInfo>();

        private bool AutoRefreshIsFinish = true;
        private int AutoRefreshMaxCount = 3;
        private int RefreshInterval = 3000;
        private DateTime? LastAutoRefreshScanCardFinishDate = null;//最后一次自动刷新的时间，如果大于某个时间则下次自动刷新
        int CurrentRefreshCount = 0;  //当前刷新的次数
        #endregion

        #region 窗体实例

        Cursor _brushCursor;
        Cursor LocalCursor;
        private Form_ComplexScanBoardList _frm_ComplexScanBoardList;
        #endregion

        #region 构造函数
        public UC_LEDScreen_CommonIrregular(LEDDisplyType ledDisplayType)
        {
            LedDisplayType = ledDisplayType;
            InitializeComponent();
            this.UpdateLanguageNew(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
            // The tag combo box has to be filled by the designer before this; otherwise index 0
            // would throw.
            this.comboBox_tag.SelectedIndex = 0; //改变tag后的默认
            dataGridView_scanBdInfo.RowHeadersVisible = false;
            InitControls();
            if (dragRectangleGridLayout_Screen != null)
            {
                dragRectangleGridLayout_Screen.InfoOffsetValueEvent += DragRectangleGridLayout_Screen_InfoOffsetValueEvent;

                dragRectangleGridLayout_Screen.OnDeleteSelectedGridsCallBack += OnDeleteSelectedGridsComplete;
            }
            // The brush cursor is a 32x32 bitmap with its hotspot at (20,20).
            _brushCursor = CursorGenerator.CreateCursor(new Bitmap(SyveTra.GigabitSystem.UI.Properties.Resources.Formatbrush, 32, 32), 20, 20);
        }
        #endregion

        private void DragRectangleGridLayout_Screen_InfoOffsetValueEvent(int obj)
        {
            // The offset reported by the canvas is written straight to the zoom scroll bar; a
            // value outside the bar's Minimum to Maximum range throws.
            hScrollBar1.Value = obj;
        }

        #region 公开方法



        public bool UpdateLanguageNew(string langFileName, string proxyLangName)
        {
            if (ParentForm != null)
            {
                if (ParentForm.Name == "FrmLEDScreenReload")
                {
                    MultiLanguageUtils.UpdateLanguage(langFileName, this.ParentForm, "Form_LEDScreenConfig");
                }
                else
                {
                    MultiLanguageUtils.UpdateLanguage(langFileName, this.ParentForm);
                }
            }
            // The language tables are static, so loading them here changes them for every instance
            // of this control.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_LEDScreenConfig_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);
            return UpdateLanguage(_hsLangTable, _hsProtocalTable);
        }

        bool I_UC_LEDScreen.IsDemoMode
        {
            get;
            set;
        }

        public bool IsVideoSync
        {
            get
            {
                return this.chk_IsEnableSync.Checked;
            }
            set
            {
                this.chk_IsEnableSync.Checked = value;
            }
        }

        public int VideoTotalScreenWidth
        {
            get
            {
                // int.Parse throws when the text box is empty or holds a value out of Int32 range.
                return int.Parse(this.numberTextBox_TotalW.Text);
            }
            set
            {
                // The value is kept as the fallback that validation restores when the operator
                // types an invalid size.
                _defalutVideoTotalScreenWidth = value;
                this.numberTextBox_TotalW.Text = value.ToString();
                this.NumberTextBox_Total_Validating(this.numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
            }
        }


        public int VideoTotalScreenHeight
        {
            get
            {
                return int.Parse(this.numberTextBox_TotalH.Text);
            }
            set
            {
                _defalutVideoTotalScreenHeight = value;
                this.numberTextBox_TotalH.Text = value.ToString();
                this.NumberTextBox_Total_Validating(this.numberTextBox_TotalH, _defalutVideoTotalScreenHeight);
            }
        }


        public bool IsPingBossReloadShow
        {
            get;
            set;
        }

        public LEDDisplyType LedDisplayType
        {
            get;
            set;
        }
        #endregion

        bool CheckScrReduInfoConflict(byte senderIndex, byte portIndex)
        {
            SenderRedundancyInfo redundInfo;
            // A sender and port already configured as the slave of a redundancy pair cannot be
            // edited.
            CommonCaculator.ScrNetPortValidType check = CommonCaculator.CheckNetPortForScrCfg(senderIndex, portIndex, SenderReduInfoList, out redundInfo);
            if (check != CommonCaculator.ScrNetPortValidType.Valid)
            {

                string strSender = "";
                if (!CustomTransform.GetLanguageString("SenderIndex", _hsLangTable, out strSender))
                {
                    strSender = "发送卡";
                }
                string strPort = "";
                if (!CustomTransform.GetLanguageString("NetPortIndex", _hsLangTable, out strPort))
                {
                    strPort = "网口";
                }
                string strError = "";
                if (!CustomTransform.GetLanguageString("DevUsedAsSlaveDev", _hsLangTable, out strError))
                {
                    strError = "已经被配置作为冗余设备的从设备！";
                }
                // Indexes are zero-based inside the code and shown one-based, so sender 0 and port
                // 2 appear as "1" and "3".
                string strCanNotModified = strSender + ": " + (senderIndex + 1).ToString() + ", "
                    + strPort + ": " + (portIndex + 1).ToString() + " " + strError;
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strCanNotModified, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                // On a conflict, cell validation is unhooked and item selection is reset before
                // returning true, so the same edit is not validated a second time.
                dataGridView_scanBdInfo.CellValidating -= new DataGridViewCellValidatingEventHandler(dataGridView_scanBdInfo_CellValidating);
                _isSelectItem = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the labels found in the language table are replaced; missing keys keep the built-in
        /// strings.
        /// </summary>
        private void UpdateComboBoxLaguage(Hashtable hsTable, Hashtable hsProxyTable)
        {
            string temp = string.Empty;
            if (CustomTransform.GetLanguageString("NoVirtual", hsTable, out temp))
            {
                _strVirtualMode[0] = temp;
            }
            if (CustomTransform.GetLanguageString("ThreeLight", hsTable, out temp))
            {
                _strVirtualMode[1] = temp;
            }
            if (CustomTransform.GetLanguageString("FourLightFirst", hsTable, out temp))
            {
                _strVirtualMode[2] = temp;
            }
            if (CustomTransform.GetLanguageString("FourLightSecond", hsTable, out temp))
            {
                _strVirtualMode[3] = temp;
            }
            if (CustomTransform.GetLanguageString("Unknown", hsTable, out temp))
            {
                _strVirtualMode[4] = temp;
            }
        }

        private string VirtualModeToString(VirtualModeType virtualMode)
        {
            string info = "";
            // The order of _strVirtualMode must match these cases; any mode not listed falls back
            // to the last entry, "unknown".
            switch (virtualMode)
            {
                case VirtualModeType.CommonWithOne:
                    info = _strVirtualMode[0];
                    break;
                case VirtualModeType.CommonWith2PColorSMDOfNormalDoubleVirtual:
                    info = _strVirtualMode[1];
                    break;
                case VirtualModeType.CommonWith2PColorSMDVirtualOfNewMode1:
                    info = _strVirtualMode[2];
                    break;
                case VirtualModeType.CommonWith2PColorSMDVirtualOfNewMode2:
                    info = _strVirtualMode[3];
                    break;
                default:
                    info = _strVirtualMode[4];
                    break;
            }
            return info;
        }

        #region 预览界面相关功能
        private void InitFormControl()
        {
            int i = 0;
            comboBox_sender.Items.Clear();
            // Sender numbers are listed one-based, from 1 up to the configured sender count;
            // selecting index 0 throws if that count is zero.
            for (; i < Form_LEDScreenConfig.HWSenderCount; i++)
            {
                comboBox_sender.Items.Add((i + 1));
            }
            comboBox_sender.SelectedIndex = 0;

            this.comboBox_port.Items.Clear();
            // The number of ports depends on the card type, and selecting index 0 fails if the
            // card reports no ports.
            for (int j = 0; j < CustomTransform.GetPortNumber(_hwDeviceType); j++)
            {
                comboBox_port.Items.Add((j + 1));
            }
            this.comboBox_port.SelectedIndex = 0;

            // Columns are rebuilt on every card type change; the sender and port columns are left
            // out for the send-card type, so DisplayIndex is counted up as columns are added and
            // stays contiguous.
            this.dataGridView_scanBdInfo.Columns.Clear();
            int headerIndex = 0;
            if (!(_hwDeviceType == NSCardType.NSCard_SendCard))
            {
                DataGridViewTextBoxColumn collumn_SenderIndex = new DataGridViewTextBoxColumn();
                collumn_SenderIndex.DataPropertyName = "SenderIndex";
                collumn_SenderIndex.HeaderText = _scannerBdListHeadNames[0];
                collumn_SenderIndex.Name = "SenderIndex";
                collumn_SenderIndex.DisplayIndex = headerIndex++;

                dataGridView_scanBdInfo.Columns.Add(collumn_SenderIndex);

                DataGridViewTextBoxColumn collumn_PortIndex = new DataGridViewTextBoxColumn();
                collumn_PortIndex.DataPropertyName = "PortIndex";
                collumn_PortIndex.HeaderText = _scannerBdListHeadNames[1];
                collumn_PortIndex.Name = "PortIndex";
                collumn_PortIndex.DisplayIndex = headerIndex++;

                dataGridView_scanBdInfo.Columns.Add(collumn_PortIndex);
            }

            DataGridViewTextBoxColumn collumn_ConnectIndex = new DataGridViewTextBoxColumn();
            collumn_ConnectIndex.DataPropertyName = "ConnectIndex";
            collumn_ConnectIndex.HeaderText = _scannerBdListHeadNames[2];
            collumn_ConnectIndex.Name = "ConnectIndex";
            collumn_ConnectIndex.ReadOnly = false;
            collumn_ConnectIndex.DisplayIndex = headerIndex++;

            dataGridView_scanBdInfo.Columns.Add(collumn_ConnectIndex);

            DataGridViewTextBoxColumn collumn_X = new DataGridViewTextBoxColumn();
            collumn_X.DataPropertyName = "X";
            collumn_X.HeaderText = _scannerBdListHeadNames[3];
            collumn_X.Name = "X";
            collumn_X.ReadOnly = false;
            collumn_X.DisplayIndex = headerIndex++;
            dataGridView_scanBdInfo.Columns.Add(collumn_X);

            DataGridViewTextBoxColumn collumn_Y = new DataGridViewTextBoxColumn();
            collumn_Y.DataPropertyName = "Y";
            collumn_Y.HeaderText = _scannerBdListHeadNames[4];
            collumn_Y.Name = "Y";
            collumn_Y.ReadOnly = false;
            collumn_Y.DisplayIndex = headerIndex++;
            dataGridView_scanBdInfo.Columns.Add(collumn_Y);

            DataGridViewTextBoxColumn collumn_Width = new DataGridViewTextBoxColumn();
            collumn_Width.DataPropertyName = "Width";
            collumn_Width.HeaderText = _scannerBdListHeadNames[5];
            collumn_Width.Name = "Width";
            collumn_Width.ReadOnly = false;
            collumn_Width.DisplayIndex = headerIndex++;
            dataGridView_scanBdInfo.Columns.Add(collumn_Width);

            DataGridViewTextBoxColumn collumn_Height = new DataGridViewTextBoxColumn();
            collumn_Height.DataPropertyName = "Height";
            collumn_Height.HeaderText = _scannerBdListHeadNames[6];
            collumn_Height.Name = "Height";
            collumn_Height.ReadOnly = false;
            collumn_Height.DisplayIndex = headerIndex++;
            dataGridView_scanBdInfo.Columns.Add(collumn_Height);

            // Columns are defined by hand and bound by DataPropertyName, so automatic generation
            // is turned off before the data source is set.
            dataGridView_scanBdInfo.AutoGenerateColumns = false;
            dataGridView_scanBdInfo.DataSource = _dgvSource;
            dataGridView_scanBdInfo.RowHeadersWidth = 4;
            foreach (var item in dataGridView_scanBdInfo.Columns)
            {
                ((DataGridViewColumn)item).Width = 40;
            }
            ChangeComboBoxtagLug();

        }
        #endregion

        #region 扫描板列表 历史记录

        public void UpdateScanBaordInfo(Common.ScanBoardProperty scanBoard, bool isEditIrregularCabinet = false)
        {
            // Nothing changes unless a cabinet has focus and at least one cabinet is selected;
            // with no focus the attempt is only logged.
            if (dragRectangleGridLayout_Screen.CurFocusedGridInfo != null)
            {
                List<DragRectGridInfo> curSelectedGridInfoList = dragRectangleGridLayout_Screen.CurSelectedGridInfoList;
                if (curSelectedGridInfoList != null && curSelectedGridInfoList.Count > 0)
                {
                    if (isEditIrregularCabinet)
                    {
                        // The coordinate JSON is read from a clone of the applied property, so the
                        // shape is parsed once and shared by every selected cabinet.
                        Dictionary<int, Dictionary<int, List<Point>>> CoordinateForCabinet = JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, List<Point>>>>(((ScanBoardProperty)scanBoard.Clone()).CoordinateForCabinetJsonStr);
                        for (int i = 0; i < curSelectedGridInfoList.Count; i++)
                        {
                            //将异性箱体的中转坐标转换为以（0，0）为起点的坐标，并保存到ScreenVectorList
                            List<Vector<double>[,]> coordinateList = ConcreteOperate.CoordinateConstructTransform(CoordinateForCabinet);
                            List<Point> vectorList = new List<Point>();
                            foreach (var item in coordinateList)
                            {
                                int rowNum = item.GetLength(0);
                                int colNum = item.GetLength(1);
                                for (int j = 0; j < rowNum; j++)
                                {
                                    for (int k = 0; k < colNum; k++)
                                    {
                                        // Cells marked with -1 in either axis are holes in the
                                        // irregular shape and are left out of the outline point
                                        // list.
                                        if (item[j, k][0] != -1 && item[j, k][1] != -1)
                                        {
                                            // Coordinates are rounded half away from zero, so 2.5
                                            // becomes 3 and -2.5 becomes -3, instead of banker's
                                            // rounding to 2 and -2.
                                            int x = (int)Math.Round(item[j, k][0], MidpointRounding.AwayFromZero);
                                            int y = (int)Math.Round(item[j, k][1], MidpointRounding.AwayFromZero);
                                            vectorList.Add(new Point(x, y));
                                        }

                                    }
                                }
                            }
                            curSelectedGridInfoList[i].ScreenVectorList = vectorList;
                            // Each selected cabinet gets its own clone of the applied property, so
                            // editing one cabinet later never changes another.
                            curSelectedGridInfoList[i].ScanBoardProperty = (ScanBoardProperty)scanBoard.Clone();
                            curSelectedGridInfoList[i].Region.Width = curSelectedGridInfoList[i].ScanBoardProperty.Width;
                            curSelectedGridInfoList[i].Region.Height = curSelectedGridInfoList[i].ScanBoardProperty.Height;

                            dragRectangleGridLayout_Screen.updateGridInfo(
                            curSelectedGridInfoList[i],
                            curSelectedGridInfoList[i].SenderIndex,
                            curSelectedGridInfoList[i].PortIndex,
                            curSelectedGridInfoList[i].ConnectIndex,
                            curSelectedGridInfoList[i]);
                        }
                    }
                    else
                    {

                        for (int i = 0; i < curSelectedGridInfoList.Count; i++)
                        {
                            ///删除整个修改扫描板参数的模块，因为不需要了，统一将扫描板的属性对面赋值给ScanBoardProperty,上一步要将旧的值保存下来
                            ScanBoardProperty tempSbProp = (ScanBoardProperty)curSelectedGridInfoList[i].ScanBoardProperty.Clone();

                            curSelectedGridInfoList[i].ScanBoardProperty = (ScanBoardProperty)scanBoard.Clone();
                            curSelectedGridInfoList[i].ScanBoardProperty.CoordinateForCabinetJsonStr = tempSbProp?.CoordinateForCabinetJsonStr;


                            if (curSelectedGridInfoList[i].ScanBoardProperty.IrCabinetProp != null)//普通红外箱体
                            {
                                curSelectedGridInfoList[i].ScanBoardProperty.IrCabinetProp = tempSbProp?.IrCabinetProp;
                            }
                            if (curSelectedGridInfoList[i].ScanBoardProperty.StandardLedModuleProp != null)//标准铜板
                            {
                                // The module property is cloned rather than shared, so later edits
                                // to one cabinet's module do not reach the cabinet it was copied
                                // from.
                                curSelectedGridInfoList[i].ScanBoardProperty.StandardLedModuleProp = (LEDModuleProperty)tempSbProp?.StandardLedModuleProp?.Clone();
                            }
                            curSelectedGridInfoList[i].ScanBoardProperty.ProgramVersion = tempSbProp.ProgramVersion;


                            // Only when the applied parameters carry a config file version is it
                            // replaced by the cabinet's previous one; a null version from the
                            // applied parameters stays null.
                            if (curSelectedGridInfoList[i].ScanBoardProperty.ConfigFileVersion != null)
                            {
                                curSelectedGridInfoList[i].ScanBoardProperty.ConfigFileVersion = tempSbProp.ConfigFileVersion;

                            }
                            // The previous point table is restored only for irregular cabinets
                            // whose applied parameters already hold one; regular cabinets keep the
                            // table from the applied parameters.
                            if (curSelectedGridInfoList[i].ScanBoardProperty.IsIrRegular && curSelectedGridInfoList[i].ScanBoardProperty.PointTableData != null)
                            {
                                curSelectedGridInfoList[i].ScanBoardProperty.PointTableData = tempSbProp?.PointTableData;
                            }

                            // Width, height, module layout and driver counts always come from the
                            // cabinet's previous property, so applying parameters to a mixed
                            // selection keeps each cabinet's size on the canvas unchanged.
                            curSelectedGridInfoList[i].ScanBoardProperty.Width = tempSbProp.Width;
                            curSelectedGridInfoList[i].ScanBoardProperty.Height = tempSbProp.Height;
                            curSelectedGridInfoList[i].ScanBoardProperty.ModuleCols = tempSbProp.ModuleCols;
                            curSelectedGridInfoList[i].ScanBoardProperty.ModuleRows = tempSbProp.ModuleRows;
                            curSelectedGridInfoList[i].ScanBoardProperty.ModuleRows = tempSbProp.ModuleRows;
                            curSelectedGridInfoList[i].ScanBoardProperty.PhysicalDataGroupNum = tempSbProp.PhysicalDataGroupNum;
                            curSelectedGridInfoList[i].ScanBoardProperty.LogicalDataGroupNum = tempSbProp.LogicalDataGroupNum;
                            curSelectedGridInfoList[i].ScanBoardProperty.PointNumberPerDriver = tempSbProp.PointNumberPerDriver;
                            curSelectedGridInfoList[i].ScanBoardProperty.ShiftUnitNum = tempSbProp.ShiftUnitNum;
                            curSelectedGridInfoList[i].ScanBoardProperty.LogicalShiftUnitNum = tempSbProp.LogicalShiftUnitNum;
                            curSelectedGridInfoList[i].ScanBoardProperty.GclkNumPerScan = tempSbProp.GclkNumPerScan;


                            // The grid region is resized from the property after the copy-back, so
                            // the drawn rectangle and the stored cabinet size stay equal.
                            curSelectedGridInfoList[i].Region.Width = curSelectedGridInfoList[i].ScanBoardProperty.Width;
                            curSelectedGridInfoList[i].Region.Height = curSelectedGridInfoList[i].ScanBoardProperty.Height;
                            dragRectangleGridLayout_Screen.updateGridInfo(
                             curSelectedGridInfoList[i],
                             curSelectedGridInfoList[i].SenderIndex,
                             curSelectedGridInfoList[i].PortIndex,
                             curSelectedGridInfoList[i].ConnectIndex,
                             curSelectedGridInfoList[i]);
                        }
                    }


                    // The canvas is redrawn once after all selected cabinets are updated, not once
                    // per cabinet.
                    dragRectangleGridLayout_Screen.InvallidateDraw(false);

                    return;
                }

            }
            else
            {
                SystemLogCtrl.Info("未找到箱体");
            }
        }
        #endregion

        /// <summary>
        /// 修改“三角形”、“正方形”、“圆面模组修改窗体的显示”
        /// </summary>
        private void ChangeComboBoxtagLug()
        {
            // Tag labels are replaced only when the combo box has exactly three items, in red,
            // green, blue order; without a translation the enum name is shown.
            if (comboBox_tag.Items != null && comboBox_tag.Items.Count == 3)
            {
                string str = "";
                if (!CustomTransform.GetLanguageString("Red_tag", _hsLangTable, out str))
                {
                    str = TagColor.Red.ToString();
                }
                comboBox_tag.Items[0] = str;

                if (!CustomTransform.GetLanguageString("Green_tag", _hsLangTable, out str))
                {
                    str = TagColor.Green.ToString();
                }
                comboBox_tag.Items[1] = str;

                if (!CustomTransform.GetLanguageString("Blue_tag", _hsLangTable, out str))
                {
                    str = TagColor.Blue.ToString();
                }
                comboBox_tag.Items[2] = str;
            }

        }

        #region 控件
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_scannerSettingCP;
        private Nova.Control.CrystalButton crystalButton_clearScanBoardCP;
        private Nova.Control.CrystalButton crystalButton_addScanBoardCP;
        private Nova.Control.CrystalButton crystalButton_deleteScanBoardCP;
        private Nova.Control.CrystalButton crystalButton_editScanBoardCP;
        private Nova.Control.DataGridViewBaseEx dataGridView_scanBdInfo;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem ToolStripMenuItem_Add;
        private ToolStripMenuItem ToolStripMenuItem_Edit;
        private ToolStripMenuItem ToolStripMenuItem_Delete;
        private Label label_VirtualMode;
        private CheckBox checkBox_IsUseVirtual;
        private Button button_VirtualMode;
        private Panel panel1;
        private CheckBox checkBox_Distribute;
        private CheckBox checkBox_3DEnable;
        private GroupBox groupBox_screenPositionSP;
        private Label lb_ScreenTotalSize;
        private Label label_flag;
        private Nova.Control.NumberTextBox numberTextBox_TotalH;
        private Nova.Control.NumberTextBox numberTextBox_TotalW;
        private CheckBox chk_IsEnableSync;
        private ToolTip toolTip1;
        public ComplexDragScreenRectangleGrid dragRectangleGridLayout_Screen;
        private GroupBox groupBox_Zoom;
        private HScrollBar hScrollBar1;
        private Label zoom_count;
        private Button button_Sign;
        private ComboBox comboBox_tag;
        private CheckBox checkBox_NotShowLine;
        private Panel panel2;
        private ToolStrip tsrTool;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbOpen;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbAdd;
        private ToolStripButton tsbSub;
        private ToolStripButton tsbBig;
        private ToolStripButton tsbSmall;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbSend;
        private ToolStripButton tsbDownload;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private ComboBox comboBox_port;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem_samePort;
        private ToolStripMenuItem toolStripMenuItem_editPort;
        private ToolStripMenuItem toolStripMenuItem_scrowMirror;
        private ToolStripMenuItem toolStripMenuItem_changeConfig;
        private ToolStripMenuItem toolStripMenuItem_sendParam;
        private ToolStripMenuItem ToolStripMenuItem_CheckPosition;
        private ToolStripMenuItem ToolStripMenuItem_topLevelSelected;
        private Button button_expend;
        private GroupBox groupBox2;
        private Label label1;
        private Button button_Recover;
        private Nova.Control.ComboBoxWithTooltip cmbTransform;
        private Nova.Control.ComboBoxWithTooltip cmbMirror;
        private TextBox txtAngle;
        private RadioButton rdoMirror;
        private RadioButton rdoTransform;
        private Button btnSure;
        private GroupBox groupBox1;
        private CheckBox chkBorder;
        private CheckBox chkLine;
        private CheckBox chkLocation;
        private CheckBox checkBox_Str;
        private Button button_DeleteAll;
        private GroupBox groupBox_reline;
        private Button button_cabinetDown;
        private Button button_cabinetUp;
        private Label label3;
        private Button button_clear;
        private Button button_esc;
        private Button button_backup;
        private CheckBox checkBox_AutoLine;
        private Button button_Route;
        private Button button_outBMP;
        private Label labInfo;
        private System.Windows.Forms.Timer timerRefrshScanCard;
        private ToolStripMenuItem ToolStripMenuItem_Alignment;
        private ToolStripMenuItem ToolStripMenuItem_leftside;
        private ToolStripMenuItem ToolStripMenuItem_rightside;
        private ToolStripMenuItem ToolStripMenuItem_middleside;
        private ToolStripMenuItem ToolStripMenuItem_scatter;
        private ToolStripMenuItem ToolStripMenuItem_stretching;
        private ToolStripMenuItem ToolStripMenuItem_scatterscope;
        private ToolStripMenuItem ToolStripMenuItem_scatterall;
        private ToolStripMenuItem ToolStripMenuItem_mutiscatterall;
        private ToolStripMenuItem ToolStripMenuItem_toSector;
        private Nova.Control.ComboBoxWithTooltip comboBox_sender;
        private Button crystalButton_SectorRotate;
        #endregion
    }
}
