/*
 * Manages the sample batches of a multi-batch adjustment step and computes their starting
 * coefficients. The user names batches and gives each one or more rectangles on a display of a
 * serial port, picked in a separate acquirer window. Outside Regulate mode, the user also types
 * Lum, Cx and Cy for red, green and blue. All of this lives in the shared
 * Frm_MultiBatchControl.CommonData: some dictionaries are keyed by batch name, and the coefficient
 * dictionaries are keyed by the number CurrentBatchNum gives each name. Import and export move
 * that object to and from XML. NextStep checks the batches and runs NextCalculation on the UI
 * thread, which chains a write, a poll and a read per region, collects one averaged hardware
 * coefficient per batch through _waitDBCompleteMetux, and then computes ResultBatchSettingCoef.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Color = System.Drawing.Color;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using Nova.Xml.Serialization;
using System.Collections;
using Nova.Resource.Language;
using Nova.Control;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using Nova.Correct.ColorGamutInfo;
using SyveTra.CorrectionProtocol;
using Nova.Correct.ComputeCommon;
using System.Threading;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using HardwareInfo = SyveTra.GigabitSystem.Common.HardwareInfo;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_BatchSetting : UC_Master
    {

        #region 语言控制

        /// <summary>
        /// Default UI texts; UpLoadLan replaces each one whose lower-cased field name is found in
        /// the language resource section, so a key missing from the file leaves the built-in text
        /// in place.
        /// </summary>
        private string strConfrmDelRegion = "确认要删除选中区域吗？";//{109CE954-6966-44de-816C-B40E0DCEF950}
        private string strExportFileSuccess = "导出文件成功!";//{D5E65ECE-AEA9-4555-B208-5283CA135FE7}
        private string strExportFileFail = "导出文件失败!";//{5DF6E130-CDCC-41a2-9600-66878CE15023}
        /// <summary>
        /// Placeholders as the import code fills them: {0} batch name, {1} the zero-based screen
        /// index stored with the region, {2} its width and {3} its height.
        /// </summary>
        private string strRegionInvalid = "{0} {1} 区域大小为 {2} X {3} 无效 请重新调整";
        private string strNotFoundHardInfo = "配置无法获取到有效的区域，需重新配置!";//{8641CF51-4119-43ab-9958-B5C514CC5791}
        private string strSomeRegionNotHasHard = "选择的部分区域无法找到硬件信息,请重试!";//{3B1427DB-AD79-4b49-A0A3-2B669B9063F0}
        private string strHandlerCoefFail = "处理系数失败";//{7276ABE8-A716-4ffe-BE00-E4AF307719A9}
        private string strBatchMustTwo = "样本批次至少需要两个";//{23ecf033-afd1-4adf-843a-e8c825343d56}
        private string strSetRegionCoefError = "样本名称:{0}的平均系数无效，请重新设置此区域的系数!";//{81691BF2-3494-4cbe-A888-CF559EF9CA48}

        private string _strfirstInitCoef = "初步计算调节数据,请稍候...";//{2289D47F-DEA7-4febdddd-AF07-3A49FFECD797}
        private string _strConfirmDel = "确认要删除当前选中批次信息吗？";//{EB02425D-0719-4515-A0F5-5721C97FBDD0}
        private string _strNoSelectBatch = "请选中批次！";//{9F8ECB07-B0C1-4322-BCBD-83BABAC027E3}
        private string _strDelErr = "删除批次失败，原因：选中批次无法找到数据！";//{51B756D3-513E-4aba-BD23-A7545BA581FF}{82BF1F0D-4ECC-4a16-8AC8-51D9A13C31F2}
        private string _strSampleBatch = "样本批次";//{FC82D5E0-8B5E-4c19-8F20-BE6406931A34}        

        private string _strBatchName = "批次名称：";//{4C62F6E7-E924-4931-AAD3-D8386A720A50}        
        private string _strBatchReName = "重命名为：";//{173A52ED-9AA3-4cda-9C95-BA35855B4200}
        private string _strOk = "确定";//{10F63D45-38A6-4e35-976E-754B35E842CC}
        private string _strReName = "重命名";//{802343F7-A932-4f71-ADE4-451BE0E60ECB}
        private string _strCancel = "取消";//{88EA5B4A-A0A1-4b91-B3C2-4F3D0FA68AE3}
        private string _strScreenName = "显示屏";//{C72397AB-FC8E-44ea-9535-F8970F79B27C}
        private string _strScreenArea_GroupboxPort = "当前串口";//{7EC60388-FD67-4948-B495-0280191B8149}
        private string _strScreenArea_GroupboxScreen = "显示屏选择";//{B8E270E9-5F59-41d4-8F09-93192C0AA897}
        private string _strScreenDisplayName = "显示屏";//{F9BD4E4F-5A86-4ee2-A6BF-2CD68B8F7F2C}
        private string _strFirstSelectBatch = "请先选择批次名称";//{029DDA6B-AF7A-4c5e-99E2-9A9CEA2F183C}
        private string strLoadFileOver = "加载配置完成!";//{B8A4DFCC-2E3F-4022-9AE7-DDB890B2DAF3}
        private string strReadFileError = "读取文件时出错，请确认文件的正确性!";//{0AC0F673-6AF8-4934-A7C2-CFFE72E2F2C4}
        private string strInitOrgCoef = "正在读取区域平均值...";//{17D93DD0-B504-44b5-AFC9-1ECCF9AC3001}
        private string strNoSelectRegion = "没有选择样本批次区域！";//{1F4ECCB8-3630-4b3c-97AF-EBA8F6853032}
        private string strColorGunValueError = "色度计测量值异常，请重新输入";//{AA45F01E-67DB-4c35-BB82-FFA075F89C75}//{2810F98F-ADE9-4602-B53B-27583C7887BF}
        private string strSetRegionCoefNoEffective = "样本名称:{0}的平均系数无效!建议处理方法：\r\n1.重新上传校正系数，再进行操作；\r\n2.擦除显示屏系数。";//{D3279004-AB36-4f88-9B74-2C3F86E91FE9}

        /// <summary>
        /// Tag given to the average-matrix read request; RequestComplete compares a finished
        /// request's tag with it to tell the read step apart from the "CaculateAreaCoefs" write
        /// step.
        /// </summary>
        private string READ_COEFS_AVER_MATRIX = "ReadAverMatrix";
        #endregion


        #region Fields

        /// <summary>
        /// Stays null until SetPortScreenDataSource first runs, and its non-null value is what
        /// keeps that method from building the port list a second time on later visibility changes.
        /// </summary>
        private List<string> _serialPort;//{5D5B93C6-5CBD-49cf-996A-B77CB75148F9}
        /// <summary>
        /// One entry per LED display on the selected port, _strScreenName followed by 1, 2, 3 and
        /// so on; the same list instance is cleared, refilled and bound again to
        /// comboBox_PortScreen.
        /// </summary>
        private List<string> _portScreen;//{F2C5C30F-389B-405f-8DE1-1FD312BFD9F0}
        /// <summary>
        /// Template with columns Color, Lum, Cx, Cy and rows Red, Green, Blue; LoadColorGunValue
        /// stores a copy per batch in DicGunValueDT, and those row and column positions are used
        /// for every gun value read and write.
        /// </summary>
        private DataTable _dt;//{6D214BAA-3296-440b-B5A2-B7B72C7BC256}
        /// <summary>
        /// Name of the batch the right-hand panel shows; gun value edits, the target checkbox and
        /// the colour buttons all act on it. It becomes empty when the last batch is deleted.
        /// </summary>
        private string _currentBatchName = string.Empty;//{812428AC-E43B-44d0-A4F6-02FC49E026E8}
        /// <summary>
        /// Both cached by LoadRegion from the first region of the loaded batch; the area selection
        /// handler uses them to redraw when the selection becomes empty.
        /// </summary>
        private Size _allScreenSize = new Size(0, 0);//{716E6A17-3573-44b3-B9A4-36A8003041D0}
        private Point _allScreenStartPoint = new Point(0, 0);//{06B15946-1AC7-4edc-B53D-1AA82ABE3F05}
        
        /// <summary>
        /// {e068c247-1098-4557-be33-7c5296778211}
        /// 平均系数转换CMX
        /// </summary>
        private int _caculateRealTime = 6;

        /// <summary>
        /// Batch name whose averages are being read; OnCompleteReadAverageMatrix uses it as the
        /// OriginalCoef key, and the log lines print it.
        /// </summary>
        private string _areaID = string.Empty;//{DA4D3A81-C6B8-45ce-B912-427CFFD940FC}
        /// <summary>
        /// Regions of the batch being read, handled strictly in list order; _curAverMatrixIndex
        /// points at the region whose request is in flight.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _readAverMatrixList;//{B8923A69-6C4E-47b2-8B4A-69798C94506A}
        /// <summary>
        /// Converted averages collected per region in the same order, handed to
        /// OnCompleteReadAverageMatrix after the last region has been read.
        /// </summary>
        private List<WriteCoefficientInfo> _notifyAverMatrixList;//{2AA18842-EFAF-4817-B30B-365E8CBB5012}
        /// <summary>
        /// Reset to 0 for each batch by ReadCoefsAverageMatrix and advanced only after a successful
        /// read of the current region.
        /// </summary>
        private int _curAverMatrixIndex = 0;//{9B60B070-DAF6-479a-838C-173634397D47}
        /// <summary>
        /// Last selection reported by the acquirer window; crystalButton_Add_Click resets it to an
        /// empty list, and frm_HideDisplayEvent redraws from it.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _currentSelSBAreaInfoList;//{B47E8E72-2C12-4737-AA36-62E12229D5BB}
        /// <summary>
        /// Name proposed for the next new batch, built as _strSampleBatch followed by
        /// Frm_MultiBatchControl.CurrentCount, e.g. a count of 3 gives the sample-batch text plus
        /// "3".
        /// </summary>
        private string _currentName = string.Empty;//当前名称
        /// <summary>
        /// When true, NextStep keeps the existing CurrentBatchNum numbering, and NextCalculation
        /// stops after reading the original coefficients, applying ResultAdjustBatchCoef instead of
        /// computing new settings.
        /// </summary>
        public bool IsOperSetting { get; set; }
        /// <summary>
        /// Area acquirer window; crystalButton_Add_Click disposes and rebuilds it on each use, and
        /// CloseViewFrm closes it with the page.
        /// </summary>
        private Frm_ScreenAreaAcquirer frm = new Frm_ScreenAreaAcquirer();
        /// <summary>
        /// Last show or hide state sent by the acquirer window, reused by the selection handler so
        /// a redraw keeps that state.
        /// </summary>
        private bool isShow = true;
        /// <summary>
        /// Cleared before each batch read and set only by a successful OnCompleteReadAverageMatrix;
        /// NextCalculation checks it once the wait loop ends.
        /// </summary>
        bool isReadOk = false;//{474AFFB9-77B4-452b-8005-209FC12E2EBE}
        /// <summary>
        /// Result handed from NextCalculation back to NextStep; NextStep sets it true before
        /// starting the run, and each failure path in NextCalculation sets it false.
        /// </summary>
        private bool _isReadCoefOk = true;//{80EC5DAD-F225-4019-9DE7-FB4F667C6CF7}
        /// <summary>
        /// Outcome of the last scan board polling.
        /// </summary>
        private bool _isPollingOk = true;

        /// <summary>
        /// Raised when the serial port selection changes, with Asynchronous or Synchronous chosen
        /// by the selected port's module ID.
        /// </summary>
        public event DeviceSelectEventHandle DeviceSelectEvent;
        #endregion

        /// <summary>
        /// Signature of DeviceSelectEvent; the second argument tells listeners which kind of system
        /// the chosen device belongs to.
        /// </summary>
        public delegate void DeviceSelectEventHandle(object sender, Nova.Lct.Framework.Common.SystemType SystemType);


        /// <summary>
        /// 初始化批次设置页面
        /// </summary>
        public UC_BatchSetting()
        {
            // Builds the designer controls only; tool strip subscriptions and the gun value
            // template are set up later, in UC_BatchSetting_Load.
            InitializeComponent();
        }


        /// <summary>
        /// 加载语言资源
        /// </summary>
        /// <returns>语言资源哈希表</returns>
        public override void UpLoadLan()
        {
            base.UpLoadLan();
            System.Collections.Hashtable thisHash = null;

            // Reads the "UC_BatchSetting_String" section of the current language file; its keys
            // are held lower-cased, hence ToLower on every lookup below.
            MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_BatchSetting_String", out thisHash);
            if (thisHash != null)
            {
                if (thisHash.Contains("strConfrmDelRegion".ToLower()))
                {
                    this.strConfrmDelRegion = (string)thisHash["strConfrmDelRegion".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("strExportFileSuccess".ToLower()))
                {
                    this.strExportFileSuccess = (string)thisHash["strExportFileSuccess".ToLower()];
                }
            }

            if (thisHash != null)
            {
                if (thisHash.Contains("strExportFileFail".ToLower()))
                {
                    this.strExportFileFail = (string)thisHash["strExportFileFail".ToLower()];
                }
            }

            if (thisHash != null)
            {
                if (thisHash.Contains("strNotFoundHardInfo".ToLower()))
                {
                    this.strNotFoundHardInfo = (string)thisHash["strNotFoundHardInfo".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("strSomeRegionNotHasHard".ToLower()))
                {
                    this.strSomeRegionNotHasHard = (string)thisHash["strSomeRegionNotHasHard".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("strHandlerCoefFail".ToLower()))
                {
                    this.strHandlerCoefFail = (string)thisHash["strHandlerCoefFail".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("strBatchMustTwo".ToLower()))
                {
                    this.strBatchMustTwo = (string)thisHash["strBatchMustTwo".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("strSetRegionCoefError".ToLower()))
                {
                    this.strSetRegionCoefError = (string)thisHash["strSetRegionCoefError".ToLower()];
                }
            }

            if (thisHash != null)
            {
                if (thisHash.Contains("strSetRegionCoefNoEffective".ToLower()))
                {
                    this.strSetRegionCoefNoEffective = (string)thisHash["strSetRegionCoefNoEffective".ToLower()];
                }
            }

            if (thisHash != null)
            {
                if (thisHash.Contains("_strfirstInitCoef".ToLower()))
                {
                    this._strfirstInitCoef = (string)thisHash["_strfirstInitCoef".ToLower()];
                }
            }

            if (thisHash != null)
            {
                if (thisHash.Contains("_strConfirmDel".ToLower()))
                {
                    this._strConfirmDel = (string)thisHash["_strConfirmDel".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strNoSelectBatch".ToLower()))
                {
                    this._strNoSelectBatch = (string)thisHash["_strNoSelectBatch".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strDelErr".ToLower()))
                {
                    this._strDelErr = (string)thisHash["_strDelErr".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strSampleBatch".ToLower()))
                {
                    this._strSampleBatch = (string)thisHash["_strSampleBatch".ToLower()];
                }
            }


            if (thisHash != null)
            {
                if (thisHash.Contains("_strBatchName".ToLower()))
                {
                    this._strBatchName = (string)thisHash["_strBatchName".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strBatchReName".ToLower()))
                {
                    this._strBatchReName = (string)thisHash["_strBatchReName".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strOk".ToLower()))
                {
                    this._strOk = (string)thisHash["_strOk".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strReName".ToLower()))
                {
                    this._strReName = (string)thisHash["_strReName".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strCancel".ToLower()))
                {
                    this._strCancel = (string)thisHash["_strCancel".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strScreenName".ToLower()))
                {
                    this._strScreenName = (string)thisHash["_strScreenName".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strScreenArea_GroupboxPort".ToLower()))
                {
                    this._strScreenArea_GroupboxPort = (string)thisHash["_strScreenArea_GroupboxPort".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strScreenArea_GroupboxScreen".ToLower()))
                {
                    this._strScreenArea_GroupboxScreen = (string)thisHash["_strScreenArea_GroupboxScreen".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strScreenDisplayName".ToLower()))
                {
                    this._strScreenDisplayName = (string)thisHash["_strScreenDisplayName".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("_strFirstSelectBatch".ToLower()))
                {
                    this._strFirstSelectBatch = (string)thisHash["_strFirstSelectBatch".ToLower()];
                }
            }

            if (thisHash != null)
            {
                if (thisHash.Contains("strLoadFileOver".ToLower()))
                {
                    this.strLoadFileOver = (string)thisHash["strLoadFileOver".ToLower()];
                }
            }

            if (thisHash != null)
            {
                if (thisHash.Contains("strReadFileError".ToLower()))
                {
                    this.strReadFileError = (string)thisHash["strReadFileError".ToLower()];
                }
            }

            if (thisHash != null)
            {
                if (thisHash.Contains("strRegionInvalid".ToLower()))
                {
                    this.strRegionInvalid = (string)thisHash["strRegionInvalid".ToLower()];
                }
            }


            if (thisHash != null)
            {
                if (thisHash.Contains("strInitOrgCoef".ToLower()))
                {
                    this.strInitOrgCoef = (string)thisHash["strInitOrgCoef".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("strNoSelectRegion".ToLower()))
                {
                    this.strNoSelectRegion = (string)thisHash["strNoSelectRegion".ToLower()];
                }
            }

            if (thisHash != null)
            {
                if (thisHash.Contains("strColorGunValueError".ToLower()))
                {
                    this.strColorGunValueError = (string)thisHash["strColorGunValueError".ToLower()];
                }
            }
            // Grid headers are translated too; the batch name column is looked up under the key
            // Column_BatchName although the column itself is named Column_Name.
            if (thisHash != null)
            {
                if (thisHash.Contains("Column_Num".ToLower()))
                {
                    dataGridView_BatchRegion.Columns["Column_Num"].HeaderText = (string)thisHash["Column_Num".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("Column_ScreenIndex".ToLower()))
                {
                    dataGridView_BatchRegion.Columns["Column_ScreenIndex"].HeaderText = (string)thisHash["Column_ScreenIndex".ToLower()];
                }
            }
            if (thisHash != null)
            {
                if (thisHash.Contains("Column_BatchName".ToLower()))
                {
                    dataGridView_BatchName.Columns["Column_Name"].HeaderText = (string)thisHash["Column_BatchName".ToLower()];
                }
            }

            // With port and display data present, the screen list is rebuilt so its entries use
            // the newly loaded _strScreenName text.
            if (Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic != null && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.Count > 0)
            {
                if (_portScreen != null)
                {
                    _portScreen.Clear();
                    if (!string.IsNullOrEmpty(comboBox_SerialPort.Text) && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.ContainsKey(comboBox_SerialPort.Text) && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text] != null)
                    {
                        // Example: a port with three displays gives three entries, numbered 1 to 3
                        // after the screen name.
                        for (int m = 0; m < Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text].Count; m++)
                        {
                            _portScreen.Add(_strScreenName + (m + 1).ToString());
                        }
                    }

                    // Clearing DataSource before assigning the same list again makes the combo box
                    // bind anew and show the changed contents.
                    comboBox_PortScreen.DataSource = null;
                    comboBox_PortScreen.DataSource = _portScreen;
                }
                // The proposed next batch name is rebuilt with the translated sample-batch prefix.
                _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();
            }
        }



        /// <summary>
        /// Checks the batches before leaving the page: at least two, each with at least one region,
        /// and outside File mode no zero Lum, Cx or Cy. It then numbers the batches, starts the
        /// calculation thread and returns false when the calculation reported failure.
        /// </summary>
        public override bool NextStep()
        {

            // Example: with only one batch defined the step stops here with strBatchMustTwo.
            if (Frm_MultiBatchControl.CommonData.BatchSData.Count < 2)//{23ecf033-afd1-4adf-843a-e8c825343d56}
            {
                ShowCustomMessageBox(this.Parent.Parent as Form, strBatchMustTwo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                return false;
            }

            List<BatchStateData> list;
            // The first batch with no region is reported by name and blocks the step.
            foreach (string key in Frm_MultiBatchControl.CommonData.BatchSData.Keys)
            {
                list = Frm_MultiBatchControl.CommonData.BatchSData[key];
                if (list == null || list.Count == 0)
                {
                    ShowCustomMessageBox(this.Parent.Parent as Form, key + " " + strNoSelectRegion, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                    return false;
                }
            }

            // The zero check on measured values is skipped in File mode; otherwise each batch's
            // first region is inspected and any zero Lum, Cx or Cy stops the step with the batch
            // name.
            if (Frm_MultiBatchControl.CommonData.OpreType != OpreType.File)
            {
                foreach (string key in Frm_MultiBatchControl.CommonData.BatchSData.Keys)
                {
                    if (Frm_MultiBatchControl.CommonData.BatchSData[key] == null || Frm_MultiBatchControl.CommonData.BatchSData[key].Count > 0)
                    {
                        BatchStateData stateData = Frm_MultiBatchControl.CommonData.BatchSData[key][0];
                        if (stateData.GunMPrecision.Count > 0 && stateData.GunMPrecision != null)
                        {
                            for (int i = 0; i < stateData.GunMPrecision.Count; i++)
                            {
                                if (stateData.GunMPrecision[i].Lum == 0 || stateData.GunMPrecision[i].Cx == 0 || stateData.GunMPrecision[i].Cy == 0)
                                {
                                    ShowCustomMessageBox(this.Parent.Parent as Form, key + "  " + strColorGunValueError, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                                    return false;
                                }
                            }
                        }
                    }
                }

            }

            // Hides the colour screen shown for region picking and takes the proxy and display map
            // from the shared data for the coefficient reads that follow.
            HideScreen();
            ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
            AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;
            // Outside IsOperSetting, CurrentBatchNum is rebuilt from the key order of BatchSData,
            // e.g. keys A, B, C map to 0, 1, 2; these numbers key the per-batch coefficient
            // dictionaries.
            if (!IsOperSetting)
            {
                Frm_MultiBatchControl.CommonData.CurrentBatchNum.Clear();
                int index = 0;
                foreach (string key in Frm_MultiBatchControl.CommonData.BatchSData.Keys)
                {
                    Frm_MultiBatchControl.CommonData.CurrentBatchNum.Add(key, index);
                    ++index;
                }
            }

            // Reset before the run so that only a failure inside NextCalculation can turn it
            // false.
            _isReadCoefOk = true;
            // Next only calls NextCalculation, which hands itself to the UI thread with Invoke, so
            // the calculation itself runs on the UI thread while this thread waits for it.
            Thread th=new Thread(Next);//{D8B32C42-9F7F-450e-AD7F-0036E954A477}
            th.Name="批次计算";//{63544D13-ECEB-435e-92C8-E77666F4834B}
            th.Start();
            // The progress text depends on the mode; NextCalculation calls CloseProcessForm on
            // each of its exit paths, and _isReadCoefOk is read only after this call returns.
            if (IsOperSetting)
            {
                ShowProcessForm(strInitOrgCoef, false);
            }
            else
            {
                ShowProcessForm(_strfirstInitCoef, false);
            }
            if (_isReadCoefOk == false)
            {
                return false;
            }

            // Outside File mode, ResultAdjustBatchCoef is cleared and refilled with a
            // CloneCoefficient result for each key of ResultBatchSettingCoef, under the same
            // integer keys.
            if (Frm_MultiBatchControl.CommonData.OpreType != OpreType.File)
            {
                ///计算完成，保存调节系数
                Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Clear();
                foreach (int key in Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Keys)
                {
                    Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Add(key, CloneCoefficient(Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef[key]));
                }
            }
            return true;
        }

        /// <summary>
        /// Going back needs no checks; the batch data stays in the shared CommonData.
        /// </summary>
        public override bool PreviousStep()
        {
            return true;
        }

        /// <summary>
        /// 关闭子窗体
        /// {10370a60-618a-4615-9da5-650b1c948f26}
        /// </summary>
        public override void CloseViewFrm()
        {
            // Besides the base cleanup, the acquirer window is closed if one exists.
            base.CloseViewFrm();
            if (frm != null)
            {
                frm.Close();
            }
        }

        /// <summary>
        /// 添加批次设置页面的加载事件
        /// </summary>
        /// <param name="sender">Source of the event.</param> 
        /// <param name="e">Event data.</param>
        private void UC_BatchSetting_Load(object sender, EventArgs e)
        {
            // Tool strip events are hooked here instead of in the designer; Load runs once per
            // control, so each handler is added once.
            this.uC_ADEITool.AddEvent += new EventHandler(this.uC_ADEITool_AddEvent);
            this.uC_ADEITool.DelEvent += new EventHandler(this.uC_ADEITool_DelEvent);
            this.uC_ADEITool.ExportEvent += new EventHandler(this.uC_ADEITool_ExportEvent);
            this.uC_ADEITool.ImportEvent += new EventHandler(this.uC_ADEITool_ImportEvent);

            // First proposal for a new batch name, from the current counter.
            _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();

            // Gun value template: column 0 holds the colour name, columns 1 to 3 hold Lum, Cx and
            // Cy as strings; rows 0, 1, 2 are Red, Green, Blue, the same order as each region's
            // GunMPrecision list.
            this._dt = new DataTable();
            this._dt.Columns.Add("Color");
            this._dt.Columns.Add("Lum");
            this._dt.Columns.Add("Cx");
            this._dt.Columns.Add("Cy");
            this._dt.Rows.Add("Red", "", "", "");
            this._dt.Rows.Add("Green", "", "", "");
            this._dt.Rows.Add("Blue", "", "", "");

            // With sorting off, row order stays the order in which rows were written, which
            // crystalButton_Del_Click relies on when it uses a region row index as the position in
            // the batch's list.
            for (int m = 0; m < dataGridView_BatchName.Columns.Count; m++)
            {
                dataGridView_BatchName.Columns[m].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            for (int i = 0; i < dataGridView_BatchRegion.Columns.Count; i++)
            {
                dataGridView_BatchRegion.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }


        private void UC_BatchSetting_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the page becomes visible it re-reads the proxy and display map, fills the
            // port list once, reloads coefficients, shows or hides the gun group by mode and
            // rebuilds the batch list.
            if (this.Visible)
            {
                this.uC_ADEITool.IsHasExport = this.uC_ADEITool.IsHasImport = true;
                ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;
                SetPortScreenDataSource();

                this.ReloadCoef();

                // In Regulate mode the gun values are not typed in; frm_GetSelectRegionEvent gives
                // each new region fixed values instead.
                if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.Regulate)
                {
                    this.groupBox_GunMessage.Enabled = false;
                    this.groupBox_GunMessage.Visible = false;
                }
                else
                {
                    this.groupBox_GunMessage.Enabled = true;
                    this.groupBox_GunMessage.Visible = true;
                }

                //如果批次信息为空，则添加批次
                if (Frm_MultiBatchControl.CommonData.BatchSData.Count <= 0)
                {
                    //这里修改的代码为添加2个样本批次，关于样本批次个数的设置在设置统一的时候设置
                    //这里修改的代码为添加2个样本批次，关于样本批次个数的设置在设置统一的时候设置
                    _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();

                    // Example: with CurrentCount 1 the batches get suffixes 1 and 2, CurrentCount
                    // ends at 3 and suffix 3 is proposed next.
                    Frm_MultiBatchControl.CommonData.BatchNameList.Add(_currentName);
                    Frm_MultiBatchControl.CommonData.BatchSData.Add(_currentName, new List<BatchStateData>());
                    Frm_MultiBatchControl.CurrentCount++;

                    _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();
                    Frm_MultiBatchControl.CommonData.BatchNameList.Add(_currentName);
                    Frm_MultiBatchControl.CommonData.BatchSData.Add(_currentName, new List<BatchStateData>());
                    Frm_MultiBatchControl.CurrentCount++;

                    _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();
                }

                // Both grids are cleared and the batch grid is rebuilt from the BatchSData keys in
                // dictionary order.
                dataGridView_BatchRegion.Rows.Clear();
                dataGridView_BatchName.Rows.Clear();
                foreach (string key in Frm_MultiBatchControl.CommonData.BatchSData.Keys)
                {
                    // Added filled: Mono's DataGridView enters a row (RowEnter) before it fills the
                    // cells Rows.Add(key) gives it.
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(this.dataGridView_BatchName, key);
                    this.dataGridView_BatchName.Rows.Add(row);
                }

                // The first batch becomes current and its gun values are shown; the region grid is
                // filled by LoadRegion from the RowEnter and CellContentClick handlers.
                if (dataGridView_BatchName.Rows.Count > 0)
                {
                    _currentBatchName = this.dataGridView_BatchName.Rows[0].Cells["Column_Name"].Value.ToString();
                    LoadColorGunValue(_currentBatchName);
                }
            }

            else
            {
                // When the page is hidden, the displays and the colour screen it opened are
                // closed.
                CloseAllDisplay();
                HideScreen();
            }
        }

        /// <summary>
        /// 导入批次文件
        /// </summary>
        /// <param name="sender" />
        /// <param name="e" />
        private void uC_ADEITool_ImportEvent(object sender, EventArgs e)
        {
            // Replaces the shared batch data with an XML file: after deserializing CommonDataEx it
            // copies each field into CommonData, rebuilds the batch grid, restores the
            // display-position choice and recomputes the scan board areas of every batch.
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Filter = "Xml|*.xml";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog1.FileName;
                    FileStream fs = null;
                    try
                    {
                        CommonDataEx cdex = null;
                        try
                        {
                            // The inner try catches unreadable or malformed files and returns
                            // before any shared data is changed.
                            fs = new FileStream(filePath, FileMode.Open);
                            XmlSerializer readSerializer = new XmlSerializer(typeof(CommonDataEx));
                            cdex = (CommonDataEx)readSerializer.Deserialize(fs);
                        }
                        catch (Exception ex)
                        {   
                            ShowCustomMessageBox(this.Parent.Parent as Form, strReadFileError, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                            SystemLogCtrl.Error("YL--" + strReadFileError + " " + ex.ToString());
                            return;
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                fs.Close();
                            }
                        }

                        // A result without BatchSData or BatchNameList is rejected, again before
                        // CommonData changes.
                        if (cdex == null ||cdex.BatchSData == null||cdex.BatchNameList==null)
                        {
                            ShowCustomMessageBox(this.Parent.Parent as Form, strReadFileError, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                            SystemLogCtrl.Error("YL--" + strReadFileError + " deserialize result is null or incomplete");
                            return;
                        }
                        dataGridView_BatchName.Rows.Clear();
                        // From here on the imported values replace the shared fields, OpreType
                        // included, so an import can switch the operation mode.
                        Frm_MultiBatchControl.CommonData.BatchSData = cdex.BatchSData;
                        Frm_MultiBatchControl.CommonData.DicGunValueDT = cdex.DicGunValueDT;
                        Frm_MultiBatchControl.CommonData.CabinetOverwriteParam = cdex.CabinetOverwriteParam;
                        Frm_MultiBatchControl.CommonData.BatchNameList = cdex.BatchNameList;
                        Frm_MultiBatchControl.CommonData.CurrentBatchNum = cdex.CurrentBatchNum;
                        Frm_MultiBatchControl.CommonData.IsHasTarget=  cdex.IsHasTarget;
                        Frm_MultiBatchControl.CommonData.MeasureCG = cdex.MeasureCG;
                        Frm_MultiBatchControl.CommonData.OpreType = cdex.OpreType;
                        Frm_MultiBatchControl.CommonData.OriginalCoef = cdex.OriginalCoef;
                        Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef = cdex.ResultAdjustBatchCoef;
                        Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef = cdex.ResultBatchSettingCoef;
                        Frm_MultiBatchControl.CommonData.StrTargetBatchName = cdex.StrTargetBatchName;
                        Frm_MultiBatchControl.CommonData.IsExtend = cdex.IsExtend;
                        Frm_MultiBatchControl.CommonData.IsHasTarget = cdex.IsHasTarget;
                        Frm_MultiBatchControl.CommonData.StrTargetBatchName = cdex.StrTargetBatchName;
                        // Grid rows follow BatchNameList, while the area loop below follows the
                        // BatchSData keys.
                        for (int i = 0; i < cdex.BatchNameList.Count; i++)
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            row.CreateCells(dataGridView_BatchName, cdex.BatchNameList[i]);
                            dataGridView_BatchName.Rows.Add(row);
                        }
                        // Selecting row 0 makes its batch current and loads its gun values.
                        if (dataGridView_BatchName.Rows.Count > 0)
                        {
                            dataGridView_BatchName.Rows[0].Selected = true;
                            string bacthIndex = dataGridView_BatchName.Rows[0].Cells["Column_Name"].Value.ToString();
                            LoadColorGunValue(bacthIndex);
                            _currentBatchName = bacthIndex;
                        }

                        if (cdex.IsExtend)
                        {
                            this.radioButton_ExtendDisplay.Checked = true;
                        }
                        else
                        {
                            this.radioButton_PrimaryDisplay.Checked = true;
                        }

                        // ListSelectAreaInfo is rebuilt from the stored regions against the
                        // current display map; one UC_PixelSelect is reused for all regions and
                        // disposed at the end.
                        Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Clear();
                        UC_PixelSelect ucPixelSelect = new UC_PixelSelect();
                        foreach (string key in cdex.BatchSData.Keys)
                        {
                       
                            // A batch without regions is reported and skipped, so it gets no
                            // ListSelectAreaInfo entry.
                            if (!cdex.BatchSData.ContainsKey(key) || cdex.BatchSData[key] == null || cdex.BatchSData[key].Count <= 0)
                            {
                                ShowCustomMessageBox(this.Parent.Parent as Form, key + strNotFoundHardInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                                continue;
                            }

                            // The first region's port decides whether the batch can be mapped; a
                            // port missing from the current display map reports the region as
                            // invalid and skips the whole batch.
                            if (string.IsNullOrEmpty(cdex.BatchSData[key][0].SerialPort) || !Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.ContainsKey(cdex.BatchSData[key][0].SerialPort))
                            {
                                ShowCustomMessageBox(this.Parent.Parent as Form, string.Format(strRegionInvalid, key, cdex.BatchSData[key][0].ScreenIndex, cdex.BatchSData[key][0].SelectWidth, cdex.BatchSData[key][0].SelectHeight), string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                                continue;
                            }

                            List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfo = new List<ScanBoardSelectedAreaInfo>();
                            for (int i = 0; i < cdex.BatchSData[key].Count; i++)
                            {
                                try
                                {
                                    // A stored ScreenIndex must be below the port's display count,
                                    // e.g. index 2 on a port with displays 0 and 1 is reported and
                                    // that region skipped.
                                    if (Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[cdex.BatchSData[key][i].SerialPort].Count <= cdex.BatchSData[key][i].ScreenIndex)
                                    {
                                        ShowCustomMessageBox(this.Parent.Parent as Form, string.Format(strRegionInvalid, key, cdex.BatchSData[key][i].ScreenIndex, cdex.BatchSData[key][i].SelectWidth, cdex.BatchSData[key][i].SelectHeight), string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                                        continue;
                                    }
                                    ILEDDisplayInfo ledDisplayInfo = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[cdex.BatchSData[key][i].SerialPort][cdex.BatchSData[key][i].ScreenIndex];
                                    ucPixelSelect.LedDisplayInfo = ledDisplayInfo;
                                    // Regions are stored relative to their display, so the display
                                    // position is added, e.g. a display at X 1920 with StartX 100
                                    // gives SelectedStartX 2020.
                                    ucPixelSelect.SelectedStartX = ledDisplayInfo.GetScreenPosition().X + cdex.BatchSData[key][i].StartX;
                                    ucPixelSelect.SelectedStartY = ledDisplayInfo.GetScreenPosition().Y + cdex.BatchSData[key][i].StartY;
                                    ucPixelSelect.SelectedWidth = cdex.BatchSData[key][i].SelectWidth;
                                    ucPixelSelect.SelectedHeight = cdex.BatchSData[key][i].SelectHeight;
                                }
                                catch
                                {
                                    // Any exception while resolving one region is reported with
                                    // the batch name and only that region is skipped.
                                    ShowCustomMessageBox(this.Parent.Parent as Form, key + strNotFoundHardInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                                    continue;
                                }

                                List<ScanBoardSelectedAreaInfo> list;
                                // Each region yields the scan boards it covers; all of them are
                                // appended to the batch's list, and a region covering none is
                                // reported.
                                ucPixelSelect.GetAllSBSelectedAreaInfo(out list);
                                if (list.Count <= 0)
                                {
                                    ShowCustomMessageBox(this.Parent.Parent as Form, key + strNotFoundHardInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                                }
                                else
                                {
                                    for (int j = 0; j < list.Count; j++)
                                    {
                                        scanBoardSelectedAreaInfo.Add(list[j]);
                                    }
                                }
                            } 
                            // Remove before Add keeps a single entry per batch name.
                            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Remove(key);
                            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Add(key, scanBoardSelectedAreaInfo);
                        }
                        ucPixelSelect.Dispose();

                        // Shown after all batches have been processed, including the case where
                        // some were skipped with a message.
                        ShowCustomMessageBox(this.Parent.Parent as Form, strLoadFileOver, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                    }
                    catch (Exception ex)
                    {
                    
                        // Any other exception in the rebuild is logged with its details and
                        // reported with the read error text.
                        ShowCustomMessageBox(this.Parent.Parent as Form, strReadFileError, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                        SystemLogCtrl.Error("YL--" + strReadFileError + " " + ex.ToString());
                    }
                    finally
                    {
                        if (fs!=null)
                        {
                            fs.Close();
                        }
                    }

                }

                // Runs even when the dialog was cancelled; the gun group follows OpreType, which
                // an import may have changed.
                if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.Regulate)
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
        /// 序列化并导出为文件
        /// </summary>
        /// <param name="sender" />
        /// <param name="e" />
        private void uC_ADEITool_ExportEvent(object sender, EventArgs e)
        {
            // Export needs the same minimum of two batches as NextStep.
            if (Frm_MultiBatchControl.CommonData.BatchSData.Count < 2)
            {
                ShowCustomMessageBox(this.Parent.Parent as Form, strBatchMustTwo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);

                return;
            }

            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.Filter = "Xml|*.xml";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string file = saveFileDialog1.FileName;

                    StreamWriter sw = null;

                    try
                    {
                        // The serializer works on CommonDataEx, the same type Import deserializes,
                        // so a file written here can be loaded there.
                        XmlSerializer writeSer = new XmlSerializer(typeof(CommonDataEx));
                        // The false argument overwrites an existing file instead of appending to
                        // it.
                        sw = new StreamWriter(file, false);

                        System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(sw);
                        writeSer.Serialize(xmlWriter, Frm_MultiBatchControl.CommonData);
                     
                        ShowCustomMessageBox(this.Parent.Parent as Form, strExportFileSuccess, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                        return;
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error("YL--" + strExportFileFail + " " + ex.ToString());
                        ShowCustomMessageBox(this.Parent.Parent as Form, strExportFileFail, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                        return;
                    }
                    finally
                    {
                        // The writer is closed in finally, on success and failure alike.
                        if (sw != null)
                        {
                            sw.Close();
                        }
                    }
                
                }
            }
        }

        /// <summary>
        /// Deletes the selected batch after confirmation, removing it from each shared collection
        /// keyed by name and, through its CurrentBatchNum number, from the coefficient dictionaries
        /// keyed by number.
        /// </summary>
        private void uC_ADEITool_DelEvent(object sender, EventArgs e)
        {
            // The confirmation comes before the selection check, so the question is asked even
            // when no row is selected.
            if (ShowCustomMessageBox(this.Parent.Parent as Form, _strConfirmDel, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.ErrorMessage) == DialogResult.OK)
            {
                if (dataGridView_BatchName.SelectedRows.Count == 0)
                {
                    ShowCustomMessageBox(this.Parent.Parent as Form, _strNoSelectBatch, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                    return;
                }
                string currentIndex = string.Empty;
                // MultiSelect is off for this grid, yet under Mono the row the Remove makes current
                // stays selected beside Rows[0], so the loop stops after the selected row.
                for (int i = 0; i < dataGridView_BatchName.SelectedRows.Count; i++)
                {
                    // The name in the cell is the key for all shared data of that batch.
                    currentIndex = dataGridView_BatchName.SelectedRows[i].Cells["Column_Name"].Value.ToString();
                    if (Frm_MultiBatchControl.CommonData.BatchNameList.Contains(currentIndex))
                    {
                        dataGridView_BatchName.Rows.Remove(dataGridView_BatchName.SelectedRows[i]);
                        Frm_MultiBatchControl.CommonData.BatchNameList.Remove(currentIndex);
                        Frm_MultiBatchControl.CommonData.DicGunValueDT.Remove(currentIndex);
                        Frm_MultiBatchControl.CommonData.BatchNameList.Remove(currentIndex);
                        Frm_MultiBatchControl.CommonData.BatchSData.Remove(currentIndex);
                        Frm_MultiBatchControl.CommonData.CabinetOverwriteParam.Remove(currentIndex);
                        Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Remove(currentIndex);
                        // -1 comes back when the name has no CurrentBatchNum entry, e.g. a batch
                        // added after NextStep last numbered the batches.
                        int index = this.GetCurrentBatchNameIndex(currentIndex, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                        Frm_MultiBatchControl.CommonData.ColorTemperatureAdjustBatchCoef.Remove(index);
                        Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Remove(index);
                        Frm_MultiBatchControl.CommonData.UsingBatchCoefObj.Remove(currentIndex);
                        Frm_MultiBatchControl.CommonData.BalanceChatAdjustBatchCoef.Remove(index);
                        Frm_MultiBatchControl.CommonData.BalanceWAdjustBatchCoef.Remove(index);
                        Frm_MultiBatchControl.CommonData.BalanceRgbAdjustBatchCoef.Remove(index);
                        Frm_MultiBatchControl.CommonData.BalanceAdjustBatchCoef.Remove(index);
                        Frm_MultiBatchControl.CommonData.ResultBatchCoef.Remove(index);
                        Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef.Remove(index);
                        Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Remove(index);
                        Frm_MultiBatchControl.CommonData.CurrentBatchNum.Remove(currentIndex);

                        // The first remaining batch becomes current; with none left, the gun boxes
                        // and the region grid are cleared and no batch is current.
                        if (dataGridView_BatchName.Rows.Count > 0)
                        {
                            dataGridView_BatchName.Rows[0].Selected = true;
                            string bacthName = dataGridView_BatchName.Rows[0].Cells["Column_Name"].Value.ToString();
                            LoadColorGunValue(bacthName);
                            LoadRegion(bacthName, Frm_MultiBatchControl.CommonData.BatchSData);
                            _currentBatchName = bacthName;
                        }
                        else
                        {
                            LoadColorGunValue("");
                            LoadRegion("", Frm_MultiBatchControl.CommonData.BatchSData);
                            _currentBatchName = "";
                        }
                    }
                    else
                    {
                        ShowCustomMessageBox(this.Parent.Parent as Form, _strDelErr, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                        return;
                    }

                    // Deleting the target batch also clears the target name and flag.
                    if(currentIndex.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                    {
                        Frm_MultiBatchControl.CommonData.StrTargetBatchName="";
                        Frm_MultiBatchControl.CommonData.IsHasTarget = false;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 批次为属性添加按钮
        /// </summary>
        /// <param name="sender">uC_ADEITool_AddEvent</param> 
        /// <param name="e">事件参数</param>
        private void uC_ADEITool_AddEvent(object sender, EventArgs e)
        {
            // Asks for a name with Frm_Rename, prefilled with _currentName and given the existing
            // names; on OK the name goes into BatchNameList, the grid and BatchSData, and the
            // proposal advances.
            using (Frm_Rename frm = new Frm_Rename(_strBatchName, _strBatchName, _strOk, _strCancel))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.NameList = Frm_MultiBatchControl.CommonData.BatchNameList;
                frm.CurrentName = _currentName;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _currentName = frm.CurrentName;
                    Frm_MultiBatchControl.CommonData.BatchNameList.Add(_currentName);
                    dataGridView_BatchName.Rows.Add(_currentName);

                    // A BatchSData entry is created only when none exists, so a list already
                    // stored under that name is kept.
                    if (!Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(_currentName))
                    {
                        Frm_MultiBatchControl.CommonData.BatchSData.Add(_currentName, new List<BatchStateData>());
                    }
                    // The counter advances even when the user typed another name, e.g. replacing
                    // the proposal with X still moves the next proposal from suffix 3 to 4.
                    Frm_MultiBatchControl.CurrentCount++;
                    _currentName = _strSampleBatch + Frm_MultiBatchControl.CurrentCount.ToString();
                }
            }
        }

        /// <summary>
        /// 重命名批次名称
        /// </summary>
        /// <param name="sender">ToolStripMenuItem_ReName_Click</param> 
        /// <param name="e">事件参数</param>
        private void ToolStripMenuItem_ReName_Click(object sender, EventArgs e)
        {
            // A batch must be selected; only the first selected row is renamed.
            if (dataGridView_BatchName.SelectedRows.Count == 0)
            {
                ShowCustomMessageBox(this.Parent.Parent as Form, _strNoSelectBatch, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                return;
            }

            string currentIndex = string.Empty;
            currentIndex = dataGridView_BatchName.SelectedRows[0].Cells["Column_Name"].Value.ToString();
            string str = "";
            using (Frm_Rename frm = new Frm_Rename(str, _strBatchReName, _strReName, _strCancel))
            {
                frm.NameList = Frm_MultiBatchControl.CommonData.BatchNameList;
                frm.CurrentName = currentIndex;
                // Cancel leaves everything unchanged; any other dialog result goes on with the
                // rename.
                if (frm.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                str = frm.CurrentName;
                // The current batch name follows the rename so later edits still find the moved
                // entries.
                if (currentIndex.Equals(_currentBatchName))
                {
                    _currentBatchName = str;
                }

                dataGridView_BatchName.SelectedRows[0].Cells["Column_Name"].Value = str;
                // Each name-keyed collection moves its value from the old key to the new one,
                // adding under the new name first and then removing the old; a collection without
                // the old key only gets the Remove.
                Frm_MultiBatchControl.CommonData.BatchNameList.Add(str);
                Frm_MultiBatchControl.CommonData.BatchNameList.Remove(currentIndex);

                if (Frm_MultiBatchControl.CommonData.DicGunValueDT.ContainsKey(currentIndex))
                {
                    Frm_MultiBatchControl.CommonData.DicGunValueDT.Add(str, Frm_MultiBatchControl.CommonData.DicGunValueDT[currentIndex]);
                }
                Frm_MultiBatchControl.CommonData.DicGunValueDT.Remove(currentIndex);

                if (Frm_MultiBatchControl.CommonData.CabinetOverwriteParam.ContainsKey(currentIndex))
                {
                    Frm_MultiBatchControl.CommonData.CabinetOverwriteParam.Add(str, Frm_MultiBatchControl.CommonData.CabinetOverwriteParam[currentIndex]);
                }
                Frm_MultiBatchControl.CommonData.CabinetOverwriteParam.Remove(currentIndex);

                if (Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(currentIndex))
                {
                    Frm_MultiBatchControl.CommonData.BatchSData.Add(str, Frm_MultiBatchControl.CommonData.BatchSData[currentIndex]);
                }
                Frm_MultiBatchControl.CommonData.BatchSData.Remove(currentIndex);

                if (Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.ContainsKey(currentIndex))
                {
                    Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Add(str, Frm_MultiBatchControl.CommonData.ListSelectAreaInfo[currentIndex]);
                }
                Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Remove(currentIndex);

                // CurrentBatchNum keeps the same number under the new name, so the coefficient
                // dictionaries keyed by number need no change; a name that had no number gets -1.
                int index = this.GetCurrentBatchNameIndex(currentIndex, Frm_MultiBatchControl.CommonData.CurrentBatchNum);
                Frm_MultiBatchControl.CommonData.CurrentBatchNum.Remove(currentIndex);
                Frm_MultiBatchControl.CommonData.CurrentBatchNum.Add(str, index);

                // The target batch name follows the rename.
                if (currentIndex.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                {
                    Frm_MultiBatchControl.CommonData.StrTargetBatchName = frm.CurrentName;
                }
            }
        }

        /// <summary>
        /// Clicking a cell loads that batch's regions and makes it current; unlike RowEnter it does
        /// not reload the gun values.
        /// </summary>
        private void dataGridView_BatchName_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row.
            if (e.RowIndex == -1)
            {
                return;
            }
            string batchName = dataGridView_BatchName.Rows[e.RowIndex].Cells["Column_Name"].Value.ToString();
            LoadRegion(batchName, Frm_MultiBatchControl.CommonData.BatchSData);
            _currentBatchName = batchName;
        }

        /// <summary>
        /// Entering a row, by mouse or keyboard, switches the current batch and refreshes both the
        /// region grid and the gun value boxes.
        /// </summary>
        private void dataGridView_BatchName_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            string batchName = dataGridView_BatchName.Rows[e.RowIndex].Cells["Column_Name"].Value.ToString();
            LoadRegion(batchName, Frm_MultiBatchControl.CommonData.BatchSData);
            _currentBatchName = batchName;
            LoadColorGunValue(_currentBatchName);
        }

        /// <summary>
        /// 是否选中目标批次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SeletcdTarget_Click(object sender, EventArgs e)
        {
            // The flag follows the checkbox; checking also makes the current batch the target,
            // while unchecking keeps the old name but clears the flag. LoadRegion resets the box
            // whenever a batch is loaded.
            Frm_MultiBatchControl.CommonData.IsHasTarget = this.checkBox_SeletcdTarget.Checked;
            if (checkBox_SeletcdTarget.Checked)
            {
                Frm_MultiBatchControl.CommonData.StrTargetBatchName = _currentBatchName;
            }
        }

        private void radioButton_ExtendDisplay_Click(object sender, EventArgs e)
        {
            // Both radio buttons use this handler, so the value is always read from the extend
            // button.
            Frm_MultiBatchControl.CommonData.IsExtend = this.radioButton_ExtendDisplay.Checked;
            SystemLogCtrl.Info(string.Format("选择的打屏位置是否为扩展屏：{0}",Frm_MultiBatchControl.CommonData.IsExtend?"是":"否"));
        }

        /// <summary>
        /// Set selected device port unit.
        /// </summary>
        /// <param name="sender">Combo box serial port</param>
        /// <param name="e">Event data</param>
        private void comboBox_SerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the chosen port in the proxy's equipment table; with no proxy, no table or
            // an unknown port the page is left unchanged.
            string selectedPort = comboBox_SerialPort.Text;
            if (_serverProxy == null || _serverProxy.EquipmentTable == null || !_serverProxy.EquipmentTable.ContainsKey(selectedPort))
            {
                return;
            }
            // An asynchronous device disables the editing controls and returns before the screen
            // list is touched; a synchronous one re-enables them and goes on to rebuild the list.
            if (HardwareInfo.HardwareInfoList.IsAsynchronous(_serverProxy.EquipmentTable[selectedPort].ModuleID))
            {
                this.EnabledAsynchronousUI(false);

                if (DeviceSelectEvent != null)
                {
                    DeviceSelectEvent(this, Nova.Lct.Framework.Common.SystemType.Asynchronous);
                }
                return;
            }
            else // Synchronous.
            {
                this.EnabledAsynchronousUI(true);
                if (DeviceSelectEvent != null)
                {
                    DeviceSelectEvent(this, Nova.Lct.Framework.Common.SystemType.Synchronous);
                }
            }
            if (Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic == null || Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.Count <= 0)
            {
                return;
            }

            // Example: a port with two displays gives two entries and the first is selected.
            _portScreen.Clear();
            if (!string.IsNullOrEmpty(comboBox_SerialPort.Text) && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic.ContainsKey(comboBox_SerialPort.Text) && Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text] != null)
            {
                for (int m = 0; m < Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[comboBox_SerialPort.Text].Count; m++)
                {
                    _portScreen.Add(_strScreenName + (m + 1).ToString());
                }
            }

            comboBox_PortScreen.DataSource = null;
            comboBox_PortScreen.DataSource = _portScreen;

            if (_portScreen.Count > 0)
            {
                comboBox_PortScreen.SelectedIndex = 0;
            }
            comboBox_PortScreen.Refresh();
        }

        /// <summary>
        /// Turns the batch editing controls on or off; the serial port box is not among them, so
        /// another port can still be chosen.
        /// </summary>
        private void EnabledAsynchronousUI(bool isEnabled)
        {
            this.uC_ADEITool.Enabled = isEnabled;
            groupBox_GunMessage.Enabled = isEnabled;
            groupBox_ScreenArea.Enabled = isEnabled;
            this.checkBox_SeletcdTarget.Enabled = isEnabled;
            radioButton_PrimaryDisplay.Enabled = isEnabled;
            radioButton_ExtendDisplay.Enabled = isEnabled;
            comboBox_PortScreen.Enabled = isEnabled;
        }


        /// <summary>
        /// 添加区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Add_Click(object sender, EventArgs e)
        {
            // Needs both a port and a screen chosen, otherwise nothing happens; button_Add is
            // wired here too.
            if (comboBox_PortScreen.SelectedIndex < 0 || comboBox_SerialPort.SelectedIndex < 0)
            {
                return;
            }
           
            // The previous area selection is dropped before the batch check.
            _currentSelSBAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            if (dataGridView_BatchName.SelectedRows.Count <= 0)
            {
                ShowCustomMessageBox(this.ParentForm, _strFirstSelectBatch, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                return;
            }
            // Correction is switched off with CorrectionNull, then any open displays are closed
            // before the selection screen is shown.
            SetHWCorrectionSwitchState(false, CorrectType.CorrectionNull);
            //关闭所有已经显示的框和选中控件
            CloseAllDisplay();
            HideScreen();
            // A fresh acquirer window is built each time, after the old one is disposed.
            if (frm != null)
            {
                frm.Dispose();
                frm = null;
            }

            frm = new Frm_ScreenAreaAcquirer();
            frm.ShowInTaskbar = false;
            frm.SetIsExtend(Frm_MultiBatchControl.CommonData.IsExtend);

            frm.SelectedPortName = comboBox_SerialPort.Text;
            frm.ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
            // The window only receives the selected port's displays, so it cannot offer other
            // ports.
            Dictionary<string, List<ILEDDisplayInfo>> dic = new Dictionary<string, List<ILEDDisplayInfo>>();
            dic.Add(comboBox_SerialPort.Text, AllCommPortLedDisplayDic[comboBox_SerialPort.Text]);
            frm.AllCommPortLedDisplayDic = dic;
            frm.CurrentScreenIndex = comboBox_PortScreen.SelectedIndex;
            frm.GroupBoxPortName = _strScreenArea_GroupboxPort;
            frm.GroupBoxScreenName = _strScreenArea_GroupboxScreen;
            frm.ScreenDisplayText = _strScreenDisplayName;

            frm.UpdateLanguage(Frm_MultiBatchControl.CommonData.LangFile, string.Empty);
            // Selection changes redraw the highlighted areas, the hide and close events control
            // the display, and GetSelectRegionEvent stores a confirmed region.
            frm.FrmSelSBAreaInfoChangedEvent += this.UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent;
            frm.HideDisplayEvent += new Frm_ScreenAreaAcquirer.HideDisplayEventHandler(frm_HideDisplayEvent);
            frm.CloseScreenFormEvent += new Frm_ScreenAreaAcquirer.CloseScreenFormHandler(frm_CloseScreenForm);
            frm.IsVisibleScreen();

            frm.GetSelectRegionEvent += new Frm_ScreenAreaAcquirer.GetSelectRegionHandler(frm_GetSelectRegionEvent);
            // Shows the whole selected display in white at 50 percent brightness as the background
            // for picking.
            List<ColorZoneInfo> list = new List<ColorZoneInfo>();
            ColorZoneInfo colorZoneInfo = new ColorZoneInfo();
            colorZoneInfo.BackColor = Color.White;
            colorZoneInfo.BrightPercent = 50;
            colorZoneInfo.DisplayMode = ZoneDisplayType.Color;
            colorZoneInfo.Size = AllCommPortLedDisplayDic[this.comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenSize();
            list.Add(colorZoneInfo);
            this.ShowScreenWithScreenInfo(true, Color.White, list, AllCommPortLedDisplayDic[this.comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenPosition(), AllCommPortLedDisplayDic[this.comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenSize(), radioButton_ExtendDisplay.Checked);
            frm.BatchSData = Frm_MultiBatchControl.CommonData.BatchSData;
            frm.StartPosition = FormStartPosition.CenterScreen;
            // IsExtend is taken from the radio button before the window opens, since the redraw
            // handlers read it.
            Frm_MultiBatchControl.CommonData.IsExtend = radioButton_ExtendDisplay.Checked;
            frm.Show();
        }

        /// <summary>
        /// 关闭选择屏幕事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="isClose"></param>
        private void frm_CloseScreenForm(object sender, bool isClose)
        {
            // Only a true flag closes the displays.
            if (isClose)
            {
                this.CloseAllDisplay();
                this.HideScreen();
            }
        }

        /// <summary>
        /// Stores the new show state and redraws the current selection on the selected display with
        /// it; with no selection yet it only logs.
        /// </summary>
        private void frm_HideDisplayEvent(bool isShow)
        {
            this.isShow = isShow;
            if (_currentSelSBAreaInfoList == null)
            {
                SystemLogCtrl.Info("多批次调节时，_currentSelSBAreaInfoList为Null,无法隐藏打屏打屏控件。");
                return;
            }
            DisplayScreen(isShow, Color.White, _currentSelSBAreaInfoList, Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[this.comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenPosition(), Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[this.comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenSize(), true, Frm_MultiBatchControl.CommonData.IsExtend);
        }


        /// <summary>
        /// Stores a region confirmed in the acquirer window as a new BatchStateData of the batch
        /// selected in the grid, then recomputes that batch's scan board areas and refreshes the
        /// region grid.
        /// </summary>
        private void frm_GetSelectRegionEvent(object sender, SelectRegionInfoArgs e)
        {
            UC_PixelSelect ucPixelSelect = new UC_PixelSelect();
            ucPixelSelect.LedDisplayInfo = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[this.comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex];
            string batchName = dataGridView_BatchName.SelectedRows[0].Cells["Column_Name"].Value.ToString();
            BatchStateData state = new BatchStateData();
            // With a zone list, the first zone's location and size are used, as GetZoneInfos gives
            // them relative to the display position; otherwise the event's pixel values are taken
            // directly.
            if (e.CurrentList != null) 
            {
                List<ColorZoneInfo> list = GetZoneInfos(Color.White, e.CurrentList, AllCommPortLedDisplayDic[this.comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex].GetScreenPosition(), true);
                if (list.Count > 0)
                {
                    state.StartX = list[0].Location.X;
                    state.StartY = list[0].Location.Y;
                    state.SelectWidth = list[0].Size.Width;
                    state.SelectHeight = list[0].Size.Height;
                }
            }
            else
            {
                state.StartX = e.SelectedPixelStartX;
                state.StartY = e.SelectedPixelStartY;
                state.SelectWidth = e.SelectedPixelWidth;
                state.SelectHeight = e.SelectedPixelHeight;
            }
            // A zero width or height is refused with IsOk false and nothing is stored, e.g. a 100
            // x 0 selection.
            if (state.SelectHeight == 0 || state.SelectWidth == 0)
            {
                ucPixelSelect.Dispose();
                e.IsOk = false;
                return;
            }
            // Port and screen index are kept with the region so it can be resolved again later, in
            // RecomputeSSAinfo or after an import.
            state.ScreenIndex = this.comboBox_PortScreen.SelectedIndex;
            state.SerialPort = this.comboBox_SerialPort.Text;
            state.AllScreenSize = AllCommPortLedDisplayDic[state.SerialPort][state.ScreenIndex].GetScreenSize();
            state.AllScreenStartPoint = AllCommPortLedDisplayDic[state.SerialPort][state.ScreenIndex].GetScreenPosition();
            state.GunMPrecision = new List<GunMeasurementPrecision>();

            // GunMPrecision holds Red, Green, Blue at 0, 1, 2, matching the gun table rows. In
            // Regulate mode fixed values are filled in; otherwise only the colour names are set,
            // and typed values arrive through SetTextToGunValue.
            if (Frm_MultiBatchControl.CommonData.OpreType == OpreType.Regulate)
            {
                state.GunMPrecision.Add(new GunMeasurementPrecision("Red", 900, 0.69f, 0.30f));
                state.GunMPrecision.Add(new GunMeasurementPrecision("Green", 1800, 0.17f, 0.74f));
                state.GunMPrecision.Add(new GunMeasurementPrecision("Blue", 300, 0.13f, 0.08f));
            }
            else
            {
                state.GunMPrecision.Add(new GunMeasurementPrecision("Red"));
                state.GunMPrecision.Add(new GunMeasurementPrecision("Green"));
                state.GunMPrecision.Add(new GunMeasurementPrecision("Blue"));
            }

            // A batch missing from BatchSData gets a new list holding this region.
            if (Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(batchName))
            {
                Frm_MultiBatchControl.CommonData.BatchSData[batchName].Add(state);
            }
            else
            {
                List<BatchStateData> temList = new List<BatchStateData>();
                temList.Add(state);
                Frm_MultiBatchControl.CommonData.BatchSData.Add(batchName, temList);
            }

            // RecomputeSSAinfo disposes ucPixelSelect when it is done.
            RecomputeSSAinfo(ucPixelSelect, batchName);
            LoadRegion(batchName, Frm_MultiBatchControl.CommonData.BatchSData);
            
        }

        /// <summary>
        /// 选中区域改变时刷新打屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void UC_ScreenAreaAcquirer_scanBDSelect_SelSBAreaInfoChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            // Keeps the latest selection for the hide handler; an empty or null selection redraws
            // with the cached full-screen values from LoadRegion, any other with the selected
            // display's position and size.
            _currentSelSBAreaInfoList = args.SelSBAreaInfoList;
            if (args.SelSBAreaInfoList == null || args.SelSBAreaInfoList.Count == 0)
            {
                DisplayScreen(isShow, Color.White, args.SelSBAreaInfoList, _allScreenStartPoint, _allScreenSize, false, Frm_MultiBatchControl.CommonData.IsExtend);
                return;
            }
            ILEDDisplayInfo ledDisplayInfo = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[this.comboBox_SerialPort.Text][this.comboBox_PortScreen.SelectedIndex];
            DisplayScreen(isShow, Color.White, args.SelSBAreaInfoList, ledDisplayInfo.GetScreenPosition(), ledDisplayInfo.GetScreenSize(), true, Frm_MultiBatchControl.CommonData.IsExtend);
        }

        /// <summary>
        /// 计算选中批次的SBA信息
        /// </summary>
        /// <param name="uc_pixelSelect">UC_PixelSelect 用户控件</param>
        /// <param name="strSelectBatchName">批次名称</param>
        internal void RecomputeSSAinfo(UC_PixelSelect uc_pixelSelect, string strSelectBatchName)
        {
            // Rebuilds the batch's ListSelectAreaInfo entry from all its stored regions, appending
            // the scan board areas of each region in region order. The passed control is disposed
            // at the end, so callers must not use it afterwards.
            List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfo = new List<ScanBoardSelectedAreaInfo>();

            for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName].Count; i++)
            {
                BatchStateData stateData = Frm_MultiBatchControl.CommonData.BatchSData[strSelectBatchName][i];
                // Port and screen index stored with each region select the display, and its
                // position turns the offsets into screen values, e.g. StartY 40 on a display at Y
                // 1080 gives 1120.
                ILEDDisplayInfo ledDisplayInfo = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic[stateData.SerialPort][stateData.ScreenIndex];
                uc_pixelSelect.LedDisplayInfo = ledDisplayInfo;
                uc_pixelSelect.SelectedStartX = ledDisplayInfo.GetScreenPosition().X + stateData.StartX;
                uc_pixelSelect.SelectedStartY = ledDisplayInfo.GetScreenPosition().Y + stateData.StartY;
                uc_pixelSelect.SelectedWidth = stateData.SelectWidth;
                uc_pixelSelect.SelectedHeight = stateData.SelectHeight;
                List<ScanBoardSelectedAreaInfo> list;
                uc_pixelSelect.GetAllSBSelectedAreaInfo(out list);
                // A region that covers no scan board is reported but does not stop the others.
                if (list.Count <= 0)
                {
                    ShowCustomMessageBox(this.Parent.Parent as Form, strSelectBatchName + strNotFoundHardInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                }
                else
                {
                    for (int j = 0; j < list.Count; j++)
                    {
                        scanBoardSelectedAreaInfo.Add(list[j]);
                    }
                }
            }

            uc_pixelSelect.Dispose();
            // Remove then Add replaces the previous entry for the batch.
            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Remove(strSelectBatchName);
            Frm_MultiBatchControl.CommonData.ListSelectAreaInfo.Add(strSelectBatchName, scanBoardSelectedAreaInfo);
        }


        /// <summary>
        /// 根据批次名称加载色度计值
        /// </summary>
        /// <param name="currentBatchName">批次名称</param>
        private void LoadColorGunValue(string currentBatchName)
        {
            // An empty name clears all nine boxes, as happens after the last batch is deleted.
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
                return;
            }
            // Rows 0, 1, 2 are Red, Green, Blue and columns 1, 2, 3 are Lum, Cx, Cy; setting each
            // Text runs the TextChanged handler, which colours the box.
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
                // A batch seen for the first time gets its own copy of the empty template, named
                // after the batch, and empty boxes.
                Frm_MultiBatchControl.CommonData.DicGunValueDT.Add(currentBatchName, this._dt.Copy());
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

        /// <summary>
        /// 删除选中区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Del_Click(object sender, EventArgs e)
        {
            // Removes the selected region from the current batch after confirmation; the region
            // row index equals the list position because LoadRegion writes rows in list order.
            if (dataGridView_BatchRegion.SelectedRows.Count > 0)
            {
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strConfrmDelRegion, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) != DialogResult.OK)
                {
                    return;
                }
                string batchName = dataGridView_BatchName.SelectedRows[0].Cells["Column_Name"].Value.ToString();
                Frm_MultiBatchControl.CommonData.BatchSData[batchName].RemoveAt(this.dataGridView_BatchRegion.SelectedRows[0].Index);
                LoadRegion(batchName, Frm_MultiBatchControl.CommonData.BatchSData);
                UC_PixelSelect uc_pixelSelect = new UC_PixelSelect();
                // Scan board areas are rebuilt from the remaining regions; RecomputeSSAinfo
                // disposes the new control.
                RecomputeSSAinfo(uc_pixelSelect, batchName);
            }
        }

        /// <summary>
        /// Wired in the designer; no action on region cell clicks.
        /// </summary>
        private void dataGridView_BatchRegion_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void label_DisplayScreenRed_Click(object sender, EventArgs e)
        {
            // Each colour button shows the current batch's regions in that colour.
            this.SetDisplayColorOfAllRegion(Color.Red);
        }

        private void label_DisplayScreenGreen_Click(object sender, EventArgs e)
        {
            // Lime is full-intensity green (0, 255, 0), whereas Color.Green is only (0, 128, 0).
            this.SetDisplayColorOfAllRegion(Color.Lime);
        }

        private void label_DisplayScreenBlue_Click(object sender, EventArgs e)
        {
            this.SetDisplayColorOfAllRegion(Color.Blue);
        }


        /// <summary>
        /// Shared by all nine boxes: an empty box turns red; parsed text is coloured by
        /// GetGunTextColor.
        /// </summary>
        private void textBox_LumValue_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty((sender as TextBox).Text))
            {
                (sender as TextBox).ForeColor = Color.Red;
                return;
            }
            Single resu = 0;
            // Text that does not parse loses its last character, e.g. "0.3a" becomes "0.3";
            // setting Text raises this handler again, so pasted text like "ab" shrinks one
            // character at a time until it parses or the box is empty.
            if (Single.TryParse((sender as TextBox).Text, out resu))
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

        /// <summary>
        /// On leaving a box the value is rounded, written into the batch's gun table and copied
        /// into every region of the current batch.
        /// </summary>
        private void textBox_GunValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (String.IsNullOrEmpty((sender as TextBox).Text))
            {
                return;
            }
            // Values are kept only for a batch that already has a region; otherwise the box is
            // cleared and the user is told to pick a region.
            if (!Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(_currentBatchName) || Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName] == null || Frm_MultiBatchControl.CommonData.BatchSData[this._currentBatchName].Count == 0)
            {
                (sender as TextBox).Text = "";
                ShowCustomMessageBox(this.Parent.Parent as Form, _currentBatchName + " " + strNoSelectRegion, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                return;
            }
            (sender as TextBox).ForeColor = GetGunTextColor((sender as TextBox).Name);
            // Lum keeps 2 decimals and Cx or Cy 4, e.g. Cx "0.3" becomes "0.3000" and Lum
            // "123.456" becomes "123.46"; IndexOf gives 8 for the Lum boxes, hence the test
            // against 0.
            int porint = 4;
            if ((sender as TextBox).Name.IndexOf("Lum") > 0)
            {
                porint = 2;
            }
            ((TextBox)sender).Text = float.Parse((sender as TextBox).Text).ToString("f" + porint);
            // The box name chooses the row (0 Red, 1 Green, 2 Blue) and the value type.
            switch ((sender as TextBox).Name)
            {
                case "textBox_LumRed":
                    {
                        this.SetTextToGunValue(0, (sender as TextBox).Text, "Lum");
                        break;
                    }

                case "textBox_CxRed":
                    {
                        this.SetTextToGunValue(0, (sender as TextBox).Text, "Cx");
                        break;
                    }
                case "textBox_CyRed":
                    {
                        this.SetTextToGunValue(0, (sender as TextBox).Text, "Cy");
                        break;
                    }
                case "textBox_LumGreen":
                    {
                        this.SetTextToGunValue(1, (sender as TextBox).Text, "Lum");
                        break;
                    }
                case "textBox_CxGreen":
                    {
                        this.SetTextToGunValue(1, (sender as TextBox).Text, "Cx");
                        break;
                    }
                case "textBox_CyGreen":
                    {
                        this.SetTextToGunValue(1, (sender as TextBox).Text, "Cy");
                        break;
                    }
                case "textBox_LumBlue":
                    {
                        this.SetTextToGunValue(2, (sender as TextBox).Text, "Lum");
                        break;
                    }
                case "textBox_CxBlue":
                    {
                        this.SetTextToGunValue(2, (sender as TextBox).Text, "Cx");
                        break;
                    }
                case "textBox_CyBlue":
                    {
                        this.SetTextToGunValue(2, (sender as TextBox).Text, "Cy");
                        break;
                    }
            }
        }


        /// <summary>
        ///  设置显示屏串口和屏的数据源
        /// </summary>
        private void SetPortScreenDataSource()
        {

            // Runs once per control; later calls return at once because _serialPort is already
            // set.
            if (_serialPort != null)
            {
                return;
            }
            _serialPort = new List<string>();
            _portScreen = new List<string>();
            // Port names are the keys of the proxy's EquipmentTable; without a proxy the list
            // stays empty.
            if (Frm_MultiBatchControl.CommonData.ServerProxy != null)
            {
                Dictionary<string, EquipmentInfo>.KeyCollection keyCol = Frm_MultiBatchControl.CommonData.ServerProxy.EquipmentTable.Keys;
                foreach (var v in keyCol)
                {
                    _serialPort.Add(v);
                }

            }

            this.comboBox_SerialPort.DataSource = _serialPort;
        }

        /// <summary>
        /// 加载系数
        /// </summary>
        private void ReloadCoef()
        {
            // Calls ReLoadCoef only when both the display map and the proxy are present; otherwise
            // it logs which one is missing and skips.
            if (this.AllCommPortLedDisplayDic == null || this.AllCommPortLedDisplayDic.Count == 0)
            {
                SystemLogCtrl.Error("UC_BatchSetting.ReloadCoef: AllCommPortLedDisplayDic is null or empty, skip.");
                return;
            }

            if (this.ServerProxy == null)
            {
                SystemLogCtrl.Error("UC_BatchSetting.ReloadCoef: ServerProxy is null, skip.");
                return;
            }

            this.ReLoadCoef(this.AllCommPortLedDisplayDic);
        }


        /// <summary>
        /// 加载区域
        /// </summary>
        /// <param name="strBatchName">当前批次名称</param>
        /// <param name="data">批次信息</param>
        private void LoadRegion(string strBatchName, Dictionary<string, List<BatchStateData>> data)
        {
            // Fills the region grid from the batch's list, one row per region in list order, and
            // syncs the target checkbox; an empty or unknown name only clears the grid.
            if (string.IsNullOrEmpty(strBatchName))
            {
                dataGridView_BatchRegion.Rows.Clear();
                return;
            }
            if (data.ContainsKey(strBatchName))
            {
                if (data[strBatchName].Count > 0)
                {
                    // The first region's full-screen size and start point are cached for the
                    // selection redraw.
                    _allScreenSize = data[strBatchName][0].AllScreenSize;
                    _allScreenStartPoint = data[strBatchName][0].AllScreenStartPoint;
                    dataGridView_BatchRegion.Rows.Clear();
                    dataGridView_BatchRegion.Rows.Add(data[strBatchName].Count);
                    for (int m = 0; m < data[strBatchName].Count; m++)
                    {
                        dataGridView_BatchRegion.Rows[m].Cells["Column_Num"].Value = (m + 1).ToString();
                        // The screen index is shown 1-based, e.g. stored 0 appears as 1; X, Y, W,
                        // H are the stored values relative to that display.
                        dataGridView_BatchRegion.Rows[m].Cells["Column_ScreenIndex"].Value = (data[strBatchName][m].ScreenIndex + 1).ToString();
                        dataGridView_BatchRegion.Rows[m].Cells["Column_X"].Value = data[strBatchName][m].StartX.ToString();
                        dataGridView_BatchRegion.Rows[m].Cells["Column_Y"].Value = data[strBatchName][m].StartY.ToString();
                        dataGridView_BatchRegion.Rows[m].Cells["Column_W"].Value = data[strBatchName][m].SelectWidth.ToString();
                        dataGridView_BatchRegion.Rows[m].Cells["Column_H"].Value = data[strBatchName][m].SelectHeight.ToString();
                    }
                }
                else
                {
                    dataGridView_BatchRegion.Rows.Clear();
                }

                // The checkbox is ticked only when a target exists and it is this batch.
                if (Frm_MultiBatchControl.CommonData.IsHasTarget&&strBatchName.Equals(Frm_MultiBatchControl.CommonData.StrTargetBatchName))
                {
                    checkBox_SeletcdTarget.Checked=true;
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
        /// 将选中区域设置为所有区域的显示颜色
        /// </summary>
        /// <param name="color"></param>
        private void SetDisplayColorOfAllRegion(Color color)
        {

            // Does nothing unless the current batch exists in BatchSData; then _batchViewNameList
            // is reset to that one batch and drawn in the given colour at _bright.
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

            DisplayListByBatchNames(true, _batchViewNameList, color, _bright, false, Frm_MultiBatchControl.CommonData.IsExtend);

        }

        /// <summary>
        /// 根据色域范围返回 文本色
        /// </summary>
        /// <param name="txtName"></param>
        /// <returns></returns>
        private Color GetGunTextColor(string txtName)
        {
            // The Cx and Cy boxes of one colour are judged as a pair; Lum boxes fall to the
            // default and stay black.
            bool isGood = true;
            switch (txtName)
            {
                case "textBox_CxRed":
                case "textBox_CyRed":
                    isGood = IsColorGamutWithinRange(textBox_CxRed.Text, textBox_CyRed.Text, LEDColorType.Red);
                    break;
                case "textBox_CxGreen":
                case "textBox_CyGreen":
                    isGood = IsColorGamutWithinRange(textBox_CxGreen.Text, textBox_CyGreen.Text, LEDColorType.Green);
                    break;
                case "textBox_CxBlue":
                case "textBox_CyBlue":
                    isGood = IsColorGamutWithinRange(textBox_CxBlue.Text, textBox_CyBlue.Text, LEDColorType.Blue);
                    break;
                default:
                    break;
            }
            if (!isGood)
            {
                return Color.Red;
            }
            else
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// 色域超出范围
        /// </summary>
        /// <param name="txtCx"></param>
        /// <param name="txtCy"></param>
        /// <param name="getColor"></param>
        /// <returns></returns>
        private bool IsColorGamutWithinRange(string txtCx, string txtCy, LEDColorType getColor)
        {
            // Empty or unparseable input counts as in range, so only a complete numeric pair can
            // turn the text red.
            if (string.IsNullOrEmpty(txtCx) || string.IsNullOrEmpty(txtCy))
            {
                return true;
            }
            float getCx = 0;
            float getCy = 0;
            if (!float.TryParse(txtCx, out getCx) || !float.TryParse(txtCy, out getCy))
            {
                return true;
            }
            PointF pointCxy = new PointF(getCx, getCy);
            // ChromaPointLocator classifies the (Cx, Cy) point; the pair passes only when the
            // result is the expected primary, e.g. a red reading whose point lands in the green
            // region fails.
            LEDColorType colorType = ChromaPointLocator.JudgePointColor(pointCxy);
            return colorType == getColor;
        }



        /// <summary>
        /// 设置值到Gun值dataTable
        /// </summary>
        /// <param name="rowNumber"></param>
        /// <param name="txtValue"></param>
        /// <param name="type"></param>
        private void SetTextToGunValue(int rowNumber, string txtValue, string type)
        {
            // Writes the text into column 1, 2 or 3 of the batch's gun table row and the parsed
            // float into the same entry of every region's GunMPrecision, so all regions then hold
            // the same values.
            switch (type)
            {
                case "Lum":
                    {
                        Frm_MultiBatchControl.CommonData.DicGunValueDT[_currentBatchName].Rows[rowNumber][1] = txtValue;
                        for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName].Count; i++)
                        {
                            Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName][i].GunMPrecision[rowNumber].Lum = float.Parse(txtValue);
                        }
                        break;
                    }
                case "Cx":
                    {
                        Frm_MultiBatchControl.CommonData.DicGunValueDT[_currentBatchName].Rows[rowNumber][2] = txtValue;
                        for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName].Count; i++)
                        {
                            Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName][i].GunMPrecision[rowNumber].Cx = float.Parse(txtValue);
                        }
                        break;
                    }
                case "Cy":
                    {
                        Frm_MultiBatchControl.CommonData.DicGunValueDT[_currentBatchName].Rows[rowNumber][3] = txtValue;
                        for (int i = 0; i < Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName].Count; i++)
                        {
                            Frm_MultiBatchControl.CommonData.BatchSData[_currentBatchName][i].GunMPrecision[rowNumber].Cy = float.Parse(txtValue);
                        }
                        break;
                    }
            }
        }





        /// <summary>
        /// 获取当前批次名称在队列中的的顺序索引
        /// </summary>
        /// <param name="currentBatchName">当前批次的名称</param>
        /// <param name="dicCurrentBatchNum">批次名称所在队列中的顺序索引</param>
        /// <returns>当前批次名称在队列中的的顺序索引</returns>
        private int GetCurrentBatchNameIndex(string currentBatchName, Dictionary<string, int> dicCurrentBatchNum)
        {
            // Linear search over the keys; -1 means the name has no number.
            int index = -1;
            foreach (string key in dicCurrentBatchNum.Keys)
            {
                if (key.Equals(currentBatchName))
                {
                    index = dicCurrentBatchNum[key];
                }
            }
            return index;
        }


        /// <summary>
        /// Lets NextCalculation pass itself to Invoke.
        /// </summary>
        private delegate void NextCalculationHandler();

        /// <summary>
        /// Thread entry point started by NextStep.
        /// </summary>
        private void Next()
        {
           NextCalculation();
        }

        /// <summary>
        /// 计算
        /// </summary>
        private void NextCalculation()
        {
            // Called from the worker thread, it re-invokes itself on the UI thread and the worker
            // waits there; all of the branch below runs on the UI thread.
            if (this.InvokeRequired)
            {
                NextCalculationHandler handler = new NextCalculationHandler(NextCalculation);
                this.Invoke(handler, null);
            }
            else
            {
                try
                {
                    Dictionary<int, CGamut> dicCGamut = new Dictionary<int, CGamut>();
                    // Outside File mode the measured values are first turned into per-batch
                    // gamuts; a failure ends the run.
                    if (Frm_MultiBatchControl.CommonData.OpreType != OpreType.File)
                    {
                        if (!SetMeasureCG(out dicCGamut))
                        {
                            CloseProcessForm();
                            _isReadCoefOk = false;
                            return;
                        }
                    }
                    // OriginalCoef is refilled below with one averaged coefficient per batch name
                    // read from hardware.
                    if (Frm_MultiBatchControl.CommonData.OriginalCoef != null)
                    {
                        Frm_MultiBatchControl.CommonData.OriginalCoef.Clear();
                    }
                    foreach (KeyValuePair<string, List<ScanBoardSelectedAreaInfo>> kvp in Frm_MultiBatchControl.CommonData.ListSelectAreaInfo)
                    {
                        // Each batch with scan board areas must still exist in BatchSData, whose
                        // first region supplies the port for the read.
                        if (!Frm_MultiBatchControl.CommonData.BatchSData.ContainsKey(kvp.Key))
                        {
                            ShowCustomMessageBox(this.Parent.Parent as Form, strSetRegionCoefError + kvp.Key, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                            CloseProcessForm();
                            _isReadCoefOk = false;
                            return;
                        }
                        // Cleared so that only this batch's successful read can set it.
                        isReadOk = false;
                        // The request chain for every region of the batch starts from this call
                        // and ends by signalling _waitDBCompleteMetux on success or failure.
                        ReadCoefsAverageMatrix(kvp.Key, kvp.Value, Frm_MultiBatchControl.CommonData.BatchSData[kvp.Key][0].SerialPort);//{D62777DF-7126-4469-8C33-CB00A37912CB}

                        // Waits in 200 ms slices while pumping messages; the limit is 600 slices
                        // per region, e.g. 3 regions give 1800 slices, 360 seconds, after which
                        // the read counts as failed.
                        int countTime = 0;
                        while (!_waitDBCompleteMetux.WaitOne(200, false))
                        {
                            ++countTime;
                            Application.DoEvents();
                            if (countTime == 600 * kvp.Value.Count)
                            {
                                this.isReadOk = false;
                                break;
                            }
                        }
                        // Failure text taken from the "UC_UsingAjustResult_String" language
                        // section, with a built-in default.
                        string strPromptInfo = "读取显示屏系数失败";
                        System.Collections.Hashtable thisHash = null;
                        MultiLanguageUtils.ReadLanguageResource(Frm_MultiBatchControl.CommonData.LangFile, "UC_UsingAjustResult_String", out thisHash);
                        if (thisHash != null)
                        {
                            if (thisHash.Contains("strReadCoefFail".ToLower()))
                            {
                                strPromptInfo = (string)thisHash["strReadCoefFail".ToLower()];
                            }
                        }
                        if (!this.isReadOk)
                        {
                            ShowCustomMessageBox(this.Parent.Parent as Form, strPromptInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                            CloseProcessForm();
                            _isReadCoefOk = false;
                            return;
                        }
                    }
                    // Keys are copied first because the loop assigns into OriginalCoef, which may
                    // not change while it is being enumerated.
                    List<string> list = new List<string>();
                    foreach (KeyValuePair<string, Coefficient> kvp in Frm_MultiBatchControl.CommonData.OriginalCoef)
                    {
                        list.Add(kvp.Key);
                    }
                    Coefficient coef = new Coefficient();
                    for (int i = 0; i < list.Count; i++)
                    {
                        //防止越界
                        AdjustCoefficient.JudgeCoefficientOverflow(Frm_MultiBatchControl.CommonData.OriginalCoef[list[i]], ref coef);
                        // The value after JudgeCoefficientOverflow replaces the read one, then
                        // JudgeCoefficientEffective decides whether it is usable; the first
                        // unusable batch ends the run.
                        Frm_MultiBatchControl.CommonData.OriginalCoef[list[i]] = coef;
                        if (!AdjustCoefficient.JudgeCoefficientEffective(Frm_MultiBatchControl.CommonData.OriginalCoef[list[i]]))
                        {
                            ShowCustomMessageBox(this.Parent.Parent as Form, strSetRegionCoefNoEffective + list[i], string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                            CloseProcessForm();
                            _isReadCoefOk = false;
                            return;
                        }
                    }

                    // In operation-setting mode the run ends here: the coefficients already in
                    // ResultAdjustBatchCoef are applied to the areas and _isReadCoefOk stays true.
                    if (IsOperSetting)
                    {
                        UpdateCoefficientData(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo, Frm_MultiBatchControl.CommonData.ResultAdjustBatchCoef);
                        CloseProcessForm();
                        return;
                    }

                    // Hardware adjustment applies in every mode except Regulate and File.
                    bool isHardAdjust = false;
                    if (Frm_MultiBatchControl.CommonData.OpreType != OpreType.Regulate && Frm_MultiBatchControl.CommonData.OpreType != OpreType.File)
                    {
                        isHardAdjust = true;
                    }
                    // Each grid batch needs its own original coefficient, e.g. three batches but
                    // two values read means some region had no hardware.
                    if (Frm_MultiBatchControl.CommonData.OriginalCoef == null || Frm_MultiBatchControl.CommonData.OriginalCoef.Count < this.dataGridView_BatchName.Rows.Count)
                    {
                        ShowCustomMessageBox(this.Parent.Parent as Form, strSomeRegionNotHasHard, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                        CloseProcessForm();
                        _isReadCoefOk = false;
                        return;
                    }
                    if (Frm_MultiBatchControl.CommonData.OpreType != OpreType.File)
                    {
                        Dictionary<int, Coefficient> screenCoef;
                        SetScreenCoef(out screenCoef);

                        Dictionary<int, Coefficient> resTemp = null;
                        // The target flag and index go to InitialAdjustCoefficient together with
                        // the gamuts and the per-screen coefficients from SetScreenCoef.
                        int targetIndex = GetTargetIndex();
                        if (AdjustCoefficient.InitialAdjustCoefficient(isHardAdjust,Frm_MultiBatchControl.CommonData.IsHasTarget, dicCGamut, screenCoef, targetIndex, ref resTemp))
                        {
                            // Results are cloned into ResultBatchSettingCoef under the screenCoef
                            // keys and then applied to the selected areas through
                            // UpdateCoefficientData.
                            if (Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef == null)
                            {
                                Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef = new SerializableDictionary<int, Coefficient>();
                            }
                            else
                            {
                                Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef.Clear();
                            }
                            foreach (int key in screenCoef.Keys)
                            {
                                Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef[key] = CloneCoefficient(resTemp[key]);
                            }
                            UpdateCoefficientData(Frm_MultiBatchControl.CommonData.ListSelectAreaInfo, Frm_MultiBatchControl.CommonData.ResultBatchSettingCoef);
                        }
                        else
                        {
                            ShowCustomMessageBox(this.Parent.Parent as Form, strHandlerCoefFail, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                            CloseProcessForm();
                            _isReadCoefOk = false;
                            return;
                        }
                    }
                    _isReadCoefOk = true;
                    CloseProcessForm();
                }
                catch (Exception ex)
                {
                    // Any exception ends the run as a failure, after logging it and closing the
                    // progress form.
                    SystemLogCtrl.Error("YL--" + strHandlerCoefFail + " " + ex.ToString());
                    ShowCustomMessageBox(this.Parent.Parent as Form, strHandlerCoefFail, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                    CloseProcessForm();
                    _isReadCoefOk = false;
                }
            }
        }

        protected void ReadCoefsAverageMatrix(string areaID, List<ScanBoardSelectedAreaInfo> scanBoardAreaInfoList, string strProt)
        {
            // Sets up the state shared by the chain for one batch, its regions, an empty result
            // list, index 0 and the batch name, and starts with the first region; later regions
            // are reached from RequestComplete.
            this._readAverMatrixList = scanBoardAreaInfoList;
            this._notifyAverMatrixList = new List<WriteCoefficientInfo>();
            this._curAverMatrixIndex = 0;
            this._areaID = areaID;
            this.CaculateOneCoefsAverageMatrix(this._readAverMatrixList[_curAverMatrixIndex], strProt);
        }

        private void CaculateOneCoefsAverageMatrix(ScanBoardSelectedAreaInfo scanBoardAreaInfo, string strProt)
        {
            // 平均系数开始计算

            ushort startX = (ushort)scanBoardAreaInfo.SelectedRectInSB[0].X;
            // Sends the averaging write for one region: a start packet, then a write carrying the
            // region's rectangle within its scan board, waited on and then passed to
            // RequestComplete.
            ushort startY = (ushort)scanBoardAreaInfo.SelectedRectInSB[0].Y;
            ushort width = (ushort)scanBoardAreaInfo.SelectedRectInSB[0].Width;
            ushort height = (ushort)scanBoardAreaInfo.SelectedRectInSB[0].Height;

            // Rectangle bytes are little-endian 16-bit values after a leading 0: X at 1 and 2, Y
            // at 3 and 4, width at 5 and 6, height at 7 and 8; e.g. X 300 (0x012C) gives 0x2C then
            // 0x01. Bytes 9 onward stay 0.
            byte[] rectArea = new byte[41];
            rectArea[0] = 0;
            rectArea[1] = (byte)startX;
            rectArea[2] = (byte)(startX >> 8);
            rectArea[3] = (byte)startY;
            rectArea[4] = (byte)(startY >> 8);
            rectArea[5] = (byte)width;
            rectArea[6] = (byte)(width >> 8);
            rectArea[7] = (byte)height;
            rectArea[8] = (byte)(height >> 8);

            SpecialPackageRequest request = null;

            // The start packet carries BeginAverMatrix with _caculateRealTime as its parameter; it
            // is built only for an LCTServerMessageProxy.
            if (_serverProxy is LCTServerMessageProxy)
            {
                request = new SpecialPackageRequest((byte)SpecialFlag.BeginAverMatrix, (ushort)this._caculateRealTime);
            }
            int seq;
            _serverProxy.SendStartRequestSpecialPacke(request, out seq);


            // The completion callback stores the finished request and releases this wait, so the
            // method continues only after the write has completed.
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);
            PackageBase package = null;
            PackageRequestWriteData completeRequest =
               TGProtocolParser.SetAreaCoefsOperate(strProt, scanBoardAreaInfo.ScanBoardInfo.SenderIndex, scanBoardAreaInfo.ScanBoardInfo.PortIndex, scanBoardAreaInfo.ScanBoardInfo.ConnectIndex,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "CaculateAreaCoefs", false, rectArea, null, (sender, e) =>
               {
                   package = e.Request;
                   autoResetEvent.Set();
               });

            // The write is marked BeginAverMatrix in Reserved2, like the start packet, and tagged
            // "CaculateAreaCoefs" so RequestComplete goes on with polling and the read.
            completeRequest.Reserved2 = (byte)SpecialFlag.BeginAverMatrix;
            SystemLogCtrl.Info(string.Format("开始读平均系数，先做写操作:{0},Width:{1},Height:{2}",this._areaID,width,height));
            this._serverProxy.SendRequestWriteData(completeRequest);
            autoResetEvent.WaitOne();
            if (package != null)
            {
                RequestComplete(package.PackResult, package.CommResult, (AckResults)package.AckCode, package.Tag, package);
            }
        }

        /// <summary>
        /// 请求完成
        /// </summary>
        /// <param name="sender">Source of the event.</param> 
        /// <param name="e">Complete request event arguments.</param>
        private void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            // Adapts the completion event to RequestComplete, passing the request's tag.
            PackageBase request = e.Request;
            if (request != null)
            {
                string tagCopy = request.Tag;
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, tagCopy, request);
            }
        }

        /// <summary>
        /// 请求完成处理
        /// </summary>
        /// <param name="packageRes">Package result</param>
        /// <param name="comRes">Communication result</param>
        /// <param name="ackType">Ack results</param>
        /// <param name="strTag">Tag string</param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // Any non-success in ack, communication or package result is a failure: the averaging
            // write or read sends the end packet and reports the batch read as failed, which
            // signals the wait handle; "SetCorrectionOn_End" shows an error and signals it.
            if (ackType != AckResults.SUCCESS || comRes != CommResults.SUCCESS || packageRes != PackageResults.ok)
            {
                if (strTag == READ_COEFS_AVER_MATRIX || strTag == "CaculateAreaCoefs")
                {
                    SpecialPackageRequest specialPackageRequest = new SpecialPackageRequest((byte)SpecialFlag.BeginAverMatrix, (ushort)this._caculateRealTime);
                    int seq;
                    _serverProxy.SendEndRequestSpecialPacke(specialPackageRequest, out seq);
                    SystemLogCtrl.Info(string.Format("读平均系数，失败:{0},ackType:{1},comRes:{2},packageRes:{3}",this._areaID,ackType,comRes,packageRes));
                    this.OnCompleteReadAverageMatrix(this._areaID, false, null);
                }

                if (strTag == "SetCorrectionOn_End")
                {
                    ShowCustomMessageBox(this.Parent.Parent as Form, GetCustomMessage("SettingCorrectionState", "设置校正开关状态失败!"), string.Empty, MessageBoxButtons.OK, MessageBoxIconType.ErrorMessage);
                    _waitDBCompleteMetux.Set();
                }
            }
            else
            {
                if (strTag == "CaculateAreaCoefs")
                {
                    // After a successful write the scan board is polled, and the read is sent only
                    // if polling succeeded; on a polling failure the end packet is sent and
                    // isReadOk stays false, while PollingScanBoard has already signalled the wait.
                    PollingScanBoard(_readAverMatrixList[_curAverMatrixIndex], ((PackageRequestWriteData)request).PortName);
                    if (!this._isPollingOk)
                    {
                        SpecialPackageRequest specialPackageRequest = new SpecialPackageRequest((byte)SpecialFlag.BeginAverMatrix, (ushort)this._caculateRealTime);
                        int seq;
                        _serverProxy.SendEndRequestSpecialPacke(specialPackageRequest, out seq);
                        SystemLogCtrl.Info(string.Format("读平均系数，轮询失败:{0}", this._areaID));
                        return;
                    }
                    SystemLogCtrl.Info(string.Format("读平均系数，写操作完成，开始读{0},中间间隔时间:{1}", this._areaID, this._caculateRealTime));
                    this.ReadOneCoefsAverageMatrix(this._readAverMatrixList[_curAverMatrixIndex], ((PackageRequestWriteData)request).PortName);
                }
                else if (strTag == "SetCorrectionOn_End")
                {
                    _waitDBCompleteMetux.Set();
                }
                else if (strTag == READ_COEFS_AVER_MATRIX)
                {
                    // Successful read: the end packet closes the averaging session, then the
                    // averages are placed on the region's rectangle in screen coordinates, the
                    // scan board position plus the rectangle offset.
                    SpecialPackageRequest specialPackageRequest = new SpecialPackageRequest((byte)SpecialFlag.BeginAverMatrix, (ushort)this._caculateRealTime);
                    int seq;
                    _serverProxy.SendEndRequestSpecialPacke(specialPackageRequest, out seq);
                    WriteCoefficientInfo writeCoefAverMatrix = new WriteCoefficientInfo();
                    ScanBoardSelectedAreaInfo scanBoardAreaInfo = this._readAverMatrixList[_curAverMatrixIndex];
                    int selectedSbPosInScreenX = scanBoardAreaInfo.SelectedSbPosInScreen.X;
                    int selectedSbPosInScreenY = scanBoardAreaInfo.SelectedSbPosInScreen.Y;
                    writeCoefAverMatrix.areaRect = new Rectangle(
                        scanBoardAreaInfo.SelectedRectInSB[0].X + selectedSbPosInScreenX,
                        scanBoardAreaInfo.SelectedRectInSB[0].Y + selectedSbPosInScreenY,
                        scanBoardAreaInfo.SelectedRectInSB[0].Width,
                        scanBoardAreaInfo.SelectedRectInSB[0].Height);
                    writeCoefAverMatrix.BaseX = selectedSbPosInScreenX;
                    writeCoefAverMatrix.BaseY = selectedSbPosInScreenY;

                    byte[] allCoef;
                    TGProtocolParser.ParseAverMatrix((PackageRequestReadData)request, out allCoef);
                    // The single averaged set is repeated for every pixel of the rectangle, e.g. a
                    // 4 x 2 area with n bytes per set gives 8 copies, 8n bytes, before
                    // HWCoefsToSoftCoefs converts them.
                    int size = writeCoefAverMatrix.areaRect.Width * writeCoefAverMatrix.areaRect.Height;
                    byte[] pixelCoef = new byte[size * allCoef.Length];
                    for (int i = 0; i < size; i++)
                    {
                        int offsetOfPixel = i * allCoef.Length;
                        Array.Copy(allCoef, 0, pixelCoef, offsetOfPixel, allCoef.Length);
                    }

                    CustomTransform.HWCoefsToSoftCoefs(pixelCoef, out writeCoefAverMatrix.Coefficient);
                    this._notifyAverMatrixList.Add(writeCoefAverMatrix);
                    // After the last region the collected list completes the batch; otherwise the
                    // index moves on and the next write starts, e.g. with three regions indices 0
                    // and 1 chain on and index 2 completes.
                    if (this._curAverMatrixIndex == this._readAverMatrixList.Count - 1)
                    {
                        this.OnCompleteReadAverageMatrix(this._areaID, true, this._notifyAverMatrixList);
                    }
                    else
                    {
                        this._curAverMatrixIndex++;
                        this.CaculateOneCoefsAverageMatrix(this._readAverMatrixList[_curAverMatrixIndex], ((PackageRequestReadData)request).PortName);
                    }
                }
            }
        }

        private void ReadOneCoefsAverageMatrix(ScanBoardSelectedAreaInfo scanBoardAreaInfo, string strPort)
        {
            // Sends the read of the averaged matrix for one region with the READ_COEFS_AVER_MATRIX
            // tag, waits for completion the same way as the write and passes the result to
            // RequestComplete.
            string strTag = this.READ_COEFS_AVER_MATRIX;
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);
            PackageBase readRequest = null;
            PackageRequestReadData completeRequest =
               TGProtocolParser.ReadAverMatrix(strPort, scanBoardAreaInfo.ScanBoardInfo.SenderIndex, scanBoardAreaInfo.ScanBoardInfo.PortIndex, scanBoardAreaInfo.ScanBoardInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, null, (sender, e) =>
                {
                    readRequest = e.Request;
                    autoResetEvent.Set();
                });

            completeRequest.Reserved2 = (byte)SpecialFlag.BeginAverMatrix;
            this._serverProxy.SendRequestReadData(completeRequest);
            autoResetEvent.WaitOne();
            if (readRequest != null)
            {
                RequestComplete(readRequest.PackResult, readRequest.CommResult, (AckResults)readRequest.AckCode, readRequest.Tag, readRequest);
            }
        }

        /// <summary>
        /// 目前实现的是简化的平均系数的读写，系数矩阵的读取未实现。
        /// </summary>
        /// <param name="areaID"></param>
        /// <param name="readRes"></param>
        /// <param name="readCoefAverMatrix"></param>
        protected override void OnCompleteReadAverageMatrix(string areaID, bool readRes,
            List<WriteCoefficientInfo> readCoefAverMatrix)
        {
            // A failed or empty read, or a batch that already has a value, only signals the wait
            // and leaves isReadOk false; OriginalCoef is cleared before the batches are read, so
            // each batch name is stored once.
            if (readCoefAverMatrix == null || readCoefAverMatrix.Count == 0 || readCoefAverMatrix[0].Coefficient == null
                || Frm_MultiBatchControl.CommonData.OriginalCoef.ContainsKey(areaID))
            {
                this._waitDBCompleteMetux.Set();
                return;
            }
            // Only the first region's first nine converted values are used, row by row into the 3
            // x 3 coefficient: 0 to 2 into RedR, GreenR, BlueR, 3 to 5 into the G row, 6 to 8 into
            // the B row.
            Coefficient coef = new Coefficient();
            coef.RedR = readCoefAverMatrix[0].Coefficient[0];
            coef.GreenR = readCoefAverMatrix[0].Coefficient[1];
            coef.BlueR = readCoefAverMatrix[0].Coefficient[2];

            coef.RedG = readCoefAverMatrix[0].Coefficient[3];
            coef.GreenG = readCoefAverMatrix[0].Coefficient[4];
            coef.BlueG = readCoefAverMatrix[0].Coefficient[5];

            coef.RedB = readCoefAverMatrix[0].Coefficient[6];
            coef.GreenB = readCoefAverMatrix[0].Coefficient[7];
            coef.BlueB = readCoefAverMatrix[0].Coefficient[8];

            if (Frm_MultiBatchControl.CommonData.OriginalCoef.ContainsKey(areaID))
            {
                Frm_MultiBatchControl.CommonData.OriginalCoef.Remove(areaID);
            }
            Frm_MultiBatchControl.CommonData.OriginalCoef.Add(areaID, coef);
            // Success is flagged before signalling, so NextCalculation sees isReadOk true once its
            // wait ends.
            isReadOk = true;
            this._waitDBCompleteMetux.Set();
        }


        private void PollingScanBoard(ScanBoardSelectedAreaInfo scaninfo, string selectedPortName)
        {
            // Polls the region's scan board through PollingScannerRegisterAccessor and waits up to
            // 180000 ms, three minutes, for the check to resolve or fail.
            this._isPollingOk = true;
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            CheckResult pollResult = CheckResult.SUCCESS;
            string exMessage = string.Empty;
            PollingScannerRegisterAccessor pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(_serverProxy);
            PollingScannerRegisterAccessor.PackInfo packInfo = new PollingScannerRegisterAccessor.PackInfo();
            packInfo.Com = selectedPortName;
            packInfo.Sender = scaninfo.ScanBoardInfo.SenderIndex;
            packInfo.Port = scaninfo.ScanBoardInfo.PortIndex;
            packInfo.Scanner = scaninfo.ScanBoardInfo.ConnectIndex;
            pollingScannerRegisterAccessor.ExcuteCheck(_serverProxy, packInfo, 900, 200)
            .Then((result) =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            })
            .Catch((ex) =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });
            // A timeout, a result other than SUCCESS or an exception message marks polling as
            // failed and signals the wait, so NextCalculation stops waiting and reports the read
            // failure.
            if (!pollAutoResetEvent.WaitOne(180000, false) || pollResult != CheckResult.SUCCESS || !string.IsNullOrEmpty(exMessage))
            {
                this._isPollingOk = false;
                this._waitDBCompleteMetux.Set();
            }
        }
    }
}
