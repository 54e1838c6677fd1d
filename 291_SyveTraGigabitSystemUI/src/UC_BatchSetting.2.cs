/*
 * Drives the batch-setup page: the user creates sample batches, attaches screen regions on a
 * chosen serial port and display, and types red, green and blue colorimeter readings. All state
 * sits in Frm_MultiBatchControl.CommonData, in name-keyed collections (BatchSData, DicGunValueDT,
 * ListSelectAreaInfo, CurrentBatchNum) and int-keyed coefficient dictionaries, so adding, renaming
 * and deleting a batch must update them together. Regions arrive from Frm_ScreenAreaAcquirer
 * events and are mapped to scan-board areas with UC_PixelSelect. NextStep validates, then
 * NextCalculation reads each batch's hardware average through a write, poll and read request chain
 * ending in OnCompleteReadAverageMatrix, and computes initial adjustment coefficients.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Nova.Correct.ColorGamutInfo;
using Nova.Correct.Algorithm.Common;
using Nova.Correct.ComputeCommon;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Xml.Serialization;
using RSG;
using Nova.Correct.Algorithm;
using SyveTra.GigabitSystem.Log;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_BatchSetting : UC_Master
    {
        /// <summary>
        /// Signature of DeviceSelectEvent. comboBox_SerialPort_SelectedIndexChanged raises it with
        /// Asynchornous or Synchronous, depending on whether the chosen port's hardware module is
        /// asynchronous.
        /// </summary>
        public delegate void DeviceSelectEventHandle(object sender, Nova.Lct.Framework.Common.SystemType SystemType);

        #region 语言包
        ////信息
        private string strConfrmDelRegion = "确认要删除选中区域吗？";
        /// <summary>
        /// UpLoadLan replaces these default texts when the language table holds a key equal to the
        /// lowercased field name. A missing key keeps the Chinese default shown here.
        /// </summary>
        private string strExportFileSuccess = "导出文件成功!";
        private string strExportFileFail = "导出文件失败!";
        private string strNotFoundHardInfo = "配置无法获取到有效的区域，需重新配置!";
        private string strSomeRegionNotHasHard = "选择的部分区域无法找到硬件信息,请重试!";
        private string strHandlerCoefFail = "处理系数失败";
        private string strBatchMustTwo = "样本批次至少需要两个";
        /// <summary>
        /// The {0} placeholder is filled through string.Format in NextCalculation with the
        /// ListSelectAreaInfo key of a batch that has no BatchSData entry.
        /// </summary>
        private string strSetRegionCoefError = "样本名称:{0}的平均系数无效，请重新设置此区域的系数!";

        //业务
        private string _strfirstInitCoef = "初步计算调节数据,请稍候...";
        private string _strConfirmDel = "确认要删除当前选中批次信息吗？";
        private string _strNoSelectBatch = "请选中批次！";
        private string _strDelErr = "删除批次失败，原因：选中批次无法找到数据！";
        private string _strSampleBatch = "样本批次";
        private string _strBatchName = "批次名称：";
        private string _strBatchReName = "重命名为：";
        private string _strOk = "确定";
        private string _strReName = "重命名";
        private string _strCancel = "取消";
        private string _strScreenName = "显示屏";
        private string _strScreenArea_GroupboxPort = "当前串口";
        private string _strScreenArea_GroupboxScreen = "显示屏选择";
        private string _strScreenDisplayName = "显示屏";
        private string _strFirstSelectBatch = "请先选择批次名称";
        private string strLoadFileOver = "加载配置完成!";
        private string strReadFileError = "读取文件时出错，请确认文件的正确性!";
        private string strRegionInvalid = "区域数据无效,需重新设置!";
        private string strInitOrgCoef = "正在读取区域平均值...";
        private string strNoSelectRegion = "没有选择样本批次区域！";
        private string strColorGunValueError = "色度计测量值异常，请重新输入";
        /// <summary>
        /// Formatted with the name of the batch whose overflow-corrected average coefficient fails
        /// JudgeCoefficientEffective. The \r\n sequences break the advice into separate lines in
        /// the message box.
        /// </summary>
        private string strSetRegionCoefNoEffective = "样本名称:{0}的平均系数无效!建议处理方法：\r\n1.重新上传校正系数，再进行操作；\r\n2.擦除显示屏系数。";
        #endregion

        /// <summary>
        /// Serial port names, taken once from the ServerProxy.EquipmentTable keys and bound to
        /// comboBox_SerialPort. A non-null value also marks that SetPortScreenDataSource has
        /// already run.
        /// </summary>
        private List<string> _serialPort;
        /// <summary>
        /// Display names for the selected port, one per entry of AllCommPortLedDisplayDic[port] and
        /// numbered from 1. A name's position in this list equals the ScreenIndex stored in
        /// BatchStateData.
        /// </summary>
        private List<string> _portScreen;
        /// <summary>
        /// Batch whose regions and colorimeter values are on screen. It is set when the page is
        /// shown and on every RowEnter. The gun-value validation, the target checkbox and the color
        /// display handlers all read it.
        /// </summary>
        private string _currentBatchName = string.Empty;
        /// <summary>
        /// Template table with columns Color, Lum, Cx and Cy and rows Red, Green and Blue.
        /// LoadColorGunValue copies it for each new batch, so row 0 to 2 selects the color and
        /// column 1 to 3 the measured quantity.
        /// </summary>
        private System.Data.DataTable _dt;
        /// <summary>
        /// When true, NextStep keeps CurrentBatchNum and shows strInitOrgCoef as progress text.
        /// NextCalculation then stops after updating the batch state against ResultAdjustBatchCoef
        /// and computes no new setting coefficients.
        /// </summary>
        private bool _isOperSetting = false;
        public bool IsOperSetting
        {
            get { return _isOperSetting; }
            set { _isOperSetting = value; }
        }
        /// <summary>
        /// Size and origin of the display that holds the first region of the last batch LoadRegion
        /// loaded with regions. They are used to redraw when the acquirer reports an empty
        /// selection.
        /// </summary>
        private Size _allScreenSize = new Size(0, 0);
        private Point _allScreenStartPoint = new Point(0, 0);
        /// <summary>
        /// Last selection reported by the area acquirer. frm_HideDisplayEvent draws it again when
        /// the display is shown again.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _currentSelSBAreaInfoList;
        /// <summary>
        /// Default name offered for the next batch: _strSampleBatch followed by
        /// Frm_MultiBatchControl.CurrentCount. For example, with CurrentCount 3 it is the
        /// sample-batch text plus "3".
        /// </summary>
        private string _currentName = string.Empty;
        /// <summary>
        /// Result flag of NextCalculation. NextStep sets it true before the calculation starts and
        /// reads it once the progress form returns; each failure path in NextCalculation sets it
        /// false.
        /// </summary>
        private bool _isReadCoefOk = true;
        /// <summary>
        /// Set false before each batch's area read and set true only by OnCompleteReadAverageMatrix
        /// once a coefficient is stored. NextCalculation treats false after its wait as a read
        /// failure.
        /// </summary>
        private bool isReadOk = false;

        /// <summary>
        /// 批次信息
        /// </summary>
        private UC_ADEITool uC_ADEITool;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_BatchSetting()
        {
            // InitializeComponent builds the controls and wires the designer events. The
            // uC_ADEITool toolbar events are attached later, in UC_BatchSetting_Load.
            InitializeComponent();
        }

        //后加设定采集位置时的将周期从3个改为6个，暂定
        int _caculateRealTime = 6;

        /// <summary>
        /// Reloads the localized strings and column headers, then rebuilds the display list for the
        /// current serial port and refreshes the default next batch name, since both contain
        /// localized text.
        /// </summary>
        public override void UpLoadLan()
        {
            base.UpLoadLan();

            #region 语言包
            Hashtable htLan;
            // Keys are looked up as the lowercased field names, so "strConfrmDelRegion" is looked
            // up as "strconfrmdelregion". A missing table or key leaves the default in place.
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_BatchSetting_String", out htLan);
            if (htLan != null)
            { if (htLan.Contains("strConfrmDelRegion".ToLower())) { strConfrmDelRegion = (string)htLan["strConfrmDelRegion".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strExportFileSuccess".ToLower())) { strExportFileSuccess = (string)htLan["strExportFileSuccess".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strExportFileFail".ToLower())) { strExportFileFail = (string)htLan["strExportFileFail".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strNotFoundHardInfo".ToLower())) { strNotFoundHardInfo = (string)htLan["strNotFoundHardInfo".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strSomeRegionNotHasHard".ToLower())) { strSomeRegionNotHasHard = (string)htLan["strSomeRegionNotHasHard".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strHandlerCoefFail".ToLower())) { strHandlerCoefFail = (string)htLan["strHandlerCoefFail".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strBatchMustTwo".ToLower())) { strBatchMustTwo = (string)htLan["strBatchMustTwo".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strSetRegionCoefError".ToLower())) { strSetRegionCoefError = (string)htLan["strSetRegionCoefError".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strSetRegionCoefNoEffective".ToLower())) { strSetRegionCoefNoEffective = (string)htLan["strSetRegionCoefNoEffective".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strfirstInitCoef".ToLower())) { _strfirstInitCoef = (string)htLan["_strfirstInitCoef".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strConfirmDel".ToLower())) { _strConfirmDel = (string)htLan["_strConfirmDel".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strNoSelectBatch".ToLower())) { _strNoSelectBatch = (string)htLan["_strNoSelectBatch".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strDelErr".ToLower())) { _strDelErr = (string)htLan["_strDelErr".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strSampleBatch".ToLower())) { _strSampleBatch = (string)htLan["_strSampleBatch".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strBatchName".ToLower())) { _strBatchName = (string)htLan["_strBatchName".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strBatchReName".ToLower())) { _strBatchReName = (string)htLan["_strBatchReName".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strOk".ToLower())) { _strOk = (string)htLan["_strOk".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strReName".ToLower())) { _strReName = (string)htLan["_strReName".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strCancel".ToLower())) { _strCancel = (string)htLan["_strCancel".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strScreenName".ToLower())) { _strScreenName = (string)htLan["_strScreenName".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strScreenArea_GroupboxPort".ToLower())) { _strScreenArea_GroupboxPort = (string)htLan["_strScreenArea_GroupboxPort".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strScreenArea_GroupboxScreen".ToLower())) { _strScreenArea_GroupboxScreen = (string)htLan["_strScreenArea_GroupboxScreen".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strScreenDisplayName".ToLower())) { _strScreenDisplayName = (string)htLan["_strScreenDisplayName".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("_strFirstSelectBatch".ToLower())) { _strFirstSelectBatch = (string)htLan["_strFirstSelectBatch".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strLoadFileOver".ToLower())) { strLoadFileOver = (string)htLan["strLoadFileOver".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strReadFileError".ToLower())) { strReadFileError = (string)htLan["strReadFileError".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strRegionInvalid".ToLower())) { strRegionInvalid = (string)htLan["strRegionInvalid".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strInitOrgCoef".ToLower())) { strInitOrgCoef = (string)htLan["strInitOrgCoef".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strNoSelectRegion".ToLower())) { strNoSelectRegion = (string)htLan["strNoSelectRegion".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("strColorGunValueError".ToLower())) { strColorGunValueError = (string)htLan["strColorGunValueError".ToLower()]; } }
            // Column headers use the same lookup. The batch-name header is read from key
            // "column_batchname" but is written to the column named Column_Name.
            if (htLan != null)
            { if (htLan.Contains("Column_Num".ToLower())) { this.dataGridView_BatchRegion.Columns["Column_Num"].HeaderText = (string)htLan["Column_Num".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("Column_ScreenIndex".ToLower())) { this.dataGridView_BatchRegion.Columns["Column_ScreenIndex"].HeaderText = (string)htLan["Column_ScreenIndex".ToLower()]; } }
            if (htLan != null)
            { if (htLan.Contains("Column_BatchName".ToLower())) { this.dataGridView_BatchName.Columns["Column_Name"].HeaderText = (string)htLan["Column_BatchName".ToLower()]; } }
            #endregion

            // Without any port-to-display map there is nothing to list, so the display combo box
            // and the default batch name are left unchanged.
            if (Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic == null || Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.Count <= 0)
            {
                return;
            }

            // _portScreen stays null until the page has first become visible and
            // SetPortScreenDataSource has run. Before that, only the strings are updated.
            if (_portScreen != null)
            {
                _portScreen.Clear();

                if (!string.IsNullOrEmpty(comboBox_SerialPort.Text)
                    && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.ContainsKey(comboBox_SerialPort.Text)
                    && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text] != null
                    )
                {
                    // Adds one entry per display on the port. For example, three displays give the
                    // screen-name text plus "1", "2" and "3", so the combo box index matches the
                    // index into AllCommPortLedDisplayDic[port].
                    for (int i = 0; i < Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text].Count; i++)
                    {
                        _portScreen.Add(_strScreenName + (i + 1).ToString());
                    }
                }

                // DataSource is cleared before the same list is assigned again so that the combo
                // box rebinds to the refilled list. Assigning the same reference twice would not
                // refresh its items.
                this.comboBox_PortScreen.DataSource = null;
                this.comboBox_PortScreen.DataSource = this._portScreen;
            }
            // Recomputed here because _strSampleBatch may have just changed language.
            _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();
        }

        /// <summary>
        /// 下一步的操作，返回是否允许转到下一页
        /// </summary>
        /// <returns></returns>
        public override bool NextStep()
        {
            // Batches are adjusted relative to one another, so moving to the next page is refused
            // with fewer than two batches.
            if (Frm_MultiBatchControl.CommonData.BatchSData.Count < 2)
            {
                ShowCustomMessageBox(
                    Parent.Parent as Form,
                    strBatchMustTwo,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Info);
                return false;
            }

            // Each batch must own at least one region. The first empty batch is named in the
            // message, and navigation stops.
            foreach(string s in Frm_MultiBatchControl.CommonData.BatchSData.Keys)
            {
                if (Frm_MultiBatchControl.CommonData.BatchSData[s] == null || Frm_MultiBatchControl.CommonData.BatchSData[s].Count==0)
                {
                    ShowCustomMessageBox(
                    Parent.Parent as Form,
                    s + " "+strNoSelectRegion,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Info);
                    return false;
                }
            }
            //判断色度计修正值选择，是否有效
            if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.File)
            {
            }
            else
            {
                // In measurement modes, each batch's colorimeter values are checked on its first
                // region only. SetTextToGunValue writes the same values to every region of a
                // batch, so the first one stands for all. Any zero Lum, Cx or Cy blocks
                // navigation, for example a blue Cy that was never entered.
                foreach (string strBatchName in Frm_MultiBatchControl.CommonData.BatchSData.Keys)
                {
                    if (Frm_MultiBatchControl.CommonData.BatchSData[strBatchName] == null ||
                        Frm_MultiBatchControl.CommonData.BatchSData[strBatchName].Count>0)
                    {
                        BatchStateData bsData = Frm_MultiBatchControl.CommonData.BatchSData[strBatchName][0];
                        if (bsData.GunMPrecision.Count > 0 && bsData.GunMPrecision != null)
                        {
                            for (int i = 0; i < bsData.GunMPrecision.Count; i++)
                            {
                                if (bsData.GunMPrecision[i].Lum == 0 ||
                                    bsData.GunMPrecision[i].Cx == 0 ||
                                    bsData.GunMPrecision[i].Cy == 0)
                                {
                                    ShowCustomMessageBox(
                                        Parent.Parent as Form,
                                        strBatchName +"  "+ strColorGunValueError,
                                        "",
                                        MessageBoxButtons.OK,
                                        MessageBoxIconType.Info);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            // Any test pattern on the LED screens is hidden before the coefficients are read.
            HideScreen();
            // Copies the shared proxy and display map into this page's base-class members, which
            // the request and display helpers use.
            ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
            AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;
            // A fresh setup clears CurrentBatchNum. In the _isOperSetting path the existing
            // name-to-number mapping is kept, so int-keyed coefficient entries stay matched to
            // their batches.
            if (!_isOperSetting)
            {
                Frm_MultiBatchControl.CommonData.CurrentBatchNum.Clear();
            }
                this._isReadCoefOk = true;
                // The worker thread only marshals NextCalculation back to the UI thread through
                // Invoke. The calculation itself therefore runs on the UI thread while the
                // progress form is shown.
                Thread actionNextThread = new Thread(NextCalculation);
                actionNextThread.Name = "批次计算";
                actionNextThread.Start();
            if (_isOperSetting)
            {
                ShowProcessForm(strInitOrgCoef, false);
            }
            else
            {
                ShowProcessForm(_strfirstInitCoef, false);
            }
            // By this point _isReadCoefOk is expected to hold NextCalculation's result. On failure
            // the wizard stays on this page.
            if (!this._isReadCoefOk)
            {
                return false;
            }
            else
            {
                //读取屏幕平均系数 集合完成
                if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.File)
                {
                }
                else
                {
                    // ResultAdjustBatchCoef is refilled from ResultBatchSettingCoef under the same
                    // int keys, with each value passed through CloneCoefficient.
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Clear();
                    foreach (int Num in Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Keys)
                    {
                        Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(Num, CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef[Num]));
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 上一步的操作，返回是否允许转到上一页
        /// </summary>
        /// <returns></returns>
        public override bool PreviousStep()
        {
            return true;
        }

        private void groupBox_BatchInfo_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 批次导入 
        /// </summary>
        private void uC_ADEITool_ImportEvent(object sender, EventArgs e)
        {
            // Import: the chosen XML file is deserialized as CommonDataEx and copied into the
            // shared state field by field. The region scan-board lists are then rebuilt against
            // the displays connected now, so ListSelectAreaInfo is recomputed rather than taken
            // from the file.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Xml|*.xml";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = openFileDialog.FileName;
                    FileStream fStream = null;
                    try
                    {
                        CommonDataEx commonData = null;
                        XmlSerializer xSer = new XmlSerializer(typeof(CommonDataEx));

                        try
                        {
                            fStream = new FileStream(fileName, FileMode.Open);
                            XmlReaderSettings readerSettings = new XmlReaderSettings();
                            // The reader is configured to refuse DTDs and to resolve no external
                            // resources while deserializing.
                            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                            readerSettings.XmlResolver = null;
                            using (XmlReader reader = XmlReader.Create(fStream, readerSettings))
                            {
                                commonData = (CommonDataEx)xSer.Deserialize(reader);
                            }
                        }
                        catch (Exception exp)
                        {
                            // A parse error is reported with the exception text and ends the
                            // import before any shared state or grid row is touched.
                            ShowCustomMessageBox(
                                Parent.Parent as Form,
                                strReadFileError + exp.Message,
                                "",
                                MessageBoxButtons.OK,
                                MessageBoxIconType.Info);
                            System.Diagnostics.Debug.WriteLine("XQ--" + strReadFileError + exp.Message);
                            return;
                        }
                        finally
                        {
                            if (fStream != null)
                            {
                                fStream.Close();
                            }
                        }
                        // The grid is cleared only after a successful parse, so a bad file leaves
                        // the current list visible.
                        this.dataGridView_BatchName.Rows.Clear();

                        // Each shared field is set from the imported object one at a time.
                        // ListSelectAreaInfo is not among them and is rebuilt further down.
                        Frm_MultiBatchControl.CommonData.BatchSData = commonData.BatchSData;
                        Frm_MultiBatchControl.CommonData.DicGunValueDT = commonData.DicGunValueDT;
                        Frm_MultiBatchControl.CommonData.BatchNameList = commonData.BatchNameList;
                        Frm_MultiBatchControl.CommonData.CurrentBatchNum = commonData.CurrentBatchNum;
                        Frm_MultiBatchControl.CommonData.IsHasTarget = commonData.IsHasTarget;
                        Frm_MultiBatchControl.CommonData.MeasureCG = commonData.MeasureCG;
                        Frm_MultiBatchControl.CommonData.OpreType = commonData.OpreType;
                        Frm_MultiBatchControl.CommonData.OriginalCoef = commonData.OriginalCoef;
                        Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef = commonData.ResultAdjustBatchCoef;
                        Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef = commonData.ResultBatchSettingCoef;
                        Frm_MultiBatchControl.CommonData.StrTargetBatchName = commonData.StrTargetBatchName;
                        Frm_MultiBatchControl.CommonData.IsExtend = commonData.IsExtend;
                        Frm_MultiBatchControl.CommonData.IsHasTarget = commonData.IsHasTarget;
                        Frm_MultiBatchControl.CommonData.StrTargetBatchName = commonData.StrTargetBatchName;

                        // Here the grid rows follow BatchNameList order, while VisibleChanged
                        // later rebuilds them from the BatchSData keys.
                        for (int i = 0; i < commonData.BatchNameList.Count; i++)
                        {
                            this.dataGridView_BatchName.Rows.Add(new object[] { commonData.BatchNameList[i] });
                        }
                        if (dataGridView_BatchName.Rows.Count > 0)
                        {
                            dataGridView_BatchName.Rows[0].Selected = true;
                            // Showing the first batch's values creates its DicGunValueDT entry
                            // from the template if the file had none.
                            LoadColorGunValue(dataGridView_BatchName.Rows[0].Cells["Column_Name"].Value.ToString());
                        }
                        // Restores the display-position choice saved with the file.
                        if (Frm_MultiBatchControl.CommonData.IsExtend)
                        {
                            this.radioButton_ExtendDisplay.Checked = true;
                        }
                        else
                        {
                            this.radioButton_PrimaryDisplay.Checked = true;
                        }
                        // The area lists are rebuilt below for each batch by converting its stored
                        // regions with a UC_PixelSelect.
                        Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Clear();
                        UC_PixelSelect uc_pixelSelect = new UC_PixelSelect();
                        foreach (string sbName in Frm_MultiBatchControl.CommonData.BatchSData.Keys)
                        {
                            // sbName comes from the keys, so this test reduces to: the batch has
                            // regions, and its first region's serial port is empty or is not among
                            // the connected ports. Such a batch is reported and gets no rebuilt
                            // area list.
                            if (Frm_MultiBatchControl.CommonData.BatchSData[sbName].Count > 0 && (!(Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(sbName) &&
                                !string.IsNullOrEmpty(Frm_MultiBatchControl.CommonData.BatchSData[sbName][0].SerialPort))||!Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.ContainsKey(
                                                        Frm_MultiBatchControl.CommonData.BatchSData[sbName][0].SerialPort)))
                            {
                                ShowCustomMessageBox(
                                    Parent.Parent as Form,
                                    commonData.BatchSData[sbName][0].ScreenIndex.ToString() + strRegionInvalid,
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIconType.Info);
                                continue;
                            }
                            // A batch with no regions gets the hardware-not-found message and no
                            // area list.
                            if (commonData.BatchSData[sbName].Count <= 0)
                            {
                                ShowCustomMessageBox(
                                    Parent.Parent as Form,
                                    sbName + strNotFoundHardInfo,
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIconType.Info);
                                continue;
                            }
                            List<ScanBoardSelectedAreaInfo> currentList = new List<ScanBoardSelectedAreaInfo>();
                            for (int i = 0; i < commonData.BatchSData[sbName].Count; i++)
                            {
                                try
                                {
                                    // A stored ScreenIndex at or beyond the number of displays now
                                    // on that port cannot be mapped, for example index 2 when only
                                    // two displays exist. That region is reported and skipped.
                                    if (Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[
                                       Frm_MultiBatchControl.CommonData.BatchSData[sbName][i].SerialPort].Count<=Frm_MultiBatchControl.CommonData.BatchSData[sbName][i].ScreenIndex)
                                    {
                                        ShowCustomMessageBox(
                                                Parent.Parent as Form,
                                                commonData.BatchSData[sbName][i].ScreenIndex.ToString() + strRegionInvalid,
                                                "",
                                                MessageBoxButtons.OK,
                                                MessageBoxIconType.Info);
                                        continue;
                                    }
                                    // The pixel selector takes absolute coordinates: the display
                                    // origin plus the region's stored offset. For example, a
                                    // display at (1920, 0) with StartX 100 gives SelectedStartX
                                    // 2020. Width and height are copied unchanged.
                                    uc_pixelSelect.LedDisplayInfo = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[
                                        commonData.BatchSData[sbName][i].SerialPort][commonData.BatchSData[sbName][i].ScreenIndex];
                                    uc_pixelSelect.SelectedStartX = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[
                                        commonData.BatchSData[sbName][i].SerialPort][commonData.BatchSData[sbName][i].ScreenIndex].GetScreenPosition().X
                                        + commonData.BatchSData[sbName][i].StartX;
                                    uc_pixelSelect.SelectedStartY = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[
                                        commonData.BatchSData[sbName][i].SerialPort][commonData.BatchSData[sbName][i].ScreenIndex].GetScreenPosition().Y
                                        + commonData.BatchSData[sbName][i].StartY;
                                    uc_pixelSelect.SelectedWidth = commonData.BatchSData[sbName][i].SelectWidth;
                                    uc_pixelSelect.SelectedHeight = commonData.BatchSData[sbName][i].SelectHeight;
                                }
                                catch
                                {
                                    // Any lookup failure, such as a missing port key or index,
                                    // skips only this region after the message.
                                    ShowCustomMessageBox(
                                    Parent.Parent as Form,
                                    sbName + strNotFoundHardInfo,
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIconType.Info);
                                    continue;
                                }

                                List<ScanBoardSelectedAreaInfo> currList;
                                // GetAllSBSelectedAreaInfo returns the scan-board pieces the
                                // rectangle covers. They are appended to the batch list in region
                                // order; an empty result is reported, but the loop continues with
                                // the next region.
                                uc_pixelSelect.GetAllSBSelectedAreaInfo(out currList);
                                if (currList.Count > 0)
                                {
                                    for (int j = 0; j < currList.Count; j++)
                                    {
                                        currentList.Add(currList[j]);
                                    }
                                }
                                else
                                {
                                    ShowCustomMessageBox(
                                    Parent.Parent as Form,
                                    sbName + strNotFoundHardInfo,
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIconType.Info);
                                }

                            }

                            // Remove then Add replaces any earlier area list held for the batch.
                            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Remove(sbName);
                            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Add(sbName, currentList);
                            uc_pixelSelect.Dispose();
                        }
                        // Shown after all batches are processed, even if some regions were skipped
                        // above.
                        ShowCustomMessageBox(
                           Parent.Parent as Form,
                           strLoadFileOver,
                           "",
                           MessageBoxButtons.OK,
                           MessageBoxIconType.Info);
                    }
                    catch (Exception exp)
                    {
                        // This outer catch turns any failure in the copy or rebuild step into a
                        // message. Shared fields already assigned keep their imported values.
                        ShowCustomMessageBox(
                                    Parent.Parent as Form,
                                    strReadFileError + exp.Message,
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIconType.Info);
                        System.Diagnostics.Debug.WriteLine("XQ--" + strReadFileError + exp.Message);
                    }
                    finally
                    {
                        if (fStream != null)
                        {
                            fStream.Close();
                        }
                    }
                }
                // The colorimeter group is hidden in NoColormiter mode, whether or not a file was
                // loaded.
                if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.NoColormiter)
                {
                    this.groupBox_GunMessage.Enabled = false;
                    this.groupBox_GunMessage.Visible = false;
                }
                else
                {
                    this.groupBox_GunMessage.Enabled = true;
                    this.groupBox_GunMessage.Visible = true;
                }
            }
        }

        /// <summary>
        /// Exports the whole shared state as CommonDataEx XML. Like NextStep, it requires at least
        /// two batches.
        /// </summary>
        private void uC_ADEITool_ExportEvent(object sender, EventArgs e)
        {
            if (Frm_MultiBatchControl.CommonData.BatchSData.Count < 2)
            {
                ShowCustomMessageBox(
                    Parent.Parent as Form,
                    strBatchMustTwo,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Info);
                return;
            }
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Xml|*.xml";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFileDialog.FileName;
                    StreamWriter sWriter = null;
                    try
                    {
                        XmlSerializer xSer = new XmlSerializer(typeof(CommonDataEx));
                        // Passing false overwrites an existing file of the same name.
                        sWriter = new StreamWriter(fileName, false);
                        XmlWriter writer = XmlWriter.Create(sWriter);
                        xSer.Serialize(writer, Frm_MultiBatchControl.CommonData);
                        // Success is reported as soon as Serialize returns.
                        ShowCustomMessageBox(
                    Parent.Parent as Form,
                    strExportFileSuccess,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Info);
                    }
                    catch (Exception exp)
                    {
                        ShowCustomMessageBox(
                    Parent.Parent as Form,
                   strExportFileFail + exp.Message,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Info);
                    }
                    finally
                    {
                        if (sWriter != null)
                        {
                            sWriter.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除批次事件
        /// </summary>
        private void uC_ADEITool_DelEvent(object sender, EventArgs e)
        {
            // Deletes the selected batch after confirmation. Its name key is removed from the
            // name-keyed collections, and its number from each int-keyed coefficient dictionary.
            string strMsg = _strConfirmDel;
            if (ShowCustomMessageBox(Parent.Parent as Form,
                strMsg,
                "",
                MessageBoxButtons.OKCancel,
                MessageBoxIconType.Info) == DialogResult.OK)
            {
                // The confirmation is asked first, so with no row selected the user confirms and
                // only then sees the no-selection message.
                if (this.dataGridView_BatchName.SelectedRows.Count == 0)
                {
                    strMsg = _strNoSelectBatch;
                    ShowCustomMessageBox(Parent.Parent as Form,
                        strMsg,
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Info);
                }
                else
                {
                    string strSelectedBatchName = string.Empty;
                    for (int i = 0; i < this.dataGridView_BatchName.SelectedRows.Count; i++)
                    {
                        // The batch grid has MultiSelect off, so this loop normally sees a single
                        // row.
                        strSelectedBatchName = this.dataGridView_BatchName.SelectedRows[i].Cells["Column_Name"].Value.ToString();
                        // A grid name missing from BatchNameList means the grid and the shared
                        // state disagree. In that case the delete is abandoned with a message.
                        if (Frm_MultiBatchControl.CommonData.BatchNameList.Contains(strSelectedBatchName))
                        {
                            this.dataGridView_BatchName.Rows.Remove(this.dataGridView_BatchName.SelectedRows[i]);
                            Frm_MultiBatchControl.CommonData.BatchNameList.Remove(strSelectedBatchName);
                            Frm_MultiBatchControl.CommonData.DicGunValueDT.Remove(strSelectedBatchName);
                            Frm_MultiBatchControl.CommonData.BatchNameList.Remove(strSelectedBatchName);
                            Frm_MultiBatchControl.CommonData.BatchSData.Remove(strSelectedBatchName);
                            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Remove(strSelectedBatchName);
                            // The int key of the coefficient dictionaries comes from
                            // CurrentBatchNum. It must be fetched here, before the name is removed
                            // from CurrentBatchNum below.
                            int Num = GetCurrentBatchNameIndex(strSelectedBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                            Frm_MultiBatchControl.CommonData.ColorTemperatureAdjustBatchCoef.Remove(Num);
                            Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Remove(Num);
                            Frm_MultiBatchControl.CommonData.UsingBatchCoefObj.Remove(strSelectedBatchName);
                            Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Remove(Num);
                            Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Remove(Num);
                            Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Remove(Num);
                            Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef.Remove(Num);
                            Frm_MultiBatchControl.CommonData.ResultBatchCoef.Remove(Num);
                            Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Remove(Num);
                            Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Remove(Num);

                            Frm_MultiBatchControl.CommonData.CurrentBatchNum.Remove(strSelectedBatchName);
                            // The first remaining batch is selected, and its values and regions
                            // are shown. With no batch left, the text boxes and the region grid
                            // are cleared.
                            if (dataGridView_BatchName.Rows.Count > 0)
                            {
                                this.dataGridView_BatchName.Rows[0].Selected = true;
                                LoadColorGunValue(this.dataGridView_BatchName.Rows[0].Cells["Column_Name"].Value.ToString());
                                LoadRegion(this.dataGridView_BatchName.Rows[0].Cells["Column_Name"].Value.ToString(), Frm_MultiBatchControl.CommonData.BatchSData);
                            }
                            else
                            {
                                LoadColorGunValue("");
                                LoadRegion("", Frm_MultiBatchControl.CommonData.BatchSData);
                            }
                        }
                        else
                        {
                            strMsg = _strDelErr;
                            ShowCustomMessageBox(Parent.Parent as Form,
                                strMsg,
                                "",
                                MessageBoxButtons.OK,
                                MessageBoxIconType.Info);
                            return;
                        }
                        // Deleting the fixed target batch also clears the target flag, so later
                        // calculations run without a target.
                        if (strSelectedBatchName.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                        {
                            Frm_MultiBatchControl.CommonData.StrTargetBatchName = "";
                            Frm_MultiBatchControl.CommonData.IsHasTarget = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 批次添加事件
        /// </summary>
        private void uC_ADEITool_AddEvent(object sender, EventArgs e)
        {
            // Adds a batch. Frm_Rename is prefilled with the default name and given BatchNameList.
            // On OK, the chosen name is added to BatchNameList, the grid and BatchSData.
            using (Frm_Rename frm_rename = new Frm_Rename(_strBatchName, _strBatchName, _strOk, _strCancel))
            {
                frm_rename.StartPosition = FormStartPosition.CenterParent;
                frm_rename.NameList = Frm_MultiBatchControl.CommonData.BatchNameList;
                frm_rename.CurrentName = _currentName;
                if (frm_rename.ShowDialog() == DialogResult.OK)
                {
                    _currentName = frm_rename.CurrentName;

                    Frm_MultiBatchControl.CommonData.BatchNameList.Add(_currentName);
                    this.dataGridView_BatchName.Rows.Add(new object[] { _currentName });
                    // An empty region list is created only for a new name, so an existing
                    // BatchSData entry keeps its regions.
                    if (!Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(_currentName))
                        Frm_MultiBatchControl.CommonData.BatchSData.Add(_currentName, new List<BatchStateData>() { });

                    // The counter advances even when the user typed their own name. For example,
                    // adding with CurrentCount 3 makes the next default name end in 4.
                    Frm_MultiBatchControl.CurrentCount++;
                    _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();
                }
            }
        }

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_BatchSetting_Load(object sender, EventArgs e)
        {
            // The toolbar events are attached here; InitializeComponent does not wire them.
            this.uC_ADEITool.AddEvent += new EventHandler(uC_ADEITool_AddEvent);
            this.uC_ADEITool.DelEvent += new EventHandler(uC_ADEITool_DelEvent);
            this.uC_ADEITool.ExportEvent += new EventHandler(uC_ADEITool_ExportEvent);
            this.uC_ADEITool.ImportEvent += new EventHandler(uC_ADEITool_ImportEvent);
            _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();

            // Template copied per batch by LoadColorGunValue. It has to exist before
            // LoadColorGunValue creates a new entry.
            _dt = new DataTable();
            _dt.Columns.Add("Color");
            _dt.Columns.Add("Lum");
            _dt.Columns.Add("Cx");
            _dt.Columns.Add("Cy");
            _dt.Rows.Add(new object[] { "Red", "", "", "" });
            _dt.Rows.Add(new object[] { "Green", "", "", "" });
            _dt.Rows.Add(new object[] { "Blue", "", "", "" });

            // Sorting is disabled so grid row indexes keep matching list order.
            // crystalButton_Del_Click removes the region at the selected row's index.
            for (int i = 0; i < this.dataGridView_BatchName.Columns.Count; i++)
                dataGridView_BatchName.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            for (int i = 0; i < this.dataGridView_BatchRegion.Columns.Count; i++)
                dataGridView_BatchRegion.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// 右键菜单重命名
        /// </summary>
        private void ToolStripMenuItem_ReName_Click(object sender, EventArgs e)
        {
            // Renames the selected batch. Each name-keyed collection has its value moved to the
            // new key, and CurrentBatchNum maps the new name to the same number, so int-keyed
            // coefficients stay attached.
            if (this.dataGridView_BatchName.SelectedRows.Count == 0)
            {
                ShowCustomMessageBox(Parent.Parent as Form,
                                    _strNoSelectBatch,
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIconType.Info);
            }
            else
            {
                string selectedBatchName = string.Empty;
                selectedBatchName = this.dataGridView_BatchName.SelectedRows[0].Cells["Column_Name"].Value.ToString();
                string str = "";
                using (Frm_Rename rename = new Frm_Rename("", _strBatchReName, _strReName, _strCancel))
                {
                    rename.NameList = Frm_MultiBatchControl.CommonData.BatchNameList;
                    rename.CurrentName = selectedBatchName;

                    // Cancel leaves the grid and all collections unchanged.
                    if (rename.ShowDialog() == DialogResult.Cancel)
                        return;
                    str = rename.CurrentName;

                    this.dataGridView_BatchName.SelectedRows[0].Cells["Column_Name"].Value = str;
                    // In each collection, the new key is added before the old one is removed.
                    Frm_MultiBatchControl.CommonData.BatchNameList.Add(str);
                    Frm_MultiBatchControl.CommonData.BatchNameList.Remove(selectedBatchName);

                    // Only collections that held the old name receive the new key. The old key is
                    // then removed in any case.
                    if (Frm_MultiBatchControl.CommonData.DicGunValueDT.ContainsKey(selectedBatchName))
                        Frm_MultiBatchControl.CommonData.DicGunValueDT.Add(str, Frm_MultiBatchControl.CommonData.DicGunValueDT[selectedBatchName]);
                    Frm_MultiBatchControl.CommonData.DicGunValueDT.Remove(selectedBatchName);
                    if (Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(selectedBatchName))
                        Frm_MultiBatchControl.CommonData.BatchSData.Add(str, Frm_MultiBatchControl.CommonData.BatchSData[selectedBatchName]);
                    Frm_MultiBatchControl.CommonData.BatchSData.Remove(selectedBatchName);
                    if (Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.ContainsKey(selectedBatchName))
                        Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Add(str, Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[selectedBatchName]);
                    Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Remove(selectedBatchName);
                    // The number is read before the old name leaves CurrentBatchNum, and is then
                    // stored under the new name.
                    int Num = GetCurrentBatchNameIndex(selectedBatchName, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                    Frm_MultiBatchControl.CommonData.CurrentBatchNum.Remove(selectedBatchName);
                    Frm_MultiBatchControl.CommonData.CurrentBatchNum.Add(str, Num);
                    // The fixed target follows the rename.
                    if (selectedBatchName.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                    {
                        Frm_MultiBatchControl.CommonData.StrTargetBatchName = rename.CurrentName;
                    }
                }
            }
        }

        /// <summary>
        /// 选项卡切换
        /// </summary>
        private void UC_BatchSetting_VisibleChanged(object sender, EventArgs e)
        {
            // On show, this fills the port list once, reloads coefficients, shows the colorimeter
            // group unless in NoColormiter mode, creates two default batches on first use and
            // rebuilds the batch grid. On hide, it clears the LED output.
            if (Visible)
            {
                SetPortScreenDataSource();
                ReloadCoef();
                if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.NoColormiter)
                {
                    this.groupBox_GunMessage.Enabled = false;
                    this.groupBox_GunMessage.Visible = false;
                }
                else
                {
                    this.groupBox_GunMessage.Enabled = true;
                    this.groupBox_GunMessage.Visible = true;
                }
                // With no batches yet, two default batches are created because NextStep needs two.
                // For example, CurrentCount 1 gives names ending in 1 and 2 and leaves the counter
                // at 3.
                if (Frm_MultiBatchControl.CommonData.BatchSData.Count <= 0)
                {
                    _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();
                    Frm_MultiBatchControl.CommonData.BatchNameList.Add(_currentName);
                    Frm_MultiBatchControl.CommonData.BatchSData.Add(_currentName, new List<BatchStateData>() { });

                    Frm_MultiBatchControl.CurrentCount++; _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();
                    Frm_MultiBatchControl.CommonData.BatchNameList.Add(_currentName);
                    Frm_MultiBatchControl.CommonData.BatchSData.Add(_currentName, new List<BatchStateData>() { });

                    Frm_MultiBatchControl.CurrentCount++;
                    _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();
                }

                // The grid is rebuilt from the BatchSData keys. The first row becomes the current
                // batch, and its colorimeter values are shown.
                dataGridView_BatchRegion.Rows.Clear();
                dataGridView_BatchName.Rows.Clear();
                foreach (string bn in Frm_MultiBatchControl.CommonData.BatchSData.Keys)
                {
                    dataGridView_BatchName.Rows.Add(new object[] { bn });
                }
                if (dataGridView_BatchName.Rows.Count > 0)
                {
                    _currentBatchName = dataGridView_BatchName.Rows[0].Cells["Column_Name"].Value.ToString();
                    LoadColorGunValue(_currentBatchName);
                }
            }
            else
            {
                // Leaving the page clears each display output the page opened.
                CloseAllDisplay();
                HideScreen();
            }
        }

        /// <summary>
        /// Refreshes the base-class proxy and display map from the shared data, then reloads
        /// coefficients through ReLoadCoef when a map exists.
        /// </summary>
        public void ReloadCoef()
        {
            ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
            AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;
            if (AllCommPortLedDisplayDic != null)
                ReLoadCoef(AllCommPortLedDisplayDic);
        }

        /// <summary>
        /// 设置异步模式界面是否启用
        /// </summary>
        private void EnabledAsynchronousUI(bool isEnabled)
        {
            // Locks the page for asynchronous hardware. comboBox_SerialPort is not in this list,
            // so another port can still be chosen.
            uC_ADEITool.Enabled = isEnabled;
            groupBox_GunMessage.Enabled = isEnabled;
            groupBox_ScreenArea.Enabled = isEnabled;
            checkBox_SeletcdTarget.Enabled = isEnabled;
            radioButton_PrimaryDisplay.Enabled = isEnabled;
            radioButton_ExtendDisplay.Enabled = isEnabled;
            comboBox_PortScreen.Enabled = isEnabled;
        }
        /// <summary>
        /// 串口选择改变触发事件
        /// </summary>
        private void comboBox_SerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ports that are unknown to the proxy's equipment table are ignored.
            string selectedPortName = this.comboBox_SerialPort.Text;
            if (null == _serverProxy
                || null == _serverProxy.EquipmentTable
                || !_serverProxy.EquipmentTable.ContainsKey(selectedPortName))
            {
                return;
            }
            int hardwareModuleID = _serverProxy.EquipmentTable[selectedPortName].ModuleID;

            // The module ID of the port's equipment decides the path. Asynchronous hardware locks
            // the page; otherwise the page is enabled and the display list is rebuilt for the
            // port.
            if (HardwareInfo.HardwareInfoList.IsAsynchronous(hardwareModuleID))
            {
                EnabledAsynchronousUI(false);
                if (DeviceSelectEvent != null)
                    DeviceSelectEvent(this, Nova.Lct.Framework.Common.SystemType.Asynchornous);
            }
            else
            {
                EnabledAsynchronousUI(true);
                if (DeviceSelectEvent != null)
                    DeviceSelectEvent(this, Nova.Lct.Framework.Common.SystemType.Synchronous);

                if (Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic == null || Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.Count <= 0)
                {
                    return;
                }

                // _portScreen has to exist here. SetPortScreenDataSource creates it before binding
                // comboBox_SerialPort, and that binding can raise this handler.
                this._portScreen.Clear();

                if (!string.IsNullOrEmpty(comboBox_SerialPort.Text)
                    && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.ContainsKey(comboBox_SerialPort.Text)
                    && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text] != null
                    )
                {
                    for (int i = 0; i < Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text].Count; i++)
                    {
                        _portScreen.Add(_strScreenName + (i + 1).ToString());
                    }
                }

                this.comboBox_PortScreen.DataSource = null;
                this.comboBox_PortScreen.DataSource = this._portScreen;
                // When displays are present, the first one is selected so that
                // crystalButton_Add_Click finds a valid index.
                if (this._portScreen.Count > 0)
                {
                    this.comboBox_PortScreen.SelectedIndex = 0;
                }
                this.comboBox_PortScreen.Refresh();
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        private void crystalButton_Add_Click(object sender, EventArgs e)
        {
            // Both add buttons from the designer use this handler. A new region needs a port, a
            // display and a selected batch.
            if (this.comboBox_PortScreen.SelectedIndex < 0 || this.comboBox_SerialPort.SelectedIndex < 0)
            {
                return;
            }
            if (!(this.dataGridView_BatchName.SelectedRows.Count > 0))
            {
                ShowCustomMessageBox(
                                            this.ParentForm,
                                            _strFirstSelectBatch,
                                            "",
                                            MessageBoxButtons.OK,
                                            MessageBoxIconType.Info);
                return;
            }
            // Before selecting, SetHWCorrectionSwitchState is called with false, and any earlier
            // test output is cleared.
            SetHWCorrectionSwitchState(false, CorrectType.NotSupport);
            CloseAllDisplay();
            HideScreen();
            // Each add uses a new acquirer; the previous one, with its handlers attached, is
            // disposed first.
            if (frm != null)
            {
                frm.Dispose();
                frm = null;
            }
            frm = new Frm_ScreenAreaAcquirer();
            frm.ShowInTaskbar = false;
            frm.SelectedPortName = comboBox_SerialPort.Text;
            frm.ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
            // The acquirer is given a map that holds only the selected port's displays.
            Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            allCommPortLedDisplayDic.Add(comboBox_SerialPort.Text, this.AllCommPortLedDisplayDic[comboBox_SerialPort.Text]);
            frm.AllCommPortLedDisplayDic = allCommPortLedDisplayDic;
            frm.CurrentScreenIndex = this.comboBox_PortScreen.SelectedIndex;
            frm.GroupBoxPortName = _strScreenArea_GroupboxPort;
            frm.GroupBoxScreenName = _strScreenArea_GroupboxScreen;
            frm.ScreenDisplayText = _strScreenDisplayName;
            frm.UpdateLanguage(Frm_MultiBatchControl.CommonData.LangFile, string.Empty);

            // Acquirer events: selection changes redraw the LED output, hide and close requests
            // clear it, and GetSelectRegionEvent delivers the final region to store.
            frm.FrmSelSBAreaInfoChangedEvent += new SelSBAreaInfoChangedEventHandler(UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent);
            frm.HideDisplayEvent += new Frm_ScreenAreaAcquirer.HideDisplayEventHandler(frm_HideDisplayEvent);
            frm.CloseScreenFormEvent += new Frm_ScreenAreaAcquirer.CloseScreenFormHandler(frm_CloseScreenForm);
            frm.IsVisibleScreen();
            frm.GetSelectRegionEvent += new Frm_ScreenAreaAcquirer.GetSelectRegionHandler(frm_GetSelectRegionEvent);

            // While the user picks, a single pure white zone at 50 percent brightness covers the
            // whole selected display. This matches the 50 percent stated in the colorimeter group
            // title.
            List<ColorZoneInfo> colorInfo = new List<ColorZoneInfo>();
            ColorZoneInfo zoneInfo = new ColorZoneInfo();
            zoneInfo.BackColor = Color.White;
            zoneInfo.BrightPercent = 50;
            zoneInfo.DisplayMode = ZoneDisplayType.Pure;
            zoneInfo.Size = AllCommPortLedDisplayDic[comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenSize();
            colorInfo.Add(zoneInfo);
            ShowScreenWithScreenInfo(
                true,
                Color.White,
                colorInfo,
                AllCommPortLedDisplayDic[comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenPosition(),
                AllCommPortLedDisplayDic[comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenSize(),
                radioButton_ExtendDisplay.Checked);
            // The acquirer is given the shared BatchSData.
            frm.BatchSData = Frm_MultiBatchControl.CommonData.BatchSData;
            frm.StartPosition = FormStartPosition.CenterScreen;
            // The extend-display choice is saved at the moment regions are taken.
            Frm_MultiBatchControl.CommonData.IsExtend = radioButton_ExtendDisplay.Checked;
            frm.Show();

        }
        /// <summary>
        /// Created with the page and replaced on each add. CloseViewFrm closes it.
        /// </summary>
        Frm_ScreenAreaAcquirer frm = new Frm_ScreenAreaAcquirer();
        /// <summary>
        /// 关闭页面时候调用
        /// </summary>
        public override void CloseViewFrm()
        {
            // Closing the page also closes the acquirer window.
            base.CloseViewFrm();
            if (frm != null)
            {
                frm.Close();
            }
        }

        /// <summary>
        /// The LED output is cleared only when isClose is true.
        /// </summary>
        private void frm_CloseScreenForm(object sender, bool isClose)
        {
            if (isClose)
            {
                CloseAllDisplay();
                HideScreen();
            }
        }

        /// <summary>
        /// When shown, redraws the last reported selection on the selected display; if nothing has
        /// been selected yet, nothing is drawn. Otherwise the screen is hidden.
        /// </summary>
        private void frm_HideDisplayEvent(bool isShow)
        {
            if (isShow)
            {
                if (null == _currentSelSBAreaInfoList)
                {
                    return;
                }

                DisplayScreen(true, Color.White, _currentSelSBAreaInfoList,
                    Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenPosition(),
                   Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenSize(),
                    true, Frm_MultiBatchControl.CommonData.IsExtend);
            }
            else
            {
                HideScreen();
            }
        }

        /// <summary>
        /// Turns the acquirer's final selection into a BatchStateData for the selected batch. A
        /// scan-board list is converted and its first zone used; otherwise the pixel rectangle is
        /// taken as given. A zero width or height sets e.IsOk false and stores nothing.
        /// </summary>
        private void frm_GetSelectRegionEvent(object sender, SelectRegionInfoArgs e)
        {
            UC_PixelSelect uc_PixelSelect = new UC_PixelSelect();
            uc_PixelSelect.LedDisplayInfo = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex];
            // Assumes a batch row is selected, which crystalButton_Add_Click checked before
            // opening the acquirer.
            string currentBatchNum = this.dataGridView_BatchName.SelectedRows[0].Cells["Column_Name"].Value.ToString();
            BatchStateData tempSelected = new BatchStateData();
            if (e.CurrentList != null)
            {
                List<ColorZoneInfo> tempZinfos = GetZoneInfos(Color.White, e.CurrentList, AllCommPortLedDisplayDic[comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenPosition(), true);
                if (tempZinfos.Count > 0)
                {
                    tempSelected.StartX = tempZinfos[0].Location.X;
                    tempSelected.StartY = tempZinfos[0].Location.Y;
                    tempSelected.SelectWidth = tempZinfos[0].Size.Width;
                    tempSelected.SelectHeight = tempZinfos[0].Size.Height;

                }
            }
            else
            {
                tempSelected.StartX = e.SelectedPixelStartX;
                tempSelected.StartY = e.SelectedPixelStartY;
                tempSelected.SelectWidth = e.SelectedPixelWidth;
                tempSelected.SelectHeight = e.SelectedPixelHeight;
            }
            if (tempSelected.SelectHeight == 0 || tempSelected.SelectWidth == 0)
            {
                uc_PixelSelect.Dispose();
                e.IsOk = false;
                return;
            }
            // The port and display index are stored so that RecomputeSSAinfo and import can map
            // the region again. The display's size and origin are cached for LoadRegion.
            tempSelected.ScreenIndex = this.comboBox_PortScreen.SelectedIndex;
            tempSelected.SerialPort = this.comboBox_SerialPort.Text;
            tempSelected.AllScreenSize = AllCommPortLedDisplayDic[tempSelected.SerialPort][tempSelected.ScreenIndex].GetScreenSize();
            tempSelected.AllScreenStartPoint = AllCommPortLedDisplayDic[tempSelected.SerialPort][tempSelected.ScreenIndex].GetScreenPosition();
            tempSelected.GunMPrecision = new List<GunMeasurementPrecision>() { };
            // In NoColormiter mode, fixed red, green and blue readings are filled in, so
            // NextStep's zero check passes without input. Otherwise three named entries are
            // created and later filled from the text boxes. The Red, Green, Blue order matches
            // rowNumber 0, 1, 2 in SetTextToGunValue.
            if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.NoColormiter)
            {
                tempSelected.GunMPrecision.Add(new GunMeasurementPrecision("Red", 900, 0.69f, 0.30f));
                tempSelected.GunMPrecision.Add(new GunMeasurementPrecision("Green", 1800, 0.17f, 0.74f));
                tempSelected.GunMPrecision.Add(new GunMeasurementPrecision("Blue", 300, 0.13f, 0.08f));
            }
            else
            {
                tempSelected.GunMPrecision.Add(new GunMeasurementPrecision("Red"));
                tempSelected.GunMPrecision.Add(new GunMeasurementPrecision("Green"));
                tempSelected.GunMPrecision.Add(new GunMeasurementPrecision("Blue"));
            }
            // A batch that is missing from BatchSData gets a new list holding this region.
            if (Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(currentBatchNum))
            {
                Frm_MultiBatchControl.CommonData.BatchSData[currentBatchNum].Add(tempSelected);
            }
            else
            {
                List<BatchStateData> templist = new List<BatchStateData>();
                templist.Add(tempSelected);
                Frm_MultiBatchControl.CommonData.BatchSData.Add(currentBatchNum, templist);
            }
            //重新做串口和屏index对应的区域集合
            RecomputeSSAinfo(uc_PixelSelect, currentBatchNum);


            // The grid is refreshed after the area list, so both show the new region.
            LoadRegion(currentBatchNum, Frm_MultiBatchControl.CommonData.BatchSData);
        }

        /// <summary>
        /// Rebuilds one batch's scan-board area list from all of its regions. It disposes
        /// uc_pixelSelect at the end, so callers must not use that instance afterwards.
        /// </summary>
        private void RecomputeSSAinfo(UC_PixelSelect uc_pixelSelect, string strSelectBatchName)
        {
            List<ScanBoardSelectedAreaInfo> currentList = new List<ScanBoardSelectedAreaInfo>();
            for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName].Count; i++)
            {
                // Same conversion as in import: the absolute start is the display origin plus the
                // stored offset. For example, origin (0, 1080) with StartY 40 gives 1120.
                uc_pixelSelect.LedDisplayInfo = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[
                        Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i].SerialPort][Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i].ScreenIndex];
                uc_pixelSelect.SelectedStartX =
                    Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[
                        Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i].SerialPort]
                        [Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i].ScreenIndex].
                            GetScreenPosition().X +
                    Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i].StartX;
                uc_pixelSelect.SelectedStartY =
                    Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[
                        Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i].SerialPort]
                        [Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i].ScreenIndex].
                            GetScreenPosition().Y +
                    Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i].StartY;
                uc_pixelSelect.SelectedWidth =
                    Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i].SelectWidth;
                uc_pixelSelect.SelectedHeight =
                    Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i].SelectHeight;
                List<ScanBoardSelectedAreaInfo> currList;
                uc_pixelSelect.GetAllSBSelectedAreaInfo(out currList);
                if (currList.Count > 0)
                {
                    for (int j = 0; j < currList.Count; j++)
                    {
                        currentList.Add(currList[j]);
                    }
                }
                else
                {
                    ShowCustomMessageBox(
                    Parent.Parent as Form,
                    strSelectBatchName + strNotFoundHardInfo,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Info);
                }
            }
            uc_pixelSelect.Dispose();
            // Replaces the batch's previous list. NextCalculation reads one average for each key
            // of ListSelectAreaInfo.
            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Remove(strSelectBatchName);
            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Add(strSelectBatchName, currentList);
        }

        /// <summary>
        /// Fills the region grid for a batch and syncs the target checkbox. An empty or unknown
        /// name only clears the grid and leaves the checkbox as it is.
        /// </summary>
        private void LoadRegion(string strBatchName, Dictionary<string, List<BatchStateData>> data)
        {
            if (string.IsNullOrEmpty(strBatchName))
            {
                dataGridView_BatchRegion.Rows.Clear();
            }
            else if (data.ContainsKey(strBatchName))
            {
                if (data[strBatchName].Count > 0)
                {
                    // Cached from the first region for the redraw after an empty selection.
                    _allScreenSize = data[strBatchName][0].AllScreenSize;
                    _allScreenStartPoint = data[strBatchName][0].AllScreenStartPoint;
                    dataGridView_BatchRegion.Rows.Clear();
                    // Rows are added in list order, so row i is BatchSData[name][i]. The display
                    // column is shown 1-based, so ScreenIndex 0 appears as "1".
                    this.dataGridView_BatchRegion.Rows.Add(data[strBatchName].Count);
                    for (int i = 0; i < data[strBatchName].Count; i++)
                    {
                        this.dataGridView_BatchRegion.Rows[i].Cells["Column_Num"].Value = (i + 1).ToString();
                        this.dataGridView_BatchRegion.Rows[i].Cells["Column_ScreenIndex"].Value = (data[strBatchName][i].ScreenIndex + 1).ToString();
                        this.dataGridView_BatchRegion.Rows[i].Cells["Column_X"].Value = data[strBatchName][i].StartX.ToString();
                        this.dataGridView_BatchRegion.Rows[i].Cells["Column_Y"].Value = data[strBatchName][i].StartY.ToString();
                        this.dataGridView_BatchRegion.Rows[i].Cells["Column_W"].Value = data[strBatchName][i].SelectWidth.ToString();
                        this.dataGridView_BatchRegion.Rows[i].Cells["Column_H"].Value = data[strBatchName][i].SelectHeight.ToString();
                    }
                }
                else
                {
                    dataGridView_BatchRegion.Rows.Clear();
                }
                // The checkbox is ticked only for the batch named as target, and only while
                // IsHasTarget is set.
                if (Frm_MultiBatchControl.CommonData.IsHasTarget && strBatchName.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                {
                    checkBox_SeletcdTarget.Checked = true;
                }
                else
                {
                    checkBox_SeletcdTarget.Checked = false;
                }
            }
            else
            {
                dataGridView_BatchRegion.Rows.Clear();
            }
        }

        /// <summary>
        /// Stores each selection for a later redraw. An empty selection is drawn with the cached
        /// screen values and false as the sixth argument; a non-empty one uses the selected
        /// display's values and true.
        /// </summary>
        private void UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            _currentSelSBAreaInfoList = args.SelSBAreaInfoList;

            if (args.SelSBAreaInfoList == null || args.SelSBAreaInfoList.Count == 0)
            {
                DisplayScreen(true, Color.White, args.SelSBAreaInfoList,
                    _allScreenStartPoint,
                    _allScreenSize,
                    false,
                    Frm_MultiBatchControl.CommonData.IsExtend);
                return;
            }

            DisplayScreen(true, Color.White, args.SelSBAreaInfoList,
                Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenPosition(),
                Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenSize(),
                true, Frm_MultiBatchControl.CommonData.IsExtend);
        }

        /// <summary>
        /// Both delete buttons use this handler. After a top-most confirmation it deletes the
        /// selected region of the selected batch, reloads the grid and rebuilds the batch's area
        /// list.
        /// </summary>
        private void crystalButton_Del_Click(object sender, EventArgs e)
        {
            if (dataGridView_BatchRegion.SelectedRows.Count > 0)
            {


                if (CustomMessageBox.ShowTopMostCustomMessageBox(
                                            this.ParentForm,
                                            strConfrmDelRegion,
                                            "",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIconType.Question) == DialogResult.OK)
                {
                    // Assumes a batch row is selected.
                    string SelectedBatchName = this.dataGridView_BatchName.SelectedRows[0].Cells["Column_Name"].Value.ToString();
                    // Relies on grid row i being BatchSData[name][i], which LoadRegion and the
                    // disabled sorting keep true.
                    Frm_MultiBatchControl.CommonData.BatchSData[SelectedBatchName].RemoveAt(this.dataGridView_BatchRegion.SelectedRows[0].Index);
                    LoadRegion(SelectedBatchName, Frm_MultiBatchControl.CommonData.BatchSData);
                    UC_PixelSelect uc_pixelSelect = new UC_PixelSelect();
                    //重新做串口和屏index对应的区域集合
                    RecomputeSSAinfo(uc_pixelSelect, SelectedBatchName);
                }



            }
        }

        private void dataGridView_BatchRegion_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView_BatchName_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click reports row -1 and is ignored.
            if (e.RowIndex == -1)
            {
                return;
            }
            string strBatchName = this.dataGridView_BatchName.Rows[e.RowIndex].Cells["Column_Name"].Value.ToString();
            LoadRegion(strBatchName, Frm_MultiBatchControl.CommonData.BatchSData);
        }

        /// <summary>
        /// Entering a row makes that batch current for all other handlers, then shows its regions
        /// and colorimeter values.
        /// </summary>
        private void dataGridView_BatchName_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            string strBatchName = this.dataGridView_BatchName.Rows[e.RowIndex].Cells["Column_Name"].Value.ToString();
            LoadRegion(strBatchName, Frm_MultiBatchControl.CommonData.BatchSData);
            _currentBatchName = strBatchName;
            LoadColorGunValue(_currentBatchName);
        }

        /// <summary>
        /// Shows red on every region of the current batch.
        /// </summary>
        private void label_DisplayScreenRed_Click(object sender, EventArgs e)
        {
            SetDisplayColorOfAllRegion(sender, Color.Red);
        }

        /// <summary>
        /// Shows the given color on all regions of _currentBatchName through
        /// DisplayListByBatchNames, reusing one name list. Does nothing when the batch has no
        /// BatchSData entry.
        /// </summary>
        private void SetDisplayColorOfAllRegion(object sender, Color color)
        {
            if (!Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(_currentBatchName))
            {
                return;
            }
            if (_batchViewNameList == null)
            {
                _batchViewNameList = new List<string>();
            }

            _batchViewNameList.Clear();
            _batchViewNameList.Add(_currentBatchName);

            DisplayListByBatchNames(
                true,
                _batchViewNameList,
                color,
                _bright,
                false,
                Frm_MultiBatchControl.CommonData.IsExtend);
            return;

        }

        private void label_DisplayScreenGreen_Click(object sender, EventArgs e)
        {
            // Color.Lime is full-intensity green (0, 255, 0), while Color.Green would be only (0,
            // 128, 0).
            SetDisplayColorOfAllRegion(sender, Color.Lime);
        }

        private void label_DisplayScreenBlue_Click(object sender, EventArgs e)
        {
            // Shows blue on every region of the current batch.
            SetDisplayColorOfAllRegion(sender, Color.Blue);
        }

        /// <summary>
        /// Shared by all nine input boxes. Empty text turns red. Text that does not parse as a
        /// float loses its last character, and because assigning Text raises this event again, the
        /// check repeats: pasting "a12" becomes "a1", then "a", then "", which turns red. Parsable
        /// text is black, or red when its Cx/Cy pair lies outside the expected color.
        /// </summary>
        private void textBox_LumValue_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty((sender as TextBox).Text))
            {
                (sender as TextBox).ForeColor = Color.Red;
            }
            else
            {
                float lumValue = 0;
                if (float.TryParse((sender as TextBox).Text, out lumValue))
                {
                    (sender as TextBox).ForeColor = Color.Black;
                }
                else
                {
                    (sender as TextBox).Text = (sender as TextBox).Text.Substring(0, (sender as TextBox).Text.Length - 1);
                    (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
                    return;
                }
                (sender as TextBox).ForeColor = GetGunTextColor((sender as TextBox).Name);
            }
        }

        /// <summary>
        /// Checks whether the (Cx, Cy) point falls in the expected color according to
        /// ChromaPointLocator.JudgePointColor. An empty or unparsable value returns true, so only a
        /// complete numeric pair can mark a box red.
        /// </summary>
        private bool IsColorGamutWithinRange(string txtCx, string txtCy, LEDColorType getColor)
        {
            LEDColorType type;
            float num = 0f;
            if ((!string.IsNullOrEmpty(txtCx) && !string.IsNullOrEmpty(txtCy)) && float.TryParse(txtCx, out num))
            {
                if (!float.TryParse(txtCy, out num))
                {
                    return true;
                }
                PointF tf = new PointF(float.Parse(txtCx), float.Parse(txtCy));
                type = ChromaPointLocator.JudgePointColor(tf);
                return (type == getColor);
            }
            return true;
        }

        /// <summary>
        /// Ticking marks the current batch as the fixed target. Unticking clears only IsHasTarget
        /// and leaves StrTargetBatchName as it was.
        /// </summary>
        private void checkBox_SeletcdTarget_Click(object sender, EventArgs e)
        {
            Frm_MultiBatchControl.CommonData.IsHasTarget = this.checkBox_SeletcdTarget.Checked;
            if (this.checkBox_SeletcdTarget.Checked)
            {
                Frm_MultiBatchControl.CommonData.StrTargetBatchName = _currentBatchName;
            }
        }

        private void comboBox_PortScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on leaving a box. Empty text is accepted as is. Text entered for a batch with no
        /// region is cleared with a message, since there is no BatchStateData to hold it. Otherwise
        /// the value is reformatted and stored for its color and quantity.
        /// </summary>
        private void textBox_GunValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty((sender as TextBox).Text))
            {
            }
            else
            {
                if (!Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(_currentBatchName) ||
                    Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName] == null ||
                    Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName].Count == 0)
                {
                    (sender as TextBox).Text = "";

                    ShowCustomMessageBox(
                                            Parent.Parent as Form,
                                            _currentBatchName+" " + strNoSelectRegion,
                                            "",
                                            MessageBoxButtons.OK,
                                            MessageBoxIconType.Info);
                    return;
                }
                (sender as TextBox).ForeColor = GetGunTextColor((sender as TextBox).Name);
                // Cx and Cy keep four decimals and Lum keeps two: "0.7" in a Cx box becomes
                // "0.7000", and "1234.5" in a Lum box becomes "1234.50". IndexOf returns 8 for
                // each Lum box, because the name starts with "textBox_".
                int i = 4;
                if ((sender as TextBox).Name.IndexOf("Lum") > 0)
                {
                    i = 2;
                }
                (sender as TextBox).Text = float.Parse((sender as TextBox).Text).ToString("f" + i);

                // The box name selects the color row (Red 0, Green 1, Blue 2) and the quantity
                // that is written.
                switch ((sender as TextBox).Name)
                {
                    case "textBox_LumRed":
                        SetTextToGunValue(0, (sender as TextBox).Text, "Lum");
                        break;

                    case "textBox_CxRed":
                        SetTextToGunValue(0, (sender as TextBox).Text, "Cx");
                        break;

                    case "textBox_CyRed":
                        SetTextToGunValue(0, (sender as TextBox).Text, "Cy");
                        break;

                    case "textBox_LumGreen":
                        SetTextToGunValue(1, (sender as TextBox).Text, "Lum");
                        break;

                    case "textBox_CxGreen":
                        SetTextToGunValue(1, (sender as TextBox).Text, "Cx");
                        break;

                    case "textBox_CyGreen":
                        SetTextToGunValue(1, (sender as TextBox).Text, "Cy");
                        break;

                    case "textBox_LumBlue":
                        SetTextToGunValue(2, (sender as TextBox).Text, "Lum");
                        break;

                    case "textBox_CxBlue":
                        SetTextToGunValue(2, (sender as TextBox).Text, "Cx");
                        break;

                    case "textBox_CyBlue":
                        SetTextToGunValue(2, (sender as TextBox).Text, "Cy");
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Runs once: after the first call _serialPort is non-null, and the early return keeps the
        /// existing port list. Both lists are created before binding, because the binding can raise
        /// comboBox_SerialPort_SelectedIndexChanged, which clears _portScreen.
        /// </summary>
        private void SetPortScreenDataSource()
        {
            if (this._serialPort != null)
            {
                return;
            }
            this._serialPort = new List<string>();
            this._portScreen = new List<string>();
            // Without a proxy the port list stays empty.
            if (Frm_MultiBatchControl.CommonData.ServerProxy != null)
            {
                foreach (string serialPort in Frm_MultiBatchControl.CommonData.ServerProxy.EquipmentTable.Keys)
                {
                    this._serialPort.Add(serialPort);
                }
            }
            this.comboBox_SerialPort.DataSource = this._serialPort;
        }

        /// <summary>
        /// Writes one value into the batch's DicGunValueDT table (column 1 Lum, 2 Cx, 3 Cy) and
        /// into GunMPrecision[rowNumber] of every region, so all regions of a batch carry the same
        /// readings. The DicGunValueDT entry must already exist; LoadColorGunValue creates it.
        /// </summary>
        private void SetTextToGunValue(int rowNumber, string txtValue, string type)
        {
            int i;
            switch (type)
            {
                case "Lum":
                    Frm_MultiBatchControl.CommonData.DicGunValueDT[_currentBatchName].Rows[rowNumber][1] = txtValue;
                    for (i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName].Count; i++)
                    {
                        Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName][i].GunMPrecision[rowNumber].Lum = float.Parse(txtValue);
                    }
                    break;

                case "Cx":
                    Frm_MultiBatchControl.CommonData.DicGunValueDT[_currentBatchName].Rows[rowNumber][2] = txtValue;
                    for (i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName].Count; i++)
                    {
                        Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName][i].GunMPrecision[rowNumber].Cx = float.Parse(txtValue);
                    }
                    break;

                case "Cy":
                    Frm_MultiBatchControl.CommonData.DicGunValueDT[_currentBatchName].Rows[rowNumber][3] = txtValue;
                    for (i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName].Count; i++)
                    {
                        Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName][i].GunMPrecision[rowNumber].Cy = float.Parse(txtValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the batch's stored readings. For a batch without a table, it first creates one
        /// from the _dt template, named after the batch, and clears the boxes; an empty name just
        /// clears them. Each assignment raises TextChanged, which recolors the box.
        /// </summary>
        private void LoadColorGunValue(string currentBatchName)
        {
            if (string.IsNullOrEmpty(currentBatchName))
            {
                textBox_LumRed.Text = "";
                textBox_CxRed.Text = "";
                textBox_CyRed.Text = "";
                textBox_LumGreen.Text = "";
                textBox_CxGreen.Text = "";
                textBox_CyGreen.Text = "";
                textBox_LumBlue.Text = "";
                textBox_CxBlue.Text = "";
                textBox_CyBlue.Text = "";
            }
            else
            {
                if (Frm_MultiBatchControl.CommonData.DicGunValueDT.ContainsKey(currentBatchName))
                {
                    textBox_LumRed.Text = Frm_MultiBatchControl.CommonData.DicGunValueDT[currentBatchName].Rows[0][1].ToString();
                    textBox_CxRed.Text = Frm_MultiBatchControl.CommonData.DicGunValueDT[currentBatchName].Rows[0][2].ToString();
                    textBox_CyRed.Text = Frm_MultiBatchControl.CommonData.DicGunValueDT[currentBatchName].Rows[0][3].ToString();
                    textBox_LumGreen.Text = Frm_MultiBatchControl.CommonData.DicGunValueDT[currentBatchName].Rows[1][1].ToString();
                    textBox_CxGreen.Text = Frm_MultiBatchControl.CommonData.DicGunValueDT[currentBatchName].Rows[1][2].ToString();
                    textBox_CyGreen.Text = Frm_MultiBatchControl.CommonData.DicGunValueDT[currentBatchName].Rows[1][3].ToString();
                    textBox_LumBlue.Text = Frm_MultiBatchControl.CommonData.DicGunValueDT[currentBatchName].Rows[2][1].ToString();
                    textBox_CxBlue.Text = Frm_MultiBatchControl.CommonData.DicGunValueDT[currentBatchName].Rows[2][2].ToString();
                    textBox_CyBlue.Text = Frm_MultiBatchControl.CommonData.DicGunValueDT[currentBatchName].Rows[2][3].ToString();
                }
                else
                {
                    // The copy gives each batch its own table, so editing one batch changes
                    // neither the template nor another batch.
                    Frm_MultiBatchControl.CommonData.DicGunValueDT.Add(currentBatchName, _dt.Copy());
                    Frm_MultiBatchControl.CommonData.DicGunValueDT[currentBatchName].TableName = currentBatchName.ToString();

                    textBox_LumRed.Text = "";
                    textBox_CxRed.Text = "";
                    textBox_CyRed.Text = "";
                    textBox_LumGreen.Text = "";
                    textBox_CxGreen.Text = "";
                    textBox_CyGreen.Text = "";
                    textBox_LumBlue.Text = "";
                    textBox_CxBlue.Text = "";
                    textBox_CyBlue.Text = "";
                }
            }
        }

        /// <summary>
        /// Lum boxes match no case and are always black. A Cx or Cy box is red when its pair fails
        /// IsColorGamutWithinRange, for example a red-row pair that JudgePointColor classifies as
        /// green.
        /// </summary>
        private Color GetGunTextColor(string txtName)
        {
            bool flag = true;
            switch (txtName)
            {
                case "textBox_CxRed":
                case "textBox_CyRed":
                    flag = IsColorGamutWithinRange(textBox_CxRed.Text, textBox_CyRed.Text, LEDColorType.Red);
                    break;

                case "textBox_CxGreen":
                case "textBox_CyGreen":
                    flag = IsColorGamutWithinRange(textBox_CxGreen.Text, textBox_CyGreen.Text, LEDColorType.Green);
                    break;

                case "textBox_CxBlue":
                case "textBox_CyBlue":
                    flag = IsColorGamutWithinRange(textBox_CxBlue.Text, textBox_CyBlue.Text, LEDColorType.Blue);
                    break;
            }
            if (!flag)
            {
                return Color.Red;
            }
            return Color.Black;
        }

        /// <summary>
        /// Lets NextCalculation pass itself to Invoke.
        /// </summary>
        private delegate void NextCalculationHandler();

        /// <summary>
        /// Coefficient pipeline behind NextStep. Outside File mode it gathers colorimeter readings,
        /// then reads each batch's hardware average coefficient and clamps and validates it. It
        /// then either refreshes the batch state against ResultAdjustBatchCoef (_isOperSetting) or
        /// computes ResultBatchSettingCoef with InitialAdjustCoefficient. Each exit calls
        /// CloseProcessForm, and failures set _isReadCoefOk false.
        /// </summary>
        private void NextCalculation()
        {
            // When called from the worker thread started in NextStep, it re-enters on the UI
            // thread and returns, so the rest of the method runs on the UI thread.
            if (this.InvokeRequired)
            {
                NextCalculationHandler nextCaluation = new NextCalculationHandler(NextCalculation);
                this.Invoke(nextCaluation, null);
                return;
            }

            try
            {
                //色度计读数
                Dictionary<int, CGamut> gunValueMap = new Dictionary<int, CGamut>();
                //结果系数
                Dictionary<int, Coefficient> adjustCoef = null;

                if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.File)
                {
                }
                else
                {
                    // SetMeasureCG fills gunValueMap from the measurements. If it fails, the step
                    // ends.
                    if (!SetMeasureCG(out gunValueMap))
                    {
                        CloseProcessForm();
                        this._isReadCoefOk = false;
                        return;
                    }
                }
                //设置批次添加前屏平均值
                if (Frm_MultiBatchControl.CommonData.OriginalCoef != null)
                {
                    // OriginalCoef is emptied so that this run holds only the averages read now.
                    Frm_MultiBatchControl.CommonData.OriginalCoef.Clear();
                }

                // One average is read per batch key. A key without BatchSData is reported with
                // that key in the message.
                foreach (KeyValuePair<string, List<ScanBoardSelectedAreaInfo>> lsDic in Frm_MultiBatchControl.CommonData.ListSelectAreaInfo)
                {
                    if (!Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(lsDic.Key))
                    {
                        ShowCustomMessageBox(
                                         Parent.Parent as Form,
                                        string.Format(strSetRegionCoefError, lsDic.Key),
                                         "",
                                         MessageBoxButtons.OK,
                                         MessageBoxIconType.Info);
                        CloseProcessForm();
                        this._isReadCoefOk = false;
                        return;
                    }
                    isReadOk = false;
                    // The batch's first region supplies the serial port used for all of its area
                    // entries.
                    ReadCoefsAverageMatrix(lsDic.Key, lsDic.Value, Frm_MultiBatchControl.CommonData.BatchSData[lsDic.Key][0].SerialPort);
                    int waitSlices = 0;
                    // Waits in 200 ms slices while pumping messages, up to 600 slices per area
                    // entry, which is 120 s each. For example, 3 entries allow 1800 slices, 360 s.
                    // isReadOk true after the wait means a coefficient was stored.
                    while (!_waitDBCompleteMetux.WaitOne(200, false))
                    {
                        waitSlices++;
                        System.Windows.Forms.Application.DoEvents();
                        if (waitSlices == 600 * lsDic.Value.Count)
                        {
                            isReadOk = false;
                            break;
                        }
                    }
                    string strErr = "读取显示屏系数失败";
                    Hashtable htLan2;
                    // The failure text is read from the UC_UsingAjustResult_String section each
                    // time, defaulting to the Chinese text above.
                    MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_UsingAjustResult_String", out htLan2);
                    if (htLan2 != null)
                    { if (htLan2.Contains("strReadCoefFail".ToLower())) { strErr = (string)htLan2["strReadCoefFail".ToLower()]; } }

                    // Any batch that fails to read stops the whole calculation.
                    if (!isReadOk)
                    {
                        ShowCustomMessageBox(
                                            Parent.Parent as Form,
                                            strErr,
                                            "",
                                           MessageBoxButtons.OK,
                                           MessageBoxIconType.Info);
                        CloseProcessForm();
                        this._isReadCoefOk = false;
                        return;
                    }
                }

                // The keys are copied first, so OriginalCoef can be assigned to inside the loop.
                List<string> listSelectName = new List<string>();
                foreach (string name in Frm_MultiBatchControl.CommonData.OriginalCoef.Keys)
                {
                    listSelectName.Add(name);
                }

                //判断写的屏平均值是否处于有效值
                for (int i = 0; i < listSelectName.Count; i++)
                {
                    Coefficient newC = new Coefficient();
                    // JudgeCoefficientOverflow writes a corrected copy into newC, which replaces
                    // the stored average before the effectiveness check.
                    AdjustCoefficient.JudgeCoefficientOverflow(Frm_MultiBatchControl.CommonData.OriginalCoef[listSelectName[i]], ref newC);
                    Frm_MultiBatchControl.CommonData.OriginalCoef[listSelectName[i]] = newC;
                    if (!AdjustCoefficient.JudgeCoefficientEffective(Frm_MultiBatchControl.CommonData.OriginalCoef[listSelectName[i]]))
                    {
                        ShowCustomMessageBox(
                                           Parent.Parent as Form,
                                        string.Format(strSetRegionCoefNoEffective, listSelectName[i]),
                                           "",
                                          MessageBoxButtons.OK,
                                          MessageBoxIconType.Info);
                        CloseProcessForm();
                        this._isReadCoefOk = false;
                        return;
                    }
                }
                #region --------------以下内容从配置系数那个方法里面复制
                //从addbatch那儿过来的
                if (_isOperSetting)
                {
                    // In the _isOperSetting path only the batch state is refreshed against
                    // ResultAdjustBatchCoef, and _isReadCoefOk keeps the true that NextStep set.
                    UpdateCoefficientData(
                        Frm_MultiBatchControl.CommonData.ListSelectAreaInfo,
                        Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef);
                    CloseProcessForm();
                    return;
                }

                //微调或者划亮度相同点操作时候设置值
                bool isNegative = false;
                // isNegative is true for Colormiter and NoColormiter and is passed to
                // InitialAdjustCoefficient.
                if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.Colormiter ||
                    Frm_MultiBatchControl.CommonData.OpreType == OpreType.NoColormiter)
                {
                    isNegative = true;
                }

                //第一步
                //判断是否读完平均数
                if ((Frm_MultiBatchControl.CommonData.OriginalCoef == null) ||
                    (Frm_MultiBatchControl.CommonData.OriginalCoef.Count < dataGridView_BatchName.Rows.Count))
                {
                    // Reached when OriginalCoef holds fewer averages than there are batch rows,
                    // for example three rows but only two averages read.
                    ShowCustomMessageBox(
                                         Parent.Parent as Form,
                                        strSomeRegionNotHasHard,
                                         "",
                                         MessageBoxButtons.OK,
                                         MessageBoxIconType.Info);
                    CloseProcessForm();
                    this._isReadCoefOk = false;
                    return;
                }

                //判断是否文件
                if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.File)
                {
                }
                else
                {
                    Dictionary<int, Coefficient> tempScreenCoef;
                    #region 设置屏幕系数

                    // SetScreenCoef supplies the int-keyed screen coefficients. Its keys decide
                    // which results are kept below.
                    SetScreenCoef(out tempScreenCoef);

                    #endregion

                    Dictionary<int, Coefficient> tempSetting = null;

                    // GetTargetIndex supplies the fixed batch's number, which is used together
                    // with IsHasTarget.
                    int target = this.GetTargetIndex();

                    // On success, tempSetting must hold an entry for each key of tempScreenCoef,
                    // because the loop below reads tempSetting[key] for every one of them.
                    if (AdjustCoefficient.InitialAdjustCoefficient(isNegative, Frm_MultiBatchControl.CommonData.IsHasTarget, gunValueMap, tempScreenCoef, target, ref tempSetting))
                    {
                        if (Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef == null)
                        {
                            // Created when the imported or earlier state had none; otherwise
                            // emptied, so deleted batches leave no stale entries.
                            Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef = new SerializableDictionary<int, Coefficient>();
                        }
                        else
                        {
                            Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Clear();
                        }
                        foreach (int key in tempScreenCoef.Keys)
                        {
                            Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef[key] = CloneCoefficient(tempSetting[key]);
                        }

                        //第三步 更新批次状态信息
                        UpdateCoefficientData(
                            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo,
                            Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef);
                    }
                    else
                    {
                        // A false result from InitialAdjustCoefficient ends the step with
                        // strHandlerCoefFail.
                        ShowCustomMessageBox(
                              Parent.Parent as Form,
                              strHandlerCoefFail,
                              "",
                             MessageBoxButtons.OK,
                             MessageBoxIconType.Info);
                        CloseProcessForm();
                        this._isReadCoefOk = false;
                        return;
                    }

                }
                #endregion
                // Normal end: the progress form closes and the result flag is true.
                CloseProcessForm();
                this._isReadCoefOk = true;
            }
            catch (Exception exp)
            {
                // Any exception is shown as its message and counts as a failure.
                ShowCustomMessageBox(
                              Parent.Parent as Form,
                              exp.Message,
                              "",
                             MessageBoxButtons.OK,
                             MessageBoxIconType.Info);
                CloseProcessForm();
                this._isReadCoefOk = false;

            }

        }

        #region 读取平均写方式
        /// <summary>
        /// Tag of the read request. RequestComplete uses it, together with "CaculateAreaCoefs" and
        /// "SetCorrectionOn_End", to tell the steps apart.
        /// </summary>
        private string READ_COEFS_AVER_MATRIX = "ReadAverMatrix";
        /// <summary>
        /// State of the read chain: the area entries of the batch being read, the running list of
        /// parsed results, the index of the entry in progress and the batch key.
        /// ReadCoefsAverageMatrix resets them and RequestComplete advances them.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _readAverMatrixList = null;
        private List<WriteCoefficientInfo> _notifyAverMatrixList = null;
        private int _curAverMatrixIndex = 0;
        private string _areaID = string.Empty;

        //此时间设置时间占用通道 切时间通道必须在2-10内
        int _caculateDelayExpectTime = 8000;

        /// <summary>
        /// Starts the read chain for one batch: it stores the list and the key, resets the index
        /// and sends the first area's write request. The chain ends in OnCompleteReadAverageMatrix.
        /// </summary>
        protected void ReadCoefsAverageMatrix(string areaID, List<ScanBoardSelectedAreaInfo> scanBoardAreaInfoList,string strProt)
        {
            _readAverMatrixList = scanBoardAreaInfoList;
            _notifyAverMatrixList = new List<WriteCoefficientInfo>();

            _curAverMatrixIndex = 0;
            _areaID = areaID;

            // Index 0 is used directly, so the list must hold at least one entry.
            CaculateOneCoefsAverageMatrix(_readAverMatrixList[_curAverMatrixIndex], strProt);
        }

        /// <summary>
        /// First step for each area entry. It sends the entry's first rectangle to the scan board
        /// as little-endian 16-bit x, y, width and height in bytes 1 to 8 of a 41-byte buffer; byte
        /// 0 and the rest stay zero. For example, x = 300 (0x012C) gives byte 1 = 0x2C and byte 2 =
        /// 0x01.
        /// </summary>
        private void CaculateOneCoefsAverageMatrix(ScanBoardSelectedAreaInfo scanBoardAreaInfo,string strProt)
        {
            //读平均值
            ushort x = (ushort)(scanBoardAreaInfo.SelectedRectInSB[0].X);
            ushort y = (ushort)(scanBoardAreaInfo.SelectedRectInSB[0].Y);
            ushort width = (ushort)(scanBoardAreaInfo.SelectedRectInSB[0].Width);
            ushort height = (ushort)(scanBoardAreaInfo.SelectedRectInSB[0].Height);

            byte[] writeCoefReqData = new byte[41];
            writeCoefReqData[0] = 0;
            writeCoefReqData[1] = (byte)x;
            writeCoefReqData[2] = (byte)(x >> 8);
            writeCoefReqData[3] = (byte)y;
            writeCoefReqData[4] = (byte)(y >> 8);
            writeCoefReqData[5] = (byte)width;
            writeCoefReqData[6] = (byte)(width >> 8);
            writeCoefReqData[7] = (byte)height;
            writeCoefReqData[8] = (byte)(height >> 8);

            SpecialPackageRequest realTimeRequest = null;

            // The start special package is built only for LCTServerMessageProxy; for other proxies
            // null is passed.
            if (_serverProxy is LCTServerMessageProxy)
            {
                realTimeRequest = new SpecialPackageRequest(0x0A, (ushort)_caculateRealTime);
            }
           
            int sT;
            // Starts the special package with the _caculateRealTime value. RequestComplete sends
            // the matching end after a read, or on failure.
            _serverProxy.SendStartRequestSpecialPacke(realTimeRequest, out sT);

            // The send blocks on this event until the completion callback has stored the package.
            // The result is then handled on this thread through RequestComplete.
            AutoResetEvent autoev = new AutoResetEvent(false);

            PackageBase package = null;
            PackageRequestWriteData request = TGProtocolParser.SetAreaCoefsOperate(
                        strProt,
                        scanBoardAreaInfo.ScanBoardInfo.SenderIndex,
                        scanBoardAreaInfo.ScanBoardInfo.PortIndex,
                        scanBoardAreaInfo.ScanBoardInfo.ConnectIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "CaculateAreaCoefs",
                        false,
                        writeCoefReqData,
                        null,
                        (s, e) => { package = e.Request; autoev.Set(); });
            // 0x0a is also the code given to the start and end special packages.
            request.Reserved2 = 0x0a;
            System.Diagnostics.Debug.WriteLine("开始读平均系数，先做写操作:" + _areaID + ",Width:" + width + ",Height:" + height);
            _serverProxy.SendRequestWriteData(request);
            autoev.WaitOne();

            if (package != null) { RequestComplete(package.PackResult, package.CommResult, (AckResults)package.AckCode, package.Tag, package); }
        }

        /// <summary>
        /// Adapter that forwards a completion event to RequestComplete with the request's own
        /// results and tag.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase request = e.Request;

            if (request != null)
            {
                string tag = request.Tag;

                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, tag, request);
            }
        }

        /// <summary>
        /// Handles request completions by tag. A failed write or read ends the special package and
        /// reports failure. A successful write polls the scan board and then sends the read. A
        /// successful read parses the average and either moves to the next entry or reports all
        /// results. SetCorrectionOn_End only signals the wait handle.
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            if (!(ackType == AckResults.OK && comRes == CommResults.OK && packageRes == PackageResults.OK))
            {
                // OnCompleteReadAverageMatrix with null signals the wait handle without setting
                // isReadOk, so NextCalculation reports a read failure.
                if (strTag == READ_COEFS_AVER_MATRIX || strTag == "CaculateAreaCoefs")
                {
                    SpecialPackageRequest realTimeRequest = new SpecialPackageRequest(0x0A, (ushort)_caculateRealTime);

                    int waitStatus;
                    _serverProxy.SendEndRequestSpecialPacke(realTimeRequest, out waitStatus);
                    System.Diagnostics.Debug.WriteLine("读平均系数，失败:" + _areaID + ",ackType:" + ackType + ",comRes:" + comRes + ",packageRes:" + packageRes);
                    OnCompleteReadAverageMatrix(_areaID, false, null);
                }
                if (strTag == "SetCorrectionOn")
                {
                }
                if (strTag == "SetCorrectionOn_End")
                {
                    ShowCustomMessageBox(
                            Parent.Parent as Form,
                            GetCustomMessage("SettingCorrectionState", "设置校正开关状态失败!"),
                            "",
                           MessageBoxButtons.OK,
                            MessageBoxIconType.Info);
                    _waitDBCompleteMetux.Set();
                }
            }
            else
            {
                if (strTag == "CaculateAreaCoefs")
                {
                    // Polling blocks for up to three minutes; the read request is sent after it in
                    // every case.
                    PollingScanBoard(this._readAverMatrixList[this._curAverMatrixIndex], ((PackageRequestWriteData)request).PortName);
                    System.Diagnostics.Debug.WriteLine("读平均系数，写操作完成，开始读" + _areaID + ",中间间隔时间:" + _caculateRealTime);
                    ReadOneCoefsAverageMatrix(_readAverMatrixList[_curAverMatrixIndex], ((PackageRequestWriteData)request).PortName);
                }
                if (strTag == "SetCorrectionOn_End")
                {
                    _waitDBCompleteMetux.Set();
                }
                if (strTag == READ_COEFS_AVER_MATRIX)
                {
                    SpecialPackageRequest realTimeRequest = new SpecialPackageRequest(0x0A, (ushort)_caculateRealTime);

                    int waitStatus;
                    _serverProxy.SendEndRequestSpecialPacke(realTimeRequest, out waitStatus);

                    WriteCoefficientInfo coefInfo = new WriteCoefficientInfo();
                    ScanBoardSelectedAreaInfo tmpSBAreaInfo = _readAverMatrixList[_curAverMatrixIndex];
                    // The rectangle is shifted from scan-board to screen coordinates by the
                    // board's position. For example, rectangle x 10 on a board at 256 gives 266.
                    int baseX = tmpSBAreaInfo.SelectedSbPosInScreen.X;
                    int baseY = tmpSBAreaInfo.SelectedSbPosInScreen.Y;
                    coefInfo.areaRect = new Rectangle(
                        tmpSBAreaInfo.SelectedRectInSB[0].X + baseX,
                        tmpSBAreaInfo.SelectedRectInSB[0].Y + baseY,
                        tmpSBAreaInfo.SelectedRectInSB[0].Width,
                        tmpSBAreaInfo.SelectedRectInSB[0].Height);
                    coefInfo.BaseX = baseX;
                    coefInfo.BaseY = baseY;

                    byte[] averCoefsData;
                    TGProtocolParser.ParseAverMatrix((PackageRequestReadData)request, out averCoefsData);

                    // The single average is repeated once per pixel, so a 4 by 2 area gives 8
                    // copies. HWCoefsToSoftCoefs therefore converts a buffer the size of the whole
                    // area.
                    int length = coefInfo.areaRect.Width * coefInfo.areaRect.Height;
                    byte[] allHWCoefs = new byte[length * averCoefsData.Length];
                    for (int i = 0; i < length; i++)
                    {
                        int j = i * averCoefsData.Length;
                        Array.Copy(averCoefsData, 0, allHWCoefs, j, averCoefsData.Length);
                    }

                    bool bret = CustomTransform.HWCoefsToSoftCoefs(allHWCoefs, out coefInfo.Coefficient);
                    _notifyAverMatrixList.Add(coefInfo);

                    // After the last entry all results are reported. Otherwise the next entry's
                    // write is sent, which continues the chain recursively from this call.
                    if (_curAverMatrixIndex == _readAverMatrixList.Count - 1)
                    {
                        OnCompleteReadAverageMatrix(_areaID, true, _notifyAverMatrixList);
                    }
                    else
                    {
                        ++_curAverMatrixIndex;
                        CaculateOneCoefsAverageMatrix(_readAverMatrixList[_curAverMatrixIndex], ((PackageRequestReadData)request).PortName);
                    }
                }
            }
        }

        /// <summary>
        /// Second step for each area entry. It requests the computed average from the same scan
        /// board, waits for the callback, then passes the reply to RequestComplete under the
        /// READ_COEFS_AVER_MATRIX tag.
        /// </summary>
        private void ReadOneCoefsAverageMatrix(ScanBoardSelectedAreaInfo scanBoardAreaInfo, string strPort)
        {
            string readCoefsTag = READ_COEFS_AVER_MATRIX;

            AutoResetEvent autoev = new AutoResetEvent(false);

            PackageBase package = null;
            PackageRequestReadData request = TGProtocolParser.ReadAverMatrix(strPort,
                        scanBoardAreaInfo.ScanBoardInfo.SenderIndex,
                        scanBoardAreaInfo.ScanBoardInfo.PortIndex,
                        scanBoardAreaInfo.ScanBoardInfo.ConnectIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        readCoefsTag,
                        null,
                        (s, e) => { package = e.Request; autoev.Set(); });
            request.Reserved2 = 0x0A;
            _serverProxy.SendRequestReadData(request);
            autoev.WaitOne();

            if (package != null) { RequestComplete(package.PackResult, package.CommResult, (AckResults)package.AckCode, package.Tag, package); }
        }

        /// <summary>
        /// Stores the batch average from the first area result only, mapping coefficient elements 0
        /// to 8 to RedR, GreenR, BlueR, RedG, GreenG, BlueG, RedB, GreenB and BlueB. The wait
        /// handle is signalled on every path, and isReadOk becomes true only when a value is
        /// stored.
        /// </summary>
        protected override void OnCompleteReadAverageMatrix(string areaID, bool readRes, List<WriteCoefficientInfo> readCoefAverMatrix)
        {
            if (readCoefAverMatrix == null || readCoefAverMatrix.Count == 0 || readCoefAverMatrix[0].Coefficient == null)
            {
                _waitDBCompleteMetux.Set();
                return;
            }
            // A key that is already present returns without storing, which leaves isReadOk false.
            if (Frm_MultiBatchControl.CommonData.OriginalCoef.ContainsKey(areaID))
            {
                _waitDBCompleteMetux.Set();
                return;
            }
            Coefficient tempC = new Coefficient();
            tempC.RedR = readCoefAverMatrix[0].Coefficient[0];
            tempC.GreenR = readCoefAverMatrix[0].Coefficient[1];
            tempC.BlueR = readCoefAverMatrix[0].Coefficient[2];
            tempC.RedG = readCoefAverMatrix[0].Coefficient[3];
            tempC.GreenG = readCoefAverMatrix[0].Coefficient[4];
            tempC.BlueG = readCoefAverMatrix[0].Coefficient[5];
            tempC.RedB = readCoefAverMatrix[0].Coefficient[6];
            tempC.GreenB = readCoefAverMatrix[0].Coefficient[7];
            tempC.BlueB = readCoefAverMatrix[0].Coefficient[8];
            if (Frm_MultiBatchControl.CommonData.OriginalCoef.ContainsKey(areaID))
            {
                Frm_MultiBatchControl.CommonData.OriginalCoef.Remove(areaID);
            }
            Frm_MultiBatchControl.CommonData.OriginalCoef.Add(areaID, tempC);
            isReadOk = true;
            _waitDBCompleteMetux.Set();
        }
        #endregion

        /// <summary>
        /// 选择打屏位置
        /// </summary>
        private void radioButton_ExtendDisplay_Click(object sender, EventArgs e)
        {
            // Both radio buttons use this handler, so the stored flag follows whichever button is
            // now checked.
            Frm_MultiBatchControl.CommonData.IsExtend = this.radioButton_ExtendDisplay.Checked;
            // Logged at Error level with the chosen value.
            Log.SystemLogCtrl.Error(string.Format(@"#devuser >> UC_BatchSetting >> radioButton_ExtendDisplay_Click >>选择的打屏位置是否为扩展屏：{0}", this.radioButton_ExtendDisplay.Checked ? "是" : "否"));
        }

        #region 发送轮询计算占用时间
        /// <summary>
        /// 轮询接收卡检查结果，失败或超时时结束等待
        /// </summary>
        /// <param name="scaninfo"></param>
        /// <param name="selectedPortName"></param>
        private void PollingScanBoard(ScanBoardSelectedAreaInfo scaninfo, string selectedPortName)
        {
            // Waits for the register check result from ExcuteCheck. Both Then and Catch set this
            // event, so the wait below ends either way.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            SyveTra.GigabitSystem.PollingScannerRegister.CheckResult pollResult = 0;
            string exMessage = string.Empty;

            var ps = new SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor(this._serverProxy);

            ps.ExcuteCheck(this._serverProxy, new LCT.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo()
            {
                Com = selectedPortName,
                Sender = scaninfo.ScanBoardInfo.SenderIndex,
                Port = scaninfo.ScanBoardInfo.PortIndex,
                Scanner = scaninfo.ScanBoardInfo.ConnectIndex,
            }, 900, 200).Then(result =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });


            // A timeout after 3 × 60 × 1000 = 180000 ms, a result other than Ok, or an exception
            // message signals _waitDBCompleteMetux so that the wait in NextCalculation can end.
            // isReadOk is not changed here.
            if (!pollAutoResetEvent.WaitOne(3 * 60 * 1000, false) || pollResult != SyveTra.GigabitSystem.PollingScannerRegister.CheckResult.Ok
                || !string.IsNullOrEmpty(exMessage))
            {
                _waitDBCompleteMetux.Set();
            }

        }
        #endregion
    }
}
