/*
 * Adjusts a display's colour temperature and colour gamut from a WinForms control and reports each
 * change as a 32-byte data block. InitData builds a CommandCommander, resolves a per-screen config
 * folder, loads the preset temperature table, the saved gamut schemes and the temperature-to-RGB
 * mapping, then starts two device reads. Their callbacks store the scan board data, select
 * matching UI entries and only then attach the slider and list handlers. Slider release, Enter in
 * the text box, preset choice and gamut choice send commands and, on success, update the shared
 * BColorData buffer, which is handed to completeOrderEventHandler on a thread-pool task. Status
 * text, replaceable through SetLanguage, goes to the host's NotifyCommInfoDele in green or red.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using Nova.Correct.ComputeCommon;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Properties;
using SyveTra.LCTCommandManager;
using SyveTra.LCTCommandManager.Manager;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.DataClass;
using Matrix = MatrixEx.Matrix;
using System.Threading.Tasks;
using ColorTemperatureXML;
using Nova.ColorTemperatureXML;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Implements ILCTFunctionForm, but its UpdateLanguage and UpdateFont members return true
    /// without changing anything; localisation goes through SetLanguage and InitReLoadLang instead.
    /// </summary>
    public class UC_BColorManager : UserControl, ILCTFunctionForm
    {
        /// <summary>
        /// 下发命令类
        /// </summary>
        private CommandCommander _commandCommander;
        /// <summary>
        /// 通知通讯结果的委托
        /// </summary>
        private NotifyCommInfoDele _notifyCommInfoDele;
        /// <summary>
        /// 服务代理
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// 箱体接收卡属性
        /// </summary>
        private ScanBoardProperty _scanBoardProp;
        /// <summary>
        /// 全局亮度信息
        /// </summary>
        private GRGBVBrightInfo _grgbvBrightInfo;
        /// <summary>
        /// 数值固定亮度
        /// </summary>
        private const Single MaxFixeledBrightValue = 255f;
        /// <summary>
        ///芯片自研属性
        /// </summary>
        private ChipInherentProperty _chipBuildInAttributeDict;
        /// <summary>
        /// 物理屏信息
        /// </summary>
        private PhysicalDisplayInfo _physicalDisplayInfo = null;
        /// <summary>
        /// B色数据
        /// </summary>
        private BColorData _bColorData = new BColorData();
        /// <summary>
        /// BT色域语言文件参数
        /// </summary>
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// Subscribers receive the array returned by BColorData.GetArray, which is the control's
        /// own 32-byte buffer, so later adjustments change the same array they were given.
        /// </summary>
        public delegate void CompleteBOrderAEventHandler(byte[] bColorData);
        /// <summary>
        /// 返回B色色温数据（bin文件数据）
        /// </summary>
        public CompleteBOrderAEventHandler completeOrderEventHandler;

        /// <summary>
        /// Raised through CompleteColorGamutModeFunc, which in this file is called only after the
        /// device accepts the command that turns colour restore off.
        /// </summary>
        public delegate void ColorGamutModeEventHandler();
        /// <summary>
        /// 返回是否进入色域调节模式事件集
        /// </summary>
        public ColorGamutModeEventHandler colorGamutModeEventHandler;
        /// <summary>
        /// 专家阶段的语言加载文件
        /// </summary>
        private string _frmProfessorFile;
        /// <summary>
        /// 协议语言文件
        /// </summary>
        private string _protocalLangFile;
        /// <summary>
        /// 色温表文件地址
        /// </summary>
        private string _colorTempTableFilePath = string.Empty;
        /// <summary>
        /// 色温表文件名
        /// </summary>
        public readonly string CORTEMPFILENAME = "ClrTempFile.clrtemp";
        /// <summary>
        /// 色温亮度值映射表文件名
        /// </summary>
        private readonly string COLORTEMP_MAPPING_FILENAME = Common.ConstValue.COMMONDATA_PATH + "\\" + "ColorTRGBMapping.bin";
        /// <summary>
        /// 色温值，亮度映射表
        /// </summary>
        private Dictionary<int, ColorTempRGBMapping> _colorTempList = new Dictionary<int, ColorTempRGBMapping>();
        /// <summary>
        /// 色温表
        /// </summary>
        private ColorTempTable _colorTempTable = new ColorTempTable();
        /// <summary>
        /// 色温计算操作类
        /// </summary>
        private Nova.Correct.ComputeCommon.CommonMethod _calColorTemp = new Nova.Correct.ComputeCommon.CommonMethod();

        /// <summary>
        /// 定制化界面
        /// </summary>
        private Form_ProfessorSetting _frmProfessor = null;
        /// <summary>
        /// 色域表文件地址
        /// </summary>
        private string _colorRestoreFilePath = string.Empty;
        /// <summary>
        /// 色域还原调节列表
        /// </summary>
        private List<AddColorRestoreInfo> _colorRestoreAddInfoList = new List<AddColorRestoreInfo>();

        /// <summary>
        /// 不启用色域调节
        /// </summary>
        private string s_closeColorRestore = "不启用";
        /// <summary>
        /// 读取屏体属性成功
        /// </summary>
        private string s_readSBSuccess = "读取成功";
        /// <summary>
        /// 读取屏体属性失败
        /// </summary>
        private string s_readSBFail = "读取失败";


        /// <summary>
        /// 读取色域调节表成功
        /// </summary>
        private string s_readColorRestoreSuccess = "读取色域成功";

        /// <summary>
        /// 读取色域调节表失败
        /// </summary>
        private string s_readColorRestoreFail = "读取色域失败";
        /// <summary>
        /// 下发色域调节表成功
        /// </summary>
        private string s_SendColorRestoreSuccess = "设置色域成功";
        /// <summary>
        /// 下发色域调节表失败
        /// </summary>
        private string s_SendColorRestoreFail = "设置色域失败";
        /// <summary>
        /// 下发色温数据成功
        /// </summary>
        private string s_SendColorTempSuccess = "设置色温成功";
        /// <summary>
        /// 下发色温数据失败
        /// </summary>
        private string s_SendColorTempFail = "设置色温失败";

        /// <summary>
        /// 色温方案非法
        /// </summary>
        private string s_InvalidColorTempFile = "自定义色温表中无匹配信息";

        /// <summary>
        /// Only builds the child controls; InitData must run before any send path, since the scroll
        /// and selection handlers use _commandCommander directly and it stays null until then.
        /// </summary>
        public UC_BColorManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新语言文件
        /// </summary>
        /// <param name="frmProfessorFile"></param>
        /// <param name="protocalLangFile"></param>
        public void InitReLoadLang(string frmProfessorFile, string protocalLangFile)
        {
            // These two paths are read only when Button_ADD_Click or Button_AddColorRestore_Click
            // creates the shared Form_ProfessorSetting, so calling this after that form exists
            // does not change the already created instance.
            _frmProfessorFile = frmProfessorFile;
            _protocalLangFile = protocalLangFile;
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="hsLangTable"></param>
        public void SetLanguage(Hashtable hsLangTable)
        {
            // Every label is replaced from the table, and GetLanguageInfo returns an empty string
            // for a missing key, so a key absent from the table blanks that message rather than
            // keeping its Chinese default.
            _hsLangTable = hsLangTable;
            s_closeColorRestore = GetLanguageInfo("s_closeColorRestore");
            s_readSBSuccess = GetLanguageInfo("s_readSBSuccess");
            s_readSBFail = GetLanguageInfo("s_readSBFail");
            s_readColorRestoreSuccess = GetLanguageInfo("s_readColorRestoreSuccess");
            s_readColorRestoreFail = GetLanguageInfo("s_readColorRestoreFail");
            s_SendColorRestoreSuccess = GetLanguageInfo("s_SendColorRestoreSuccess");
            s_SendColorRestoreFail = GetLanguageInfo("s_SendColorRestoreFail");
            s_SendColorTempSuccess = GetLanguageInfo("s_SendColorTempSuccess");
            s_SendColorTempFail = GetLanguageInfo("s_SendColorTempFail");
            s_InvalidColorTempFile = GetLanguageInfo("s_InvalidColorTempFile");
            // Only the 'disable' label is guarded against empty, because it is also the text of
            // the first gamut button; InitializeColorRestore later selects that button by this
            // same string, so the two must stay in step.
            if (!string.IsNullOrEmpty(s_closeColorRestore))
            {
                this.uC_PopButtonList_ColorRestore.UpdataCloseColor(s_closeColorRestore);
            }
        }

        /// <summary>
        /// 获取语言
        /// </summary>
        /// <param name="mark"></param>
        /// <returns></returns>
        private string GetLanguageInfo(string mark)
        {
            // Keys are lowercased before lookup, so the table must hold lowercase keys:
            // 's_readSBSuccess' is looked up as 's_readsbsuccess'. A null table or a missing key
            // yields an empty string.
            if (_hsLangTable != null && _hsLangTable.Contains(mark.ToLower()))
            {
                return (string)_hsLangTable[mark.ToLower()];
            }
            return "";
        }

        /// <summary>
        /// 初始化配置信息
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="physicalDisplayInfo"></param>
        /// <param name="senderRedundancyDic"></param>
        /// <param name="notifyCommInfoDele"></param>
        public void InitData(ILCTServerBaseProxy serverProxy, PhysicalDisplayInfo physicalDisplayInfo, Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic, NotifyCommInfoDele notifyCommInfoDele)
        {
            this._chipBuildInAttributeDict = new ChipInherentProperty();

            _commandCommander = new CommandCommander(serverProxy, physicalDisplayInfo, senderRedundancyDic);
            _notifyCommInfoDele = notifyCommInfoDele;
            _physicalDisplayInfo = physicalDisplayInfo;

            _serverProxy = serverProxy;

            // Returns the per-screen folder and creates it if missing; when the serial part before
            // the first '-' is empty it returns an empty string, and Path.Combine then yields the
            // bare file names, relative to the process working directory.
            string colorTempFileFolderPath = this.SetColorTempConfigInfo(physicalDisplayInfo);
            _colorTempTableFilePath = System.IO.Path.Combine(colorTempFileFolderPath, this.CORTEMPFILENAME);
            // SetCommunicateResultWithBT checks and opens the path held in the
            // _colorTempTableFilePath field, so the assignment on the previous line has to come
            // first.
            _colorTempTable = this.SetCommunicateResultWithBT(_colorTempTableFilePath);
            InitColorTempTableUI(_colorTempTable);

            _colorRestoreFilePath = System.IO.Path.Combine(colorTempFileFolderPath, ConstValue.Color_RESTORE_LIST_FILE_SUFFIX_NAME);
            // LoadAddColorRestoreListFromFile matches schemes by
            // _physicalDisplayInfo.PhysicalScreenSN, which is why the display info is stored above
            // before this call.
            _colorRestoreAddInfoList = LoadAddColorRestoreListFromFile(_colorRestoreFilePath);
            // After the gamut buttons are built, the temperature-to-RGB mapping is loaded and two
            // device reads are started; their callbacks, not this method, fill _scanBoardProp and
            // _grgbvBrightInfo and attach the user handlers, so those stay unset until the reads
            // complete.
            InitColorRestoreUI(_colorRestoreAddInfoList);
            //读取表格色域数据
            _colorTempList = LoadTheColorTempFile(this.COLORTEMP_MAPPING_FILENAME);
            //读取全局亮度数据
            _commandCommander.ReadScanBoardProperty(CompleteReadSBEventHandler);
            //读取色彩还原数据
            _commandCommander.ReadScreenRestoreInfo(CompleteReadColorRestoreHandler);
        }

        /// <summary>
        /// Fails at once through the caller's callback when InitData has not run or the scan board
        /// read has not yet succeeded, because the gain command is built against _scanBoardProp.
        /// </summary>
        public void SendRGBGain(Common.GainInfo rgbGainInfo, CompleteOrderEventHandler completeOrderEventHandler)
        {
            if (_commandCommander == null || _scanBoardProp == null)
            {
                completeOrderEventHandler(OrderResults.Fail);
                return;
            }
            _commandCommander.SendRGBVGain(_scanBoardProp, rgbGainInfo, completeOrderEventHandler);
        }
        /// <summary>
        /// 读取色彩还原数据
        /// </summary>
        /// <param name="res"></param>
        private void CompleteReadColorRestoreHandler(ColorRestoreArgs res)
        {
            // On success the device's adjust matrix is copied into bytes 0–8 of the shared buffer
            // and pushed to subscribers before the gamut buttons are synced to the device state.
            if (res.Results == OrderResults.Success)
            {
                NotifyCommInfoDeleToForm(true, s_readColorRestoreSuccess);
                _bColorData.Updata(res.colorRestoreComand.ColorRestore.AdjustMatrix);
                CompleteOrderEventHandlerFunc(_bColorData);
                //初始化色彩还原数据
                InitializeColorRestore(res.colorRestoreComand, _colorRestoreAddInfoList);
                // The selection handler is attached after InitializeColorRestore has selected the
                // matching button, so on the first read that programmatic selection cannot reach
                // this control's send handler.
                this.uC_PopButtonList_ColorRestore.SelectPopButtonChangedEvent += UC_PopButtonList_ColorRestore_SelectPopButtonChangedEvent;
            }
            else
            {
                NotifyCommInfoDeleToForm(false, s_readColorRestoreFail);
            }
        }

        /// <summary>
        /// 读取箱体属性回调事件
        /// </summary>
        /// <param name="res"></param>
        private void CompleteReadSBEventHandler(ReadSBArgs res)
        {
            // On success this callback sets the control's baseline: _scanBoardProp and a
            // byte-sized brightness snapshot are stored, bytes 18–24 of the buffer are seeded, and
            // InitializeColor picks the slider position or precise mode from the mapping table.
            if (res.Results == OrderResults.Success)
            {
                NotifyCommInfoDeleToForm(true, s_readSBSuccess);
                _scanBoardProp = res.ScanBoardProperty;
                _grgbvBrightInfo = GetGRGBVBrightInfo(_scanBoardProp);
                _bColorData.Updata(_grgbvBrightInfo.BrightValue, _grgbvBrightInfo.RedBright, _grgbvBrightInfo.GreenBright, _grgbvBrightInfo.BlueBright);
                _bColorData.UpdataGain((byte)res.ScanBoardProperty.RedGain, (byte)res.ScanBoardProperty.GreenGain, (byte)res.ScanBoardProperty.BlueGain);
                InitializeColor(_colorTempList, _grgbvBrightInfo);
                // The preset and slider handlers are attached here, after _grgbvBrightInfo is set,
                // because UC_PopButtonList1_SelectPopButtonChangedEvent reads its BrightValue;
                // scrolling before this point is not handled.
                this.uC_PopButtonList1.SelectPopButtonChangedEvent += UC_PopButtonList1_SelectPopButtonChangedEvent;
                this.hScrollBar_ColorTemp.Scroll += new ScrollEventHandler(hScrollBar_ColorTemp_Scroll);
            }
            else
            {
                // A failed read leaves _scanBoardProp null, so the whole control is disabled to
                // block adjustments that depend on it.
                NotifyCommInfoDeleToForm(false, s_readSBFail);
                //读取失败锁屏
                SetThisEnable(false);
            }

        }


        /// <summary>
        /// 设置本控件可进行否点击
        /// </summary>
        /// <param name="enabled">是否可点击</param>
        private void SetThisEnable(bool enabled)
        {
            // Device callbacks may arrive on a worker thread; Invoke marshals the change to the UI
            // thread and waits for it to finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    this.Enabled = enabled;
                }
                    ));
            }
            else
            {
                this.Enabled = enabled;
            }
        }

        /// <summary>
        /// 获取箱体接收卡属性
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private GRGBVBrightInfo GetGRGBVBrightInfo(ScanBoardProperty scanBoardProp)
        {
            // Each property is cast to byte in slot order global, R, G, B, V; in the default
            // unchecked context a value wider than a byte keeps its low 8 bits, e.g. 300 becomes
            // 44. Null input yields null, which InitializeColor treats as nothing to show.
            if (scanBoardProp == null)
            {
                return null;
            }
            else
            {
                byte gBright = (byte)(scanBoardProp.Brightness);
                byte rBright = (byte)(scanBoardProp.RedBright);
                byte gBright2 = (byte)(scanBoardProp.GreenBright);
                byte bBright = (byte)(scanBoardProp.BlueBright);
                byte v = (byte)(scanBoardProp.VRedBright);
                return new GRGBVBrightInfo(gBright, rBright, gBright2, bBright, v);
            }
        }


        /// <summary>
        /// 获取色温调节信息
        /// </summary>
        /// <param name="colorTempBrightInfo"></param>
        /// <returns></returns>
        private GRGBVBrightInfo GetGRGBVBrightInfo(ColorTempBrightInfo colorTempBrightInfo)
        {
            // Builds the same five-slot snapshot from a colour temperature entry; the V slot is
            // filled from RedBright, like the fourth byte that ClcRGBValueByForm and ClcRGBValue
            // also copy from red.
            if (colorTempBrightInfo == null)
            {
                return null;
            }
            else
            {
                byte gBright = (byte)(colorTempBrightInfo.BrightValue);
                byte rBright = colorTempBrightInfo.RedBright;
                byte gBright2 = colorTempBrightInfo.GreenBright;
                byte bBright = colorTempBrightInfo.BlueBright;
                byte v = colorTempBrightInfo.RedBright;
                return new GRGBVBrightInfo(gBright, rBright, gBright2, bBright, v);
            }

        }

        /// <summary>
        /// 初始化色温表UI
        /// </summary>
        /// <param name="colorTempTable"></param>
        private void InitColorTempTableUI(ColorTempTable colorTempTable)
        {
            // The list is cleared in both branches, so a missing or empty table leaves no preset
            // buttons. Each button's text is the segment's ColorTempValue, the same string
            // UC_PopButtonList1_SelectPopButtonChangedEvent searches for, so with duplicate labels
            // the first segment wins.
            if (colorTempTable == null || colorTempTable.ColorTempSegmentList == null || colorTempTable.ColorTempSegmentList.Count == 0)
            {
                this.uC_PopButtonList1.ClearRadioButton();
                return;
            }
            this.uC_PopButtonList1.ClearRadioButton();
            for (int i = 0; i < colorTempTable.ColorTempSegmentList.Count; i++)
            {
                this.uC_PopButtonList1.AddRadioButton(colorTempTable.ColorTempSegmentList[i].ColorTempValue);
            }
        }

        /// <summary>
        /// 初始化色域调节框
        /// </summary>
        /// <param name="colorRestoreAddInfoList"></param>
        private void InitColorRestoreUI(List<AddColorRestoreInfo> colorRestoreAddInfoList)
        {
            // An empty list returns without clearing, so buttons from an earlier load stay
            // visible. Otherwise the 'disable' button comes first, then one button per scheme
            // name; choosing the 'disable' label normally matches no scheme and leads to the
            // restore-off command.
            if (colorRestoreAddInfoList == null || colorRestoreAddInfoList.Count == 0)
            {
                return;
            }
            this.uC_PopButtonList_ColorRestore.ClearRadioButton();
            this.uC_PopButtonList_ColorRestore.AddRadioButton(s_closeColorRestore); //关闭色域调节
            for (int i = 0; i < colorRestoreAddInfoList.Count; i++)
            {
                this.uC_PopButtonList_ColorRestore.AddRadioButton(colorRestoreAddInfoList[i].ColorRestoreName);
            }
        }

        /// <summary>
        /// 通知通讯结果至主窗体
        /// </summary>
        /// <param name="isSuccess"></param>
        /// <param name="defaultMsg"></param>
        private void NotifyCommInfoDeleToForm(bool isSuccess, String defaultMsg)
        {
            // A null delegate drops the message silently; success is shown in green and failure in
            // red.
            if (_notifyCommInfoDele != null)
            {
                if (isSuccess)
                {
                    _notifyCommInfoDele(defaultMsg, Color.Green);
                }
                else
                {
                    _notifyCommInfoDele(defaultMsg, Color.Red);
                }
            }
        }

        /// <summary>
        /// 初始化色温控件
        /// </summary>
        private void InitializeColor(Dictionary<Int32, ColorTempRGBMapping> colorTempList, GRGBVBrightInfo grgbvBrightInfo)
        {

            // Looks for a mapping entry whose red, green and blue brightness equal the device's
            // current values, and the first match in dictionary enumeration order decides. A match
            // inside the slider range moves the slider and text box to its temperature; no match
            // switches to precise mode.
            if (colorTempList == null || colorTempList.Count == 0 || grgbvBrightInfo == null)
            {
                return;
            }
            foreach (var item in colorTempList.Keys)
            {
                if (colorTempList[item].RedBright == grgbvBrightInfo.RedBright &&
                    colorTempList[item].GreenBright == grgbvBrightInfo.GreenBright &&
                    colorTempList[item].BlueBright == grgbvBrightInfo.BlueBright)
                {
                    // HScrollBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum
                    // (1700..9600 as designed), so an out-of-range match returns early and leaves
                    // both the slider and the mode unchanged.
                    if (colorTempList[item].ColorTemp > this.hScrollBar_ColorTemp.Maximum || colorTempList[item].ColorTemp < this.hScrollBar_ColorTemp.Minimum)
                    {
                        return;
                    }
                    int colorTempValue = colorTempList[item].ColorTemp;
                    if (this.hScrollBar_ColorTemp.InvokeRequired)
                    {
                        this.hScrollBar_ColorTemp.Invoke(new MethodInvoker(delegate ()
                        {
                            this.hScrollBar_ColorTemp.Value = colorTempValue;
                            this.numberTextBox_ColorTemp.Text = colorTempValue.ToString();
                        }
                        ));
                    }
                    else
                    {
                        this.hScrollBar_ColorTemp.Value = colorTempValue;
                        this.numberTextBox_ColorTemp.Text = colorTempValue.ToString();
                    }
                    return;
                }
            }
            // Checking the precise radio button raises RadioButton_cabinetRotate_CheckedChanged,
            // which disables the slider and enables the preset list and add button.
            if (this.radioButton_cabinetRotate.InvokeRequired)
            {
                this.radioButton_cabinetRotate.Invoke(new MethodInvoker(delegate ()
                {
                    this.radioButton_cabinetRotate.Checked = true;
                }
                ));
            }
            else
            {
                this.radioButton_cabinetRotate.Checked = true;
            }
        }

        /// <summary>
        /// 切换语言的函数
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        /// <param name="proxyLangName">代理语言信息</param>
        /// <returns>成功返回true,失败返回false.</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            return true;
        }

        /// <summary>
        /// 改变字体的函数
        /// </summary>
        /// <param name="windowFont">窗口的字体</param>
        /// <returns>字体成功则返回true,否则为false.</returns>
        public bool UpdateFont(Font windowFont)
        {
            return true;
        }

        #region 色温表调节等相关代码
        /// <summary>
        /// 加载表格色域数据
        /// </summary>
        /// <returns></returns>
        private Dictionary<Int32, ColorTempRGBMapping> LoadTheColorTempFile(string colortemp_mapping_filename)
        {
            // Entries are keyed by ColorTemp and the first entry for a temperature wins over later
            // duplicates. If the loader yields a null list the result is an empty dictionary,
            // which sends ClcRGBValueByForm down the computed path.
            Dictionary<Int32, ColorTempRGBMapping> colorTempList = new Dictionary<int, ColorTempRGBMapping>();
            List<ColorTempRGBMapping> tmplist;

            // 5.4 加载色温与亮度调节信息
            ColorTempRGBMapFileCreator.LoadFromFile(colortemp_mapping_filename, out tmplist);

            if (tmplist != null)
            {
                //初始化corretionSectionDict
                for (int i = 0; i < tmplist.Count; i++)
                {
                    ColorTempRGBMapping item = tmplist[i];     //只添加曲线的类型，因为在查找值时会按需判断是否自定义配置
                    if (item.MapType == ColorTempRGBMappingType.Curve)
                    {
                        if (!colorTempList.ContainsKey(item.ColorTemp))
                        {
                            colorTempList.Add(item.ColorTemp, item);
                        }
                    }
                }
            }
            return colorTempList;
        }

        /// <summary>
        /// Rounds the slider position down to a multiple of 100 for display and sending, e.g. 6549
        /// → 65 → 6500; the slider's own Value is not snapped. The text updates on every scroll
        /// event, but the device command goes out only when the event type is EndScroll.
        /// </summary>
        private void hScrollBar_ColorTemp_Scroll(object sender, ScrollEventArgs e)
        {
            int colorTempValue = this.hScrollBar_ColorTemp.Value;
            colorTempValue /= 100;
            colorTempValue *= 100;
            this.numberTextBox_ColorTemp.Text = colorTempValue.ToString();
            if (e != null)
            {
                if (e.Type == ScrollEventType.EndScroll)
                {
                    // The four bytes are R, G, B and a repeat of R; on success only bytes 19–21 of
                    // the buffer change, leaving the global brightness in byte 18 as it was.
                    var rgbvBrightData = ClcRGBValueByForm(colorTempValue, _colorTempList);
                    _commandCommander.SendRGBVBright(rgbvBrightData, (res) =>
                    {
                        if (res == OrderResults.Success)
                        {
                            _bColorData.Updata(rgbvBrightData[0], rgbvBrightData[1], rgbvBrightData[2]);
                            CompleteOrderEventHandlerFunc(_bColorData);
                            NotifyCommInfoDeleToForm(true, s_SendColorTempSuccess);
                        }
                        else
                        {
                            NotifyCommInfoDeleToForm(false, s_SendColorTempFail);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// 色温文本修改后回车下发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numberTextBox_ColorTemp_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // int.TryParse leaves 0 on bad text, which falls below Minimum and resets the text to
            // the slider's value. The upper bound is Maximum − 100 = 9500, just under 9501, the
            // highest value user scrolling reaches with Maximum 9600 and LargeChange 100. E.g.
            // '12000' resets to the slider value, say '6550', which then passes the length test,
            // is rounded to 6500 and sent.
            int value;
            int.TryParse(this.numberTextBox_ColorTemp.Text, out value);
            if (value > (this.hScrollBar_ColorTemp.Maximum - 100) || value < this.hScrollBar_ColorTemp.Minimum)
            {
                this.numberTextBox_ColorTemp.Text = this.hScrollBar_ColorTemp.Value.ToString();
            }
            int Value2 = 0;
            // Text still in range but not four characters long, such as text with leading zeros or
            // whitespace that TryParse accepts, is replaced by the rounded slider value and
            // nothing is sent. Four-character text like '7250' becomes 7200, moves the slider and
            // is sent.
            if (this.numberTextBox_ColorTemp.Text.Length != 4)
            {
                Value2 = int.Parse(this.hScrollBar_ColorTemp.Value.ToString());
                Value2 /= 100;
                Value2 *= 100;
                this.numberTextBox_ColorTemp.Text = Value2.ToString();
            }
            else
            {
                Value2 = int.Parse(this.numberTextBox_ColorTemp.Text);
                Value2 /= 100;
                Value2 *= 100;
                this.hScrollBar_ColorTemp.Value = Value2;
                // Setting Value in code does not raise the Scroll event, so the handler is called
                // directly with a synthetic EndScroll to make it send.
                this.hScrollBar_ColorTemp_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, this.hScrollBar_ColorTemp.Value));
            }
        }


        /// <summary>
        /// 初始化色温表文件目录结构
        /// </summary>
        /// <param name="info"></param>
        private string SetColorTempConfigInfo(PhysicalDisplayInfo info)
        {
            // The serial is split on '-' and the first part names the folder. When that part is 16
            // characters or there are exactly two parts, it is regrouped into four blocks of four
            // and the second part, read as hex, plus one names a Screen subfolder:
            // 'AAAABBBBCCCCDDDD-0A' gives 'AAAA-BBBB-CCCC-DDDD\Screen11'. If the conversion or
            // Substring throws, the exception is logged and the ungrouped folder is kept, since
            // config_folder_name is reassigned only after both steps succeed.
            string[] tmparray = info.PhysicalScreenSN.Split('-');
            string tmpsn = tmparray[0];
            if (string.IsNullOrEmpty(tmpsn))
            {
                return string.Empty;
            }

            // The base name is the constant prefix joined to the first serial part, with no
            // separator added here.
            string config_folder_name = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + tmpsn;

            if ((tmpsn.Length == 16) || (tmparray.Length == 2))
            {
                try
                {
                    int physicalscreennum = Convert.ToInt32(tmparray[1], 16) + 1;
                    tmpsn = string.Format("{0}-{1}-{2}-{3}", tmpsn.Substring(0, 4), tmpsn.Substring(4, 4), tmpsn.Substring(8, 4), tmpsn.Substring(12, 4));
                    config_folder_name = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + tmpsn + "\\Screen" + physicalscreennum.ToString();

                }
                catch (Exception exp)
                {
                    SystemLogCtrl.Error("处理UC_BColorManager >> SetColorTempConfigInfo时异常:" + exp.Message);
                }


            }
            // Directory.CreateDirectory also creates any missing parent folders along the path.
            if (!System.IO.Directory.Exists(config_folder_name))
            {
                System.IO.Directory.CreateDirectory(config_folder_name);
            }
            return config_folder_name;
        }

        /// <summary>
        /// 初始化色温表数据
        /// </summary>
        /// <param name="colorTempTableFilePath"></param>
        public ColorTempTable SetCommunicateResultWithBT(string colorTempTableFilePath)
        {
            // A missing file, or an XML file that fails to open (tmpret false), gives an empty
            // ColorTempTable, which InitColorTempTableUI shows as no preset buttons.
            ColorTempTable tmpColorTempTable = new ColorTempTable();
            if (System.IO.File.Exists(_colorTempTableFilePath))
            {
                bool tmpret;
                var colorTempTableFile = new Files.ColorTempTableXml(_colorTempTableFilePath, Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, out tmpret);
                if (tmpret)
                {
                    colorTempTableFile.GetColorTempTableInfo(out tmpColorTempTable);
                }
            }
            return tmpColorTempTable;
        }

        /// <summary>
        /// 从弹栈中选择a色法的方案后进行的调节
        /// </summary>
        /// <param name="colorTempName"></param>
        private void UC_PopButtonList1_SelectPopButtonChangedEvent(string colorTempName)
        {
            // Finds the first segment whose label equals the chosen button text under ordinal
            // comparison and picks the entry for the current global brightness; _grgbvBrightInfo
            // is set in CompleteReadSBEventHandler before this handler is attached.
            ColorTempBrightInfo colorTempBrightInfo;
            if (_colorTempTable == null || _colorTempTable.ColorTempSegmentList == null || _colorTempTable.ColorTempSegmentList.Count == 0 || string.IsNullOrWhiteSpace(colorTempName))
            {
                return;
            }
            var nowColorTemp = _colorTempTable.ColorTempSegmentList.Find(w => string.Equals(w.ColorTempValue, colorTempName));
            colorTempBrightInfo = GetColorTempInfo(nowColorTemp, _grgbvBrightInfo.BrightValue);
            // A null here means no segment has this label or the segment has no brightness
            // entries.
            if (colorTempBrightInfo == null)
            {
                //说明这个方案找不到
                NotifyCommInfoDeleToForm(false, s_InvalidColorTempFile);
                return;
            }
            // On success bytes 18–24 of the buffer take the preset's brightness and gains, with
            // byte 18 holding the BrightValue computed by GetColorTempInfo.
            _commandCommander.SendGRGBVBrightAndGain(colorTempBrightInfo, _scanBoardProp, (res) =>
                {
                    if (res == OrderResults.Success)
                    {
                        _bColorData.Updata(colorTempBrightInfo);
                        CompleteOrderEventHandlerFunc(_bColorData);
                        NotifyCommInfoDeleToForm(true, s_SendColorTempSuccess);
                    }
                    else
                    {
                        NotifyCommInfoDeleToForm(false, s_SendColorTempFail);
                    }
                });
        }

        /// <summary>
        /// 获取色温值信息
        /// </summary>
        /// <param name="nowColorTemp"></param>
        /// <param name="brightValue"></param>
        /// <returns></returns>
        private ColorTempBrightInfo GetColorTempInfo(ColorTempSegment nowColorTemp, byte brightValue)
        {
            // Converts the 0–255 global brightness to a percentage, e.g. 128 → 128*100/255 = 50.19
            // → 50, then copies the R/G/B brightness and gains of the entry with exactly that
            // percentage and returns global brightness 255. Without an exact match it falls back
            // to the candidate chosen below and scales the global brightness instead.
            if (nowColorTemp == null || nowColorTemp.ColorTempBrighInfoList == null || nowColorTemp.ColorTempBrighInfoList.Count == 0)
            {
                return null;
            }
            ColorTempBrightInfo rebackBrighInfo = new ColorTempBrightInfo();
            int tmpBright = (int)(brightValue * 100 / MaxFixeledBrightValue);
            rebackBrighInfo.BrightValue = 255;
            var tmpList = nowColorTemp.ColorTempBrighInfoList;
            for (int i = 0; i < tmpList.Count; i++)
            {
                if (tmpBright == tmpList[i].BrightValue)
                {
                    rebackBrighInfo.BlueBright = tmpList[i].BlueBright;
                    rebackBrighInfo.GreenBright = tmpList[i].GreenBright;
                    rebackBrighInfo.RedBright = tmpList[i].RedBright;
                    rebackBrighInfo.BlueGain = tmpList[i].BlueGain;
                    rebackBrighInfo.GreenGain = tmpList[i].GreenGain;
                    rebackBrighInfo.RedGain = tmpList[i].RedGain;
                    rebackBrighInfo.BrightValue = 255;
                    return rebackBrighInfo;
                }
            }
            int mindiffIndex = -1;//相较于nowBrightFor，偏差值最小
            int mindiffValue = 0;
            // Candidate search starts with the first entry, then moves to any later entry above
            // the current percentage and below the candidate's value. With entries 100, 80, 60 at
            // 50%: 100 → 80 → 60, giving BrightValue min(255, 255*50/60 = 212.5) = 212. With
            // entries 40, 80 at 50%, 80 is not below 40, so 40 stays and 255*50/40 = 318.75 is
            // capped at 255.
            for (int i = 0; i < tmpList.Count; i++)
            {
                if (i == 0)
                {
                    mindiffIndex = i;
                    mindiffValue = tmpList[i].BrightValue;
                    continue;
                }
                if (tmpBright < tmpList[i].BrightValue && mindiffValue > tmpList[i].BrightValue)
                {
                    mindiffIndex = i;
                    mindiffValue = tmpList[i].BrightValue;
                }
            }
            // The list is non-empty past the first guard and index 0 is taken on the first pass,
            // so an index is always chosen here.
            if (mindiffIndex != -1)
            {
                rebackBrighInfo.BlueBright = tmpList[mindiffIndex].BlueBright;
                rebackBrighInfo.GreenBright = tmpList[mindiffIndex].GreenBright;
                rebackBrighInfo.RedBright = tmpList[mindiffIndex].RedBright;
                rebackBrighInfo.BlueGain = tmpList[mindiffIndex].BlueGain;
                rebackBrighInfo.GreenGain = tmpList[mindiffIndex].GreenGain;
                rebackBrighInfo.RedGain = tmpList[mindiffIndex].RedGain;
                // BrightValue still holds 255 from above, so this scales 255 by the current
                // percentage over the chosen entry's BrightValue, capped at 255.
                rebackBrighInfo.BrightValue = (byte)Math.Min(MaxFixeledBrightValue, rebackBrighInfo.BrightValue * tmpBright / (float)mindiffValue);
            }

            return rebackBrighInfo;
        }

        /// <summary>
        /// 新建色温方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_ADD_Click(object sender, EventArgs e)
        {
            // The dialog instance is shared with Button_AddColorRestore_Click and is configured
            // only when created; a modal form that is closed is hidden rather than disposed, so a
            // later click reuses the instance with the settings it was created with.
            if (_frmProfessor == null || _frmProfessor.IsDisposed)
            {
                _frmProfessor = new Form_ProfessorSetting(new Dictionary<string, List<SenderRedundancyInfo>>());
                _frmProfessor.ConfigCategory = 2;//色温调节
                _frmProfessor.IsDemoMode = false; //不是演示模式
                _frmProfessor.UpdateLanguage(_frmProfessorFile, _protocalLangFile);
                _frmProfessor.UpdateFont(this.FindForm().Font);
                _frmProfessor.ServerProxy = _serverProxy;
                _frmProfessor.ScreenGainStepInfoDict = this._chipBuildInAttributeDict.ChipInherentPropertyDict;
                _frmProfessor.PhysicalDisplayInfoList = new List<PhysicalDisplayInfo>() { _physicalDisplayInfo };

            }
            // ShowDialog blocks until the dialog closes; the preset table is then re-read from
            // disk and the buttons rebuilt, so any change written to the file meanwhile appears.
            _frmProfessor.ShowDialog();
            _colorTempTable = this.SetCommunicateResultWithBT(_colorTempTableFilePath);
            InitColorTempTableUI(_colorTempTable);
        }

        /// <summary>
        /// 切换粗略调节与精确调节
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_cabinetRotate_CheckedChanged(object sender, EventArgs e)
        {
            // Only the precise button's CheckedChanged is wired, but it fires on both checking and
            // unchecking, so the state is read from radioButton_common. Coarse mode enables the
            // slider, text box and labels and disables the presets and add button; precise mode
            // reverses that. The preset buttons are then reset to raised.
            bool newState = radioButton_common.Checked;
            this.hScrollBar_ColorTemp.Enabled = newState;
            this.numberTextBox_ColorTemp.Enabled = newState;
            this.label_K.Enabled = newState;
            this.label_Low.Enabled = newState;
            this.label_High.Enabled = newState;
            this.button_ADD.Enabled = !newState;
            this.uC_PopButtonList1.Enabled = !newState;
            SetSelectClrTempIsEmpty();
        }

        /// <summary>
        /// 将色温弹栈的按钮进行颜色初始化
        /// </summary>
        private void SetSelectClrTempIsEmpty()
        {
            // 遍历按钮，设置每个按钮能用并向上弹起
            this.uC_PopButtonList1.SetButtonBorderUp();
        }
        #endregion
        #region 色域调节相关代码
        /// <summary>
        /// 初始化色彩还原数据
        /// </summary>
        /// <param name="colorRestoreComand"></param>
        /// <param name="colorRestoreAddInfoList"></param>
        private void InitializeColorRestore(ColorRestoreComand colorRestoreComand, List<AddColorRestoreInfo> colorRestoreAddInfoList)
        {
            // If the device reports colour restore off, the 'disable' button is selected.
            // Otherwise the saved schemes are compared by their quantised matrices and the first
            // match is selected; without a match the selection is left as it is.
            if (!colorRestoreComand.IsUseColorRestorePWOn)
            {
                this.uC_PopButtonList_ColorRestore.SelectButton(s_closeColorRestore);
                return;
            }
            if (colorRestoreComand != null && colorRestoreComand.ColorRestore != null && colorRestoreAddInfoList != null && colorRestoreAddInfoList.Count != 0)
            {
                for (int i = 0; i < colorRestoreAddInfoList.Count; i++)
                {
                    if (IsSameColorRestore(colorRestoreComand.ColorRestore.TagetCIE, colorRestoreComand.ColorRestore.OriganalCIE, colorRestoreAddInfoList[i].TagetCIE, colorRestoreAddInfoList[i].OriganalCIE))
                    {
                        this.uC_PopButtonList_ColorRestore.SelectButton(colorRestoreAddInfoList[i].ColorRestoreName);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 是否是相同的色彩还原数据
        /// </summary>
        /// <param name="tagetCIE1"></param>
        /// <param name="origanalCIE1"></param>
        /// <param name="tagetCIE2"></param>
        /// <param name="origanalCIE2"></param>
        /// <returns></returns>
        private bool IsSameColorRestore(RGBCIE tagetCIE1, RGBCIE origanalCIE1, RGBCIE tagetCIE2, RGBCIE origanalCIE2)
        {
            // Two schemes count as the same when their coefficient matrices, after GetAdjustMatrix
            // quantisation, are equal element by element, so CIE values that differ slightly but
            // round to the same fixed-point numbers match. Any null input gives false.
            if (tagetCIE1 == null || origanalCIE1 == null || tagetCIE2 == null || origanalCIE2 == null)
            {
                return false;
            }
            MatrixEx.Matrix adjustMatrix1, adjustMatrix2;
            ColorRestoreCalcultor.CountCoefficient(origanalCIE1, tagetCIE1, out adjustMatrix1);
            ColorRestoreCalcultor.CountCoefficient(origanalCIE2, tagetCIE2, out adjustMatrix2);
            var adjustMatrix1_10 = GetAdjustMatrix(adjustMatrix1);
            var adjustMatrix2_10 = GetAdjustMatrix(adjustMatrix2);
            if (adjustMatrix1_10 == null || adjustMatrix2_10 == null || adjustMatrix1_10.Length != adjustMatrix2_10.Length)
            {
                return false;
            }
            for (int i = 0; i < adjustMatrix1_10.Length; i++)
            {
                if (adjustMatrix1_10[i] != adjustMatrix2_10[i])
                {
                    return false;
                }
            }
            return true;


        }

        /// <summary>
        /// 获取色彩还原的调节数据
        /// </summary>
        /// <param name="matrix"></param>
        /// <returns></returns>
        private ushort[] GetAdjustMatrix(MatrixEx.Matrix matrix)
        {
            // Packs a matrix into 16 ushorts: each coefficient times 256 is truncated to short and
            // stored as its two's-complement bit pattern, e.g. 1.5 → 384 and −0.05 → −12 → 65524.
            // For a 3×3 matrix the rows land at 0–2, 4–6 and 8–10 with zeros at 3, 7 and 11; slots
            // 12–14 stay zero and slot 15 repeats slot 0.
            ushort[] aa = new ushort[16];
            int k = 0;
            for (int i = 0; i < matrix.M; i++)
            {
                for (int j = 0; j < matrix.N; j++)
                {
                    short a = (short)(matrix[i, j] * 256);
                    aa[i * matrix.N + j + k] = (ushort)a;
                    if (j == matrix.N - 1)
                    {
                        k = k + 1;
                        aa[i * matrix.N + j + k] = 0;
                    }
                }
            }
            aa[15] = aa[0];
            return aa;
        }

        /// <summary>
        /// 新建还原方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddColorRestore_Click(object sender, EventArgs e)
        {
            // Creates the shared dialog in category 1 with a fresh SaveDataToHWInfo when needed;
            // after it closes the scheme list is re-read from disk and the gamut buttons rebuilt.
            if (_frmProfessor == null || _frmProfessor.IsDisposed)
            {
                _frmProfessor = new Form_ProfessorSetting(new Dictionary<string, List<SenderRedundancyInfo>>());
                _frmProfessor.ConfigCategory = 1;
                _frmProfessor.UpdateLanguage(_frmProfessorFile, _protocalLangFile);
                _frmProfessor.UpdateFont(this.FindForm().Font);
                _frmProfessor.SaveInfoToHW = new SaveDataToHWInfo();
                _frmProfessor.ServerProxy = _serverProxy;
                _frmProfessor.ScreenGainStepInfoDict = this._chipBuildInAttributeDict.ChipInherentPropertyDict;
                _frmProfessor.PhysicalDisplayInfoList = new List<PhysicalDisplayInfo>() { _physicalDisplayInfo };

            }
            if (_frmProfessor != null && _frmProfessor.IsDisposed)
            {
                return;
            }
            _frmProfessor.ShowDialog();
            _colorRestoreAddInfoList = LoadAddColorRestoreListFromFile(_colorRestoreFilePath);
            InitColorRestoreUI(_colorRestoreAddInfoList);
        }

        /// <summary>
        /// 获取没有色彩还原的数据
        /// </summary>
        /// <returns></returns>
        private ushort[] GetNoEnableData()
        {
            // Builds the 16-slot layout of GetAdjustMatrix with 255 everywhere except slots 1, 2,
            // 4, 6, 8 and 9; of the nine slots BColorData.Updata copies (0, 1, 2, 4, 5, 6, 8, 9,
            // 10) this leaves 255 on the diagonal and 0 elsewhere.
            ushort[] aa = new ushort[16];
            for (int i = 0; i < 16; i++)
            {
                aa[i] = 255;
                if (i == 1 || i == 2 || i == 4 || i == 6 || i == 8 || i == 9)
                {
                    aa[i] = 0;
                }
            }
            return aa;
        }

        /// <summary>
        /// 选择色彩还原数据
        /// </summary>
        /// <param name="name"></param>
        private void UC_PopButtonList_ColorRestore_SelectPopButtonChangedEvent(string name)
        {
            // A name with no matching scheme, including the 'disable' button, yields a null info
            // and sends the restore-off command; on success the buffer's nine matrix bytes take
            // the diagonal pattern, byte 25 becomes 0 and colorGamutModeEventHandler is raised as
            // well.
            var colorRestoreAddInfo = _colorRestoreAddInfoList.Find(w => string.Equals(w.ColorRestoreName, name));
            var colorRestoreInfo = GetColorRestoreInfo(colorRestoreAddInfo);
            if (colorRestoreInfo == null)
            {
                _commandCommander.SendScreenRestoreEnable(false , res =>
                {
                    if (res == OrderResults.Success)
                    {
                        _bColorData.Updata(GetNoEnableData());
                        _bColorData.UpdateType(0x0);
                        //本地色彩数据发送成功
                        CompleteOrderEventHandlerFunc(_bColorData);
                        NotifyCommInfoDeleToForm(true, s_SendColorRestoreSuccess);
                        CompleteColorGamutModeFunc();
                    }
                    else
                    {
                        NotifyCommInfoDeleToForm(false, s_SendColorRestoreFail);
                    }
                });
                return;
            }

            // Otherwise the recomputed scheme is sent with restore enabled; on success its
            // quantised matrix goes into bytes 0–8 and byte 25 becomes 1.
            _commandCommander.SendScreenRestoreInfo(new ColorRestoreComand(true, colorRestoreInfo), res =>
            {
                if (res == OrderResults.Success)
                {
                    _bColorData.Updata(colorRestoreInfo.AdjustMatrix);
                    _bColorData.UpdateType(0x1);
                    //本地色彩数据发送成功
                    CompleteOrderEventHandlerFunc(_bColorData);
                    NotifyCommInfoDeleToForm(true, s_SendColorRestoreSuccess);
                }
                else
                {
                    NotifyCommInfoDeleToForm(false, s_SendColorRestoreFail);
                }
            });
        }

        private void CompleteOrderEventHandlerFunc(BColorData bColorData)
        {
            // Subscribers run on a thread-pool task, not the UI thread, so they must marshal any
            // UI work themselves, and an exception thrown there is not observed by this control.
            // The array passed is the live buffer, so a later update may change it while a
            // subscriber still reads it.
            if (completeOrderEventHandler == null || bColorData == null)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                completeOrderEventHandler(bColorData.GetArray());
            });
        }

        private void CompleteColorGamutModeFunc()
        {
            // Raised on a thread-pool task like CompleteOrderEventHandlerFunc, so handlers run off
            // the UI thread and the caller does not wait for them.
            if (colorGamutModeEventHandler == null)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                colorGamutModeEventHandler();
            });
        }

        /// <summary>
        /// 获取色域调节数据
        /// </summary>
        /// <param name="colorRestoreAddInfo"></param>
        /// <returns></returns>
        private ColorRestoreInfo GetColorRestoreInfo(AddColorRestoreInfo colorRestoreAddInfo)
        {
            // Copies the scheme's CIE values into a new ColorRestoreInfo, then derives the matrix
            // with the same CountCoefficient and GetAdjustMatrix steps IsSameColorRestore uses, so
            // both paths quantise coefficients identically.
            if (colorRestoreAddInfo == null)
            {
                return null;
            }
            var addInfo = new ColorRestoreInfo();
            colorRestoreAddInfo.OriganalCIE.CopyTo(addInfo.OriganalCIE);
            colorRestoreAddInfo.TagetCIE.CopyTo(addInfo.TagetCIE);
            addInfo.TagetCIEType = colorRestoreAddInfo.TagetCIEType;
            MatrixEx.Matrix adjustMatrix;
            ColorRestoreCalcultor.CountCoefficient(addInfo.OriganalCIE, addInfo.TagetCIE, out adjustMatrix);
            addInfo.AdjustMatrix = GetAdjustMatrix(adjustMatrix);
            return addInfo;
        }

        /// <summary>
        /// 加载已配置的色彩还原方案列表
        /// </summary>
        /// <returns></returns>
        private List<AddColorRestoreInfo> LoadAddColorRestoreListFromFile(string colorRestoreFilePath)
        {
            // Looks first in the per-screen file for the entry whose SelectedPortName equals the
            // screen serial and returns its list. Failing that, it uses the first entry of the
            // default file; if neither yields anything the result is an empty list, which leaves
            // InitColorRestoreUI unchanged.
            List<ColorRestoreInfoList> colorRestoreInfoListFile = new List<ColorRestoreInfoList>();
            var backAddColorRestore = new List<AddColorRestoreInfo>();
            CustomTransform.LoadColorRestoreInfoListFile(colorRestoreFilePath, out colorRestoreInfoListFile);
            if (colorRestoreInfoListFile != null)
            {
                var colorRestoreAddInfoList = colorRestoreInfoListFile.Find(w => string.Equals(_physicalDisplayInfo.PhysicalScreenSN, w.SelectedPortName));
                if (colorRestoreAddInfoList != null)
                {
                    backAddColorRestore = colorRestoreAddInfoList.AddColorRestoreInfo;
                    return backAddColorRestore;
                }
            }

            CustomTransform.LoadColorRestoreInfoListFile(ConstValue.COLOR_RESTORE_DEFAULTFILE_NAME, out colorRestoreInfoListFile);
            if (colorRestoreInfoListFile != null && colorRestoreInfoListFile.Count != 0)
            {
                backAddColorRestore = colorRestoreInfoListFile.First().AddColorRestoreInfo;
            }
            return backAddColorRestore;

        }
        #endregion
        /// <summary>
        /// 高级设置按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AdvanceClick(object sender, EventArgs e)
        {
            // The tab is chosen by the clicked button's Name, so renaming button_ColorTemp or
            // button_ColorGamut in the designer requires changing these case labels.
            Button tmpBtn = (Button)sender;
            switch (tmpBtn.Name)
            {
                case "button_ColorTemp":
                    //色温调节
                    this.tabControl1.SelectedIndex = 0;
                    break;
                case "button_ColorGamut":
                    //色域调节
                    this.tabControl1.SelectedIndex = 1;
                    break;
            }
            button_SwitchFontColorAndSwitchICON(tmpBtn);
        }

        /// <summary>
        /// 高级设置切换字体颜色以及选项卡背景颜色
        /// </summary>
        /// <param name="btn"></param>
        private void button_SwitchFontColorAndSwitchICON(Button btn)
        {
            // Both tab buttons are reset first, so only the clicked one ends up with blue text and
            // the tab1 background.
            button_ColorTemp.ForeColor = System.Drawing.SystemColors.ControlText;
            button_ColorGamut.ForeColor = System.Drawing.SystemColors.ControlText;

            button_ColorTemp.BackgroundImage = null;
            button_ColorGamut.BackgroundImage = null;

            if (btn != null)
            {
                btn.ForeColor = Color.Blue;
               
                    btn.BackgroundImage = Resources.tab1;
                
            }
        }

        /// <summary>
        /// 获取亮度值
        /// </summary>
        /// <param name="colorTempValue"></param>
        /// <param name="colorTempList"></param>

        private byte[] ClcRGBValueByForm(Int32 colorTempValue, Dictionary<Int32, ColorTempRGBMapping> colorTempList)
        {
            // The lookup needs an exact key; the slider path sends multiples of 100, so the
            // mapping must hold entries at those temperatures or the bytes are computed from LED
            // data by ClcRGBValue instead.
            byte[] newData = new byte[4];
            if (colorTempList == null || colorTempList.Count == 0 || !colorTempList.ContainsKey(colorTempValue) || colorTempList[colorTempValue] == null)
            {
                return this.ClcRGBValue(colorTempValue);
            }
            newData[0] = (byte)colorTempList[colorTempValue].RedBright;
            newData[1] = (byte)colorTempList[colorTempValue].GreenBright;
            newData[2] = (byte)colorTempList[colorTempValue].BlueBright;
            newData[3] = (byte)colorTempList[colorTempValue].RedBright;
            return newData;
        }

        /// <summary>
        /// 计算亮度对应的色温值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private byte[] ClcRGBValue(int value)
        {
            // Computes the brightness bytes for a target temperature from the LED primaries in
            // ColorData.txt; the path is COMMONDATA_PATH with the name appended directly. If
            // loading fails, the primaries keep RGBCIE's initial values.
            double Tw = 0;
            double x = 0;
            double y = 0;

            RGBCIE colorData = new RGBCIE();
            var filePath = ConstValue.COMMONDATA_PATH + "ColorData.txt";
            ColorData colorData_temp = new ColorData();
            if (ColorDataTool.LoadColorDataFromFile(filePath, ref colorData_temp))
            {
                colorData.RLed.Cx = colorData_temp.RedCx;
                colorData.RLed.Cy = colorData_temp.RedCy;
                colorData.RLed.Y = colorData_temp.RedY;
                colorData.GLed.Cx = colorData_temp.GreenCx;
                colorData.GLed.Cy = colorData_temp.GreenCy;
                colorData.GLed.Y = colorData_temp.GreenY;
                colorData.BLed.Cx = colorData_temp.BlueCx;
                colorData.BLed.Cy = colorData_temp.BlueCy;
                colorData.BLed.Y = colorData_temp.BlueY;

            }


            // Only the white luminance Tw is kept from this call; x and y are overwritten by
            // GetXYFromTemperature next, and a failure there returns null.
            RGBCxCyToWhiteCxCy(colorData.RLed.Y, colorData.RLed.Cx, colorData.RLed.Cy,
                colorData.GLed.Y, colorData.GLed.Cx, colorData.GLed.Cy,
                colorData.BLed.Y, colorData.BLed.Cx, colorData.BLed.Cy, out Tw, out x, out y);

            if (!GetXYFromTemperature(value, out x, out y))
            {
                return null;
            }

            else
            {
                bool flag = false;
                double rltWR = 0;
                double rltWG = 0;
                double rltWB = 0;

                // Lowers the white luminance by 1 per pass until the red, green and blue
                // luminances needed for the target white point all fit within each LED's maximum
                // Y. The check uses values computed before the decrement, so the returned values
                // are the first that fit.
                while (!flag)
                {
                    RGBCxCyFromWhiteCxCy(out rltWR, colorData.RLed.Cx, colorData.RLed.Cy,
                        out rltWG, colorData.GLed.Cx, colorData.GLed.Cy,
                        out rltWB, colorData.BLed.Cx, colorData.BLed.Cy, Tw, x, y);

                    if (rltWR <= colorData.RLed.Y && rltWG <= colorData.GLed.Y && rltWB <= colorData.BLed.Y)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                    Tw = Tw - 1;
                }


                byte[] newData = new byte[4];
                // Each needed luminance becomes a fraction of that LED's maximum scaled to 0–255
                // and truncated, e.g. 300 of 400 → 255*0.75 = 191.25 → 191; byte 3 repeats red as
                // in ClcRGBValueByForm.
                newData[0] = (byte)(255 * (rltWR / colorData.RLed.Y));
                newData[1] = (byte)(255 * (rltWG / colorData.GLed.Y));
                newData[2] = (byte)(255 * (rltWB / colorData.BLed.Y));
                newData[3] = (byte)(255 * (rltWR / colorData.RLed.Y));

                return newData;
            }

        }

        /// <summary>
        /// 通过源led的色品坐标及亮度计算出白色的色品坐标及亮度
        /// </summary>
        /// <param name="rLum">R色的亮度</param>
        /// <param name="rCx">R色的色品坐标的x</param>
        /// <param name="rCy">R色的色品坐标的y</param>
        /// <param name="gLum">G色的亮度</param>
        /// <param name="gCx">G色的色品坐标的x</param>
        /// <param name="gCy">G色的色品坐标的y</param>
        /// <param name="bLum">B色的亮度</param>
        /// <param name="bCx">B色的色品坐标的x</param>
        /// <param name="bCy">B色的色品坐标的y</param>
        /// <param name="wLum">白色的亮度，返回结果</param>
        /// <param name="wCx">白色的色品坐标的x,返回结果</param>
        /// <param name="wCy">白色的色品坐标的y,返回结果</param>
        private void RGBCxCyToWhiteCxCy(double rLum, double rCx, double rCy,
            double gLum, double gCx, double gCy,
            double bLum, double bCx, double bCy,
            out double wLum, out double wCx, out double wCy)
        {
            // Thin wrapper over CommonMethod; the outputs are the white point's luminance and
            // chromaticity computed from the three primaries.
            _calColorTemp.RGBCxCyToWhiteCxCy(rLum, rCx, rCy,
            gLum, gCx, gCy,
            bLum, bCx, bCy,
            out wLum, out wCx, out wCy);
        }

        /// <summary>
        /// 通过色温值t得到x，y色品坐标
        /// </summary>
        /// <param name="t">色温值</param>
        /// <param name="x">返回得到的x</param>
        /// <param name="y">返回得到的y</param>
        /// <returns></returns>
        private bool GetXYFromTemperature(double t, out double x, out double y)
        {
            return _calColorTemp.GetXYFromTemperature(t, out x, out y);
        }

        /// <summary>
        /// 通过白点的色品坐标及亮度和所用led的色品坐标计算出三种led各需要的亮度
        /// </summary>
        /// <param name="rLum">R色LED的亮度,返回结果</param>
        /// <param name="rCx">R色LED的色品坐标的x</param>
        /// <param name="rCy">R色LED的色品坐标的y</param>
        /// <param name="gLum">G色LED的亮度，返回结果</param>
        /// <param name="gCx">G色LED的色品坐标的x</param>
        /// <param name="gCy">G色LED的色品坐标的y</param>
        /// <param name="bLum">B色LED的亮度，返回结果</param>
        /// <param name="bCx">B色LED的色品坐标的x</param>
        /// <param name="bCy">B色LED的色品坐标的y</param>
        /// <param name="wLum">白色的亮度</param>
        /// <param name="wCx">白色的色品坐标的x</param>
        /// <param name="wCy">白色的色品坐标的y</param>
        private void RGBCxCyFromWhiteCxCy(out double rLum, double rCx, double rCy,
            out double gLum, double gCx, double gCy,
            out double bLum, double bCx, double bCy,
            double wLum, double wCx, double wCy)
        {
            // Thin wrapper; the three luminance outputs are what ClcRGBValue checks against each
            // LED's maximum.
            _calColorTemp.RGBCxCyFromWhiteCxCy(out rLum, rCx, rCy,
            out gLum, gCx, gCy,
            out bLum, bCx, bCy,
            wLum, wCx, wCy);
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label_High;
        private System.Windows.Forms.Label label_Low;
        private System.Windows.Forms.Label label_K;
        private Nova.Control.NumberTextBox numberTextBox_ColorTemp;
        /// <summary>
        /// Set in InitializeComponent to 1700–9600 with LargeChange 100, so user scrolling reaches
        /// at most 9501 (Maximum − LargeChange + 1).
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar_ColorTemp;
        /// <summary>
        /// Precise mode; its CheckedChanged drives the mode switch, and InitializeColor checks it
        /// when the device's brightness matches no mapping entry.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_cabinetRotate;
        private System.Windows.Forms.RadioButton radioButton_common;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Preset buttons, one per colour temperature segment; starts disabled, matching the coarse
        /// mode selected in InitializeComponent.
        /// </summary>
        private UC_PopButtonList uC_PopButtonList1;
        private System.Windows.Forms.Button button_ADD;
        private System.Windows.Forms.Button button_AddColorRestore;
        /// <summary>
        /// Gamut buttons: the 'disable' entry followed by the saved scheme names.
        /// </summary>
        private UC_PopButtonList uC_PopButtonList_ColorRestore;
        private System.Windows.Forms.Button button_ColorTemp;
        private System.Windows.Forms.Button button_ColorGamut;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls are disposed by the
            // base Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the slider spans 1700–9600 in steps of 100 starting at 6500 to match the
        /// text box's '6500', coarse mode starts checked, and the add button and preset list start
        /// disabled. The Enter-key, button click and precise-mode handlers are wired here, while
        /// the slider Scroll and both list selection handlers are attached later by the read
        /// callbacks.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button_ADD = new System.Windows.Forms.Button();
            this.uC_PopButtonList1 = new UC_PopButtonList();
            this.label_High = new System.Windows.Forms.Label();
            this.label_Low = new System.Windows.Forms.Label();
            this.label_K = new System.Windows.Forms.Label();
            this.numberTextBox_ColorTemp = new Nova.Control.NumberTextBox();
            this.hScrollBar_ColorTemp = new System.Windows.Forms.HScrollBar();
            this.radioButton_cabinetRotate = new System.Windows.Forms.RadioButton();
            this.radioButton_common = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uC_PopButtonList_ColorRestore = new UC_PopButtonList();
            this.button_AddColorRestore = new System.Windows.Forms.Button();
            this.button_ColorGamut = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_ColorTemp = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.tabControl1.Location = new System.Drawing.Point(-5, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(462, 151);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage1.Controls.Add(this.button_ADD);
            this.tabPage1.Controls.Add(this.uC_PopButtonList1);
            this.tabPage1.Controls.Add(this.label_High);
            this.tabPage1.Controls.Add(this.label_Low);
            this.tabPage1.Controls.Add(this.label_K);
            this.tabPage1.Controls.Add(this.numberTextBox_ColorTemp);
            this.tabPage1.Controls.Add(this.hScrollBar_ColorTemp);
            this.tabPage1.Controls.Add(this.radioButton_cabinetRotate);
            this.tabPage1.Controls.Add(this.radioButton_common);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(5);
            this.tabPage1.Size = new System.Drawing.Size(454, 125);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "色温调节";
            // 
            // button_ADD
            // 
            this.button_ADD.BackgroundImage = Resources.Add;
            this.button_ADD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_ADD.Enabled = false;
            this.button_ADD.Location = new System.Drawing.Point(83, 86);
            this.button_ADD.Name = "button_ADD";
            this.button_ADD.Size = new System.Drawing.Size(54, 25);
            this.button_ADD.TabIndex = 55;
            this.button_ADD.Text = " ";
            this.button_ADD.UseVisualStyleBackColor = true;
            this.button_ADD.Click += new System.EventHandler(this.Button_ADD_Click);
            // 
            // uC_PopButtonList1
            // 
            this.uC_PopButtonList1.Enabled = false;
            this.uC_PopButtonList1.Location = new System.Drawing.Point(157, 83);
            this.uC_PopButtonList1.Name = "uC_PopButtonList1";
            this.uC_PopButtonList1.Size = new System.Drawing.Size(288, 34);
            this.uC_PopButtonList1.TabIndex = 54;
            // 
            // label_High
            // 
            this.label_High.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label_High.AutoEllipsis = true;
            this.label_High.ForeColor = System.Drawing.Color.Black;
            this.label_High.Location = new System.Drawing.Point(90, 61);
            this.label_High.Name = "label_High";
            this.label_High.Size = new System.Drawing.Size(62, 20);
            this.label_High.TabIndex = 53;
            this.label_High.Text = "暖色";
            // 
            // label_Low
            // 
            this.label_Low.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label_Low.AutoEllipsis = true;
            this.label_Low.ForeColor = System.Drawing.Color.Black;
            this.label_Low.Location = new System.Drawing.Point(333, 61);
            this.label_Low.Name = "label_Low";
            this.label_Low.Size = new System.Drawing.Size(55, 20);
            this.label_Low.TabIndex = 52;
            this.label_Low.Text = "冷色";
            // 
            // label_K
            // 
            this.label_K.AutoEllipsis = true;
            this.label_K.ForeColor = System.Drawing.Color.Black;
            this.label_K.Location = new System.Drawing.Point(429, 33);
            this.label_K.Name = "label_K";
            this.label_K.Size = new System.Drawing.Size(16, 20);
            this.label_K.TabIndex = 49;
            this.label_K.Text = "K";
            this.label_K.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numberTextBox_ColorTemp
            // 
            this.numberTextBox_ColorTemp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.numberTextBox_ColorTemp.IsTrimZeroBefore = true;
            this.numberTextBox_ColorTemp.Location = new System.Drawing.Point(387, 33);
            this.numberTextBox_ColorTemp.MaxLength = 8;
            this.numberTextBox_ColorTemp.Name = "numberTextBox_ColorTemp";
            this.numberTextBox_ColorTemp.Size = new System.Drawing.Size(38, 21);
            this.numberTextBox_ColorTemp.TabIndex = 48;
            this.numberTextBox_ColorTemp.Text = "6500";
            this.numberTextBox_ColorTemp.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_ColorTemp_EnterKeyDownEvent);
            // 
            // hScrollBar_ColorTemp
            // 
            this.hScrollBar_ColorTemp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.hScrollBar_ColorTemp.LargeChange = 100;
            this.hScrollBar_ColorTemp.Location = new System.Drawing.Point(92, 32);
            this.hScrollBar_ColorTemp.Maximum = 9600;
            this.hScrollBar_ColorTemp.Minimum = 1700;
            this.hScrollBar_ColorTemp.Name = "hScrollBar_ColorTemp";
            this.hScrollBar_ColorTemp.Size = new System.Drawing.Size(288, 20);
            this.hScrollBar_ColorTemp.SmallChange = 100;
            this.hScrollBar_ColorTemp.TabIndex = 47;
            this.hScrollBar_ColorTemp.TabStop = true;
            this.hScrollBar_ColorTemp.Value = 6500;
            // 
            // radioButton_cabinetRotate
            // 
            this.radioButton_cabinetRotate.AutoEllipsis = true;
            this.radioButton_cabinetRotate.Location = new System.Drawing.Point(8, 86);
            this.radioButton_cabinetRotate.Name = "radioButton_cabinetRotate";
            this.radioButton_cabinetRotate.Size = new System.Drawing.Size(79, 20);
            this.radioButton_cabinetRotate.TabIndex = 3;
            this.radioButton_cabinetRotate.TabStop = true;
            this.radioButton_cabinetRotate.Text = "精确调节";
            this.radioButton_cabinetRotate.UseVisualStyleBackColor = true;
            this.radioButton_cabinetRotate.CheckedChanged += new System.EventHandler(this.RadioButton_cabinetRotate_CheckedChanged);
            // 
            // radioButton_common
            // 
            this.radioButton_common.AutoEllipsis = true;
            this.radioButton_common.Checked = true;
            this.radioButton_common.Location = new System.Drawing.Point(8, 32);
            this.radioButton_common.Name = "radioButton_common";
            this.radioButton_common.Size = new System.Drawing.Size(74, 20);
            this.radioButton_common.TabIndex = 2;
            this.radioButton_common.TabStop = true;
            this.radioButton_common.Text = "粗略调节";
            this.radioButton_common.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage2.Controls.Add(this.uC_PopButtonList_ColorRestore);
            this.tabPage2.Controls.Add(this.button_AddColorRestore);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(5);
            this.tabPage2.Size = new System.Drawing.Size(454, 125);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "色域调节";
            // 
            // uC_PopButtonList_ColorRestore
            // 
            this.uC_PopButtonList_ColorRestore.Location = new System.Drawing.Point(85, 28);
            this.uC_PopButtonList_ColorRestore.Name = "uC_PopButtonList_ColorRestore";
            this.uC_PopButtonList_ColorRestore.Size = new System.Drawing.Size(358, 79);
            this.uC_PopButtonList_ColorRestore.TabIndex = 57;
            // 
            // button_AddColorRestore
            // 
            this.button_AddColorRestore.BackgroundImage = Resources.Add;
            this.button_AddColorRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_AddColorRestore.Location = new System.Drawing.Point(25, 32);
            this.button_AddColorRestore.Name = "button_AddColorRestore";
            this.button_AddColorRestore.Size = new System.Drawing.Size(54, 25);
            this.button_AddColorRestore.TabIndex = 56;
            this.button_AddColorRestore.Text = " ";
            this.button_AddColorRestore.UseVisualStyleBackColor = true;
            this.button_AddColorRestore.Click += new System.EventHandler(this.Button_AddColorRestore_Click);
            // 
            // button_ColorGamut
            // 
            this.button_ColorGamut.AutoEllipsis = true;
            this.button_ColorGamut.FlatAppearance.BorderSize = 0;
            this.button_ColorGamut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ColorGamut.Location = new System.Drawing.Point(107, 3);
            this.button_ColorGamut.Name = "button_ColorGamut";
            this.button_ColorGamut.Size = new System.Drawing.Size(97, 26);
            this.button_ColorGamut.TabIndex = 66;
            this.button_ColorGamut.Text = "色域调节";
            this.button_ColorGamut.UseVisualStyleBackColor = true;
            this.button_ColorGamut.Click += new System.EventHandler(this.button_AdvanceClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_ColorTemp);
            this.panel1.Controls.Add(this.button_ColorGamut);
            this.panel1.Location = new System.Drawing.Point(-1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(458, 32);
            this.panel1.TabIndex = 68;
            // 
            // button_ColorTemp
            // 
            this.button_ColorTemp.AutoEllipsis = true;
            this.button_ColorTemp.BackgroundImage = Resources.tab1;
            this.button_ColorTemp.FlatAppearance.BorderSize = 0;
            this.button_ColorTemp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ColorTemp.Location = new System.Drawing.Point(6, 3);
            this.button_ColorTemp.Name = "button_ColorTemp";
            this.button_ColorTemp.Size = new System.Drawing.Size(84, 26);
            this.button_ColorTemp.TabIndex = 67;
            this.button_ColorTemp.Text = "色温调节";
            this.button_ColorTemp.UseVisualStyleBackColor = true;
            this.button_ColorTemp.Click += new System.EventHandler(this.button_AdvanceClick);
            // 
            // UC_BColorManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.MaximumSize = new System.Drawing.Size(448, 153);
            this.Name = "UC_BColorManager";
            this.Size = new System.Drawing.Size(448, 153);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// B色数据的实体类
        /// </summary>
        public class BColorData
        {
            /// <summary>
            /// Layout of the 32-byte buffer: bytes 0–8 gamut coefficients, 18 global brightness,
            /// 19–21 RGB brightness, 22–24 RGB gains, 25 gamut type (0 off, 1 on, as set by the
            /// selection handler). No method here writes bytes 9–17 or 26–31, so they stay zero.
            /// </summary>
            private byte[] _bColordata = new byte[32];
            public BColorData()
            {

            }

            /// <summary>
            /// 获取B色调节的数组
            /// </summary>
            /// <returns></returns>
            public byte[] GetArray()
            {
                // Returns the buffer itself, not a copy.
                return _bColordata;
            }

            /// <summary>
            /// 色域调节的
            /// </summary>
            /// <param name="adjustMatrix"></param>
            internal void Updata(ushort[] adjustMatrix)
            {
                // Needs at least 11 entries because index 10 is read; copies the nine coefficient
                // slots and skips the zero pads at 3 and 7 from GetAdjustMatrix. The byte cast
                // keeps the low 8 bits of each 16-bit value, e.g. 0x0123 becomes 0x23.
                if (adjustMatrix == null || adjustMatrix.Length < 11)
                {
                    return;
                }
                _bColordata[0] = (byte)adjustMatrix[0];
                _bColordata[1] = (byte)adjustMatrix[1];
                _bColordata[2] = (byte)adjustMatrix[2];
                _bColordata[3] = (byte)adjustMatrix[4];
                _bColordata[4] = (byte)adjustMatrix[5];
                _bColordata[5] = (byte)adjustMatrix[6];
                _bColordata[6] = (byte)adjustMatrix[8];
                _bColordata[7] = (byte)adjustMatrix[9];
                _bColordata[8] = (byte)adjustMatrix[10];
            }

            /// <summary>
            /// 更新类型函数
            /// </summary>
            /// <param name="data"></param>
            internal void UpdateType(byte data)
            {
                // Byte 25 flags the gamut mode.
                _bColordata[25] = data;
            }

            /// <summary>
            /// 色温调节的
            /// </summary>
            /// <param name="colorTempBrightInfo"></param>
            internal void Updata(ColorTempBrightInfo colorTempBrightInfo)
            {
                // Writes bytes 18–24, narrowing BrightValue and the gains to byte.
                Updata((byte)colorTempBrightInfo.BrightValue, colorTempBrightInfo.RedBright, colorTempBrightInfo.GreenBright, colorTempBrightInfo.BlueBright);
                UpdataGain((byte)colorTempBrightInfo.RedGain, (byte)colorTempBrightInfo.GreenGain, (byte)colorTempBrightInfo.BlueGain);
            }

            /// <summary>
            /// 色温调节的
            /// </summary>
            /// <param name="globle"></param>
            /// <param name="r"></param>
            /// <param name="g"></param>
            /// <param name="b"></param>
            internal void Updata(byte globle, byte r, byte g, byte b)
            {
                // Global brightness goes to byte 18 and R, G, B to bytes 19–21.
                _bColordata[18] = globle;
                _bColordata[19] = r;
                _bColordata[20] = g;
                _bColordata[21] = b;
            }

            /// <summary>
            /// 色温调节的
            /// </summary>
            /// <param name="r"></param>
            /// <param name="g"></param>
            /// <param name="b"></param>
            internal void Updata(byte r, byte g, byte b)
            {
                // Leaves byte 18 untouched, so the slider path changes colour balance without
                // replacing the stored global brightness.
                _bColordata[19] = r;
                _bColordata[20] = g;
                _bColordata[21] = b;
            }


            /// <summary>
            /// 更新RGB增益
            /// </summary>
            /// <param name="rGain"></param>
            /// <param name="gGain"></param>
            /// <param name="bGain"></param>
            internal void UpdataGain(byte rGain, byte gGain, byte bGain)
            {
                // Gains go to bytes 22–24.
                _bColordata[22] = rGain;
                _bColordata[23] = gGain;
                _bColordata[24] = bGain;
            }
        }
    }
}
