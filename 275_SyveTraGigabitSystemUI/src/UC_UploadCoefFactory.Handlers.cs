using Nova.Lct.Framework.Common;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew;
using SyveTra.LctCommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.Correction.CorrectionCoefAnalysis;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
using CrystalButton = Nova.Control.CrystalButton;
using MessageBoxIconType = Nova.Windows.Forms.MessageBoxIconType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The state, the module flash-ID page and the handlers of UC_UploadCoefFactory that its other
    /// files use but do not hold.
    /// </summary>
    public partial class UC_UploadCoefFactory
    {
        #region 状态

        /// <summary>
        /// 模组ID记录的长度（字节）：ID、2字节校验、0x5A 0xA5 标志及保留字节
        /// </summary>
        private int MODULEIDSTR = 256;

        private ILEDDisplayInfo _ledDisplayInfo = null;
        private UC_FlashModuleInfoDisplay _uc_FlashInfoDisplay = null;
        private Form_ProcessingEx _processFormNew = null;
        private CompositeCoefUpload _coefUpload = null;
        private ScanBdInfoAndTopList _scanBdInfoAndTopDic = null;
        private Control.ReflashFlashModuleInfoProcessor _reflashFlashInfoProcessor = null;
        private Dictionary<string, SBInfoAndMonitorInfo> _sbMonitorInfo = new Dictionary<string, SBInfoAndMonitorInfo>();
        private Dictionary<byte, List<BaseCoef>> _correctionCoefDic = new Dictionary<byte, List<BaseCoef>>();
        private Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> _upLoadScanBdInfoDic = null;
        private MultiLayerAreaCoefFileHeader _multiLayerAreaCoefFileHeader;
        private List<ModuleIDDisplayInfo> _failModuleRes = new List<ModuleIDDisplayInfo>();
        private List<ModuleIDDisplayInfo> _successModuleRes = new List<ModuleIDDisplayInfo>();
        private Frm_ModuleIDUploadDisplay frm_Breakpoint = null;

        /// <summary>
        /// 模组ID → 所在数据库文件
        /// </summary>
        private Dictionary<string, string> _allModuleIDInfos = new Dictionary<string, string>();

        /// <summary>
        /// 数据库中的全部模组ID（按读入顺序）
        /// </summary>
        private List<string> _allModuleIDList = new List<string>();

        private bool _isFastUploadReadDBSuccess = false;
        private bool _isFastCoefNull = true;
        private bool _isreadModuleID = false;
        private bool _isSelectModuleTabPage = false;
        private bool _isSaveComplete = false;
        private int _resumeMulitCount = 0;
        private int _modelIDIndex = 0;
        private Size _moduleSize = Size.Empty;

        /// <summary>
        /// 自检模式（键入 SelfTest）已匹配的字符数
        /// </summary>
        private int currentIndex = 0;

        /// <summary>
        /// 导入箱体ID时等待框的文字
        /// </summary>
        private string strImportID = string.Empty;

        /// <summary>
        /// 箱体ID核对的提示（刚显示在 labMsg 上的“检测到箱体ID不匹配:N”），核对框以它为标题行
        /// </summary>
        private string result
        {
            get { return labMsg.Text; }
        }

        /// <summary>
        /// 当前选择的系数类型
        /// </summary>
        public CoefType CurCoefType { get; set; }

        /// <summary>
        /// 当前操作的显示屏
        /// </summary>
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                ResetData();
            }
        }

        /// <summary>
        /// 当前端口的物理屏信息（模组闪测页用）
        /// </summary>
        public PhysicalDisplayInfo PhysicalScreenInfo { get; set; }

        /// <summary>
        /// 完成设置（返回）事件
        /// </summary>
        public event EventHandler CompleteSettingEvent;

        private void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            uC_ScreenAreaAcquirer.CloseFrmSelectOnScreen();
            CompleteSettingEvent?.Invoke(sender, e);
        }

        #endregion

        #region 模组闪测ID页的控件

        private TabControl tabControl_ScanOrModuleID;
        private TabPage tabPage_ScanBoard;
        private TabPage tabPage_ModuleID;
        private Panel panel_Rect;
        private Panel panel_ModuleCoefID;
        private Panel panel2;
        private Label label_screenSize;
        private CheckBox checkBox_screenSelect;
        private Label label_DbModulePath;
        private TextBox textBox_DbModulePath;
        private CheckBox checkBox_FloderModule;
        private CrystalButton crystalButton_SelectModuleDB;
        private CrystalButton crystalButton_ReadModuleID;
        private TabControl tabControl_UploadModuleCoef;
        private TabPage tabPage_UploadModuleCoef;
        private TabPage tabPage_SaveModuleCoef;
        private ComboBox comboBox_CoefModuleType;
        private RadioButton radioButton_SerPortModuleUpload;
        private RadioButton radioButton_FastModuleUpload;
        private CrystalButton crystalButton_ModuleCoefUpload;
        private CrystalButton crystalButton_SaveModuleCoef;
        private CrystalButton crystalButton_Return;

        public UC_UploadCoefFactory()
        {
            InitializeComponent();
            InitializeModuleIDComponent();
            this.Disposed += UC_UploadCoefFactory_Disposed;
        }

        /// <summary>
        /// 模组闪测ID页：扫描板区域选择与模组闪测显示分两页，模组页下方是数据库路径、读ID与上传/保存
        /// </summary>
        private void InitializeModuleIDComponent()
        {
            tabControl_ScanOrModuleID = new TabControl { Name = "tabControl_ScanOrModuleID" };
            tabPage_ScanBoard = new TabPage { Name = "tabPage_ScanBoard", Text = "Scanner" };
            tabPage_ModuleID = new TabPage { Name = "tabPage_ModuleID", Text = "Module ID" };

            // The area acquirer moves into the first page at the bounds it had in the designer.
            tabControl_ScanOrModuleID.Bounds = uC_ScreenAreaAcquirer.Bounds;
            tabControl_ScanOrModuleID.Anchor = uC_ScreenAreaAcquirer.Anchor;
            this.Controls.Remove(uC_ScreenAreaAcquirer);
            uC_ScreenAreaAcquirer.Dock = DockStyle.Fill;
            tabPage_ScanBoard.Controls.Add(uC_ScreenAreaAcquirer);
            tabControl_ScanOrModuleID.TabPages.Add(tabPage_ScanBoard);
            tabControl_ScanOrModuleID.TabPages.Add(tabPage_ModuleID);
            this.Controls.Add(tabControl_ScanOrModuleID);

            panel_Rect = new Panel { Name = "panel_Rect", Dock = DockStyle.Fill };
            label_screenSize = new Label { Name = "label_screenSize", Dock = DockStyle.Top, Height = 20 };
            checkBox_screenSelect = new CheckBox { Name = "checkBox_screenSelect", Visible = false };

            panel_ModuleCoefID = new Panel { Name = "panel_ModuleCoefID", Dock = DockStyle.Bottom, Height = 36 };
            label_DbModulePath = new Label { Name = "label_DbModulePath", Text = "DB", Location = new Point(4, 10), AutoSize = true };
            textBox_DbModulePath = new TextBox { Name = "textBox_DbModulePath", Location = new Point(60, 6), Width = 360, ReadOnly = true };
            checkBox_FloderModule = new CheckBox { Name = "checkBox_FloderModule", Location = new Point(428, 8), AutoSize = true };
            crystalButton_SelectModuleDB = new CrystalButton { Name = "crystalButton_SelectModuleDB", Text = "...", Location = new Point(500, 4), Size = new Size(40, 26) };
            crystalButton_ReadModuleID = new CrystalButton { Name = "crystalButton_ReadModuleID", Location = new Point(548, 4), Size = new Size(120, 26) };
            panel_ModuleCoefID.Controls.AddRange(new System.Windows.Forms.Control[] { label_DbModulePath, textBox_DbModulePath, checkBox_FloderModule, crystalButton_SelectModuleDB, crystalButton_ReadModuleID });

            panel2 = new Panel { Name = "panel2", Dock = DockStyle.Bottom, Height = 72 };
            tabControl_UploadModuleCoef = new TabControl { Name = "tabControl_UploadModuleCoef", Dock = DockStyle.Fill };
            tabPage_UploadModuleCoef = new TabPage { Name = "tabPage_UploadModuleCoef" };
            tabPage_SaveModuleCoef = new TabPage { Name = "tabPage_SaveModuleCoef" };
            comboBox_CoefModuleType = new ComboBox { Name = "comboBox_CoefModuleType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(4, 8), Width = 160 };
            radioButton_SerPortModuleUpload = new RadioButton { Name = "radioButton_SerPortModuleUpload", Location = new Point(172, 8), AutoSize = true, Checked = true };
            radioButton_FastModuleUpload = new RadioButton { Name = "radioButton_FastModuleUpload", Location = new Point(280, 8), AutoSize = true };
            crystalButton_ModuleCoefUpload = new CrystalButton { Name = "crystalButton_ModuleCoefUpload", Location = new Point(400, 4), Size = new Size(120, 26) };
            tabPage_UploadModuleCoef.Controls.AddRange(new System.Windows.Forms.Control[] { comboBox_CoefModuleType, radioButton_SerPortModuleUpload, radioButton_FastModuleUpload, crystalButton_ModuleCoefUpload });
            crystalButton_SaveModuleCoef = new CrystalButton { Name = "crystalButton_SaveModuleCoef", Location = new Point(4, 4), Size = new Size(120, 26) };
            tabPage_SaveModuleCoef.Controls.Add(crystalButton_SaveModuleCoef);
            tabControl_UploadModuleCoef.TabPages.Add(tabPage_UploadModuleCoef);
            tabControl_UploadModuleCoef.TabPages.Add(tabPage_SaveModuleCoef);
            panel2.Controls.Add(tabControl_UploadModuleCoef);

            crystalButton_Return = new CrystalButton { Name = "crystalButton_Return", Dock = DockStyle.Bottom, Height = 26 };

            tabPage_ModuleID.Controls.Add(panel_Rect);
            tabPage_ModuleID.Controls.Add(label_screenSize);
            tabPage_ModuleID.Controls.Add(checkBox_screenSelect);
            tabPage_ModuleID.Controls.Add(panel_ModuleCoefID);
            tabPage_ModuleID.Controls.Add(panel2);
            tabPage_ModuleID.Controls.Add(crystalButton_Return);

            tabControl_ScanOrModuleID.SelectedIndexChanged += tabControl_ScanOrModuleID_SelectedIndexChanged;
            crystalButton_SelectModuleDB.Click += crystalButton_SelectModuleDB_Click;
            crystalButton_ReadModuleID.Click += crystalButton_ReadModuleID_Click;
            checkBox_FloderModule.CheckedChanged += checkBox_FloderModule_CheckedChanged;
            comboBox_CoefModuleType.SelectedIndexChanged += comboBox_CoefModuleType_SelectedIndexChanged;
            radioButton_SerPortModuleUpload.CheckedChanged += radioButton_SerPortModuleUpload_CheckedChanged;
            radioButton_FastModuleUpload.CheckedChanged += radioButton_FastModuleUpload_CheckedChanged;
            crystalButton_ModuleCoefUpload.Click += crystalButton_ModuleCoefUpload_Click;
            crystalButton_SaveModuleCoef.Click += crystalButton_SaveModuleCoef_Click;
            crystalButton_Return.Click += crystalButton_Return_Click;
            comboBox_CoefType.SelectedIndexChanged += comboBox_CoefType_SelectedIndexChanged;
            radioButton_serPortUpload.CheckedChanged += radioButton_serPortUpload_CheckedChanged;
            radioButton_dviUpload.CheckedChanged += radioButton_dviUpload_CheckedChanged;
        }

        #endregion

        #region 设计器中挂接的事件

        private void UC_UploadCoefFactory_Load(object sender, EventArgs e)
        {
            // The cabinet-ID file page stays hidden until the self-test key sequence adds it.
            if (tabControl_UploadCoefs.TabPages.Contains(tabPage_UploadCaseID))
            {
                tabControl_UploadCoefs.TabPages.Remove(tabPage_UploadCaseID);
            }
            radioButton_serPortUpload.Checked = true;
            SetComBoxInit(comboBox_CoefType, true, true);
            radioButton_SerPortModuleUpload.Checked = true;
            SetComBoxInit(comboBox_CoefModuleType, true, true);
            ResetData();
        }

        private void UC_UploadCoefFactory_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                uC_ScreenAreaAcquirer.CloseFrmSelectOnScreen();
                return;
            }
            ResetData();
        }

        private void checkBox_Folder_CheckedChanged(object sender, EventArgs e)
        {
            // The path is cleared on mode change, so a file path is never taken as a folder or the
            // other way round (as on the module page).
            if (sender == checkBox_FolderAllScreen)
            {
                textBox_DbPathAllScreen.Text = "";
            }
            else
            {
                textBox_DbPath.Text = "";
            }
        }

        private void crystalButton_SelectPath_Click(object sender, EventArgs e)
        {
            if (checkBox_Folder.Checked)
            {
                if (fbd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                textBox_DbPath.Text = fbd.SelectedPath;
                return;
            }
            string langContent;
            if (!CustomTransform.GetLanguageString("AccessDatabase", Frm_CorrectionConfig.HsLangTable, out langContent))
            {
                langContent = "校正数据库";
            }
            ofd.Filter = langContent + "(*.db;*.coef;*.scrcoef;*.cabcoef)|*.db;*.coef;*.scrcoef;*.cabcoef";
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            textBox_DbPath.Text = ofd.FileName;
        }

        private void RBtnCaseID1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // Only the newly checked button switches which action button is visible.
            if (rb.Checked)
            {
                bool isImport = rb == radioButton_ImportcabinetID;
                Button_BackCaseID.Visible = !isImport;
                button_ImportCaseID.Visible = isImport;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Messages of the page left behind do not carry over.
            labMsg.Text = string.Empty;
            labMsgAllScreen.Text = string.Empty;
            label_Msg.Text = string.Empty;
        }

        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            OnCompleteSettingEvent(this, EventArgs.Empty);
        }

        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            // The area chosen on the scan-board page is kept; the next step is the module page.
            tabControl_ScanOrModuleID.SelectedTab = tabPage_ModuleID;
        }

        /// <summary>
        /// 上传箱体ID：箱体ID文件（TbxidFIlePath）中的ID核对后写入显示屏信息，再写到各箱体的接收卡
        /// </summary>
        private void crystalButton_ImportIDFromFile_Click(object sender, EventArgs e)
        {
            string filePath = TbxidFIlePath.Text;
            var task = new System.Threading.Tasks.Task(() =>
            {
                string strResult;
                List<ScanBoardRegionInfo> scanners;
                if (SetNewIDTo_ledDisplayInfo(filePath) && GetOneScreenScanners(_ledDisplayInfo, out scanners))
                {
                    int written = scanners.Count(WriteCabinetIDToHW);
                    strResult = Frm_CorrectionConfig.GetLanguageInfo(written == scanners.Count ? "InPutSuceess" : "ImportFaild") + " (" + written + "/" + scanners.Count + ")";
                }
                else if (!CustomTransform.GetLanguageString("ImportFaild", Frm_CorrectionConfig.HsLangTable, out strResult))
                {
                    strResult = "导入失败!";
                }
                this.Invoke(new Action(() => label_Msg.Text = strResult));
                CloseProcessForm(DialogResult.OK);
            });
            task.Start();
            SetProcCtrlText(Frm_CorrectionConfig.GetLanguageInfo("UploadcabinetID"), false);
        }

        /// <summary>
        /// 回读箱体ID：从各箱体的接收卡读回ID，写入显示屏信息
        /// </summary>
        private void CBtnBackCabinetID_Click(object sender, EventArgs e)
        {
            Label msgLabel = sender == Button_BackCaseIDAllScreen ? labMsgAllScreen : labMsg;
            ReadCabinetIDsToDisplay(msgLabel);
        }

        /// <summary>
        /// 读各箱体（接收卡）的ID
        /// </summary>
        private void crystalButton_ReadMrvID_Click(object sender, EventArgs e)
        {
            ReadCabinetIDsToDisplay(labMsg);
        }

        /// <summary>
        /// 后台读回全部箱体的ID并写入显示屏信息；结果（读到的箱体数/箱体总数）显示在 msgLabel
        /// </summary>
        private void ReadCabinetIDsToDisplay(Label msgLabel)
        {
            List<ScanBoardRegionInfo> scanners;
            if (!GetOneScreenScanners(_ledDisplayInfo, out scanners) || scanners.Count == 0)
            {
                ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("NotScreen"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            var task = new System.Threading.Tasks.Task(() =>
            {
                int readCount = 0;
                ScanBoardRegionInfo sb;
                // GetOneScreenScanners hands clones: the IDs go onto the screen's own cards (same index), and the picker is rebuilt from them.
                for (int n = _ledDisplayInfo.GetFirstScanBoardInList(out sb); n != -1; n = _ledDisplayInfo.GetNextScanBoardInList(n, out sb))
                {
                    Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo idInfo;
                    // A cabinet without a valid ID keeps what the display info had.
                    if (ReadCabinetIDFromHW(sb, out idInfo) && idInfo.IsValid)
                    {
                        sb = _ledDisplayInfo[n];
                        sb.MrvID = idInfo.UserModeID;
                        sb.MrvIDObject = idInfo;
                        sb.IsHasMrvID = true;
                        readCount++;
                    }
                }
                ResetData();
                this.Invoke(new Action(() => msgLabel.Text = readCount + "/" + scanners.Count));
                CloseProcessForm(DialogResult.OK);
            });
            task.Start();
            SetProcCtrlText(Frm_CorrectionConfig.GetLanguageInfo("ReadCabinetID"), false);
        }

        /// <summary>
        /// 读一个箱体接收卡中的箱体ID块；发送失败、超时或回包不完整时返回false
        /// </summary>
        private bool ReadCabinetIDFromHW(ScanBoardRegionInfo sb, out Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo idInfo)
        {
            idInfo = null;
            Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo parsed = null;
            bool ok = false;
            using (var locker = new System.Threading.AutoResetEvent(false))
            {
                var pack = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadScannerCabinetID(_selectedPortName, sb.SenderIndex, sb.PortIndex, sb.ConnectIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadCabinetID", null, (s, e) =>
                    {
                        ok = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseScannerCabinetID(e.Request as Nova.Message.Common.PackageRequestReadData, out parsed);
                        locker.Set();
                    });
                if (_serverProxy == null || !_serverProxy.SendRequestReadData(pack))
                {
                    return false;
                }
                if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2))
                {
                    return false;
                }
            }
            idInfo = parsed;
            return ok && parsed != null;
        }

        /// <summary>
        /// 把显示屏信息中该箱体的ID写到它的接收卡；写失败返回false
        /// </summary>
        private bool WriteCabinetIDToHW(ScanBoardRegionInfo sb)
        {
            var idInfo = sb.MrvIDObject as Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo ?? new Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo
            {
                UserModeID = sb.MrvID ?? string.Empty,
                IsValid = !string.IsNullOrEmpty(sb.MrvID),
                ScannerGUID = Guid.NewGuid()
            };
            bool ok = false;
            using (var locker = new System.Threading.AutoResetEvent(false))
            {
                var pack = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScannerCabinetID(_selectedPortName, sb.SenderIndex, sb.PortIndex, sb.ConnectIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCabinetID", false, idInfo, null, (s, e) =>
                    {
                        ok = CorrectionGlobal.IsCompleteOK(e.Request);
                        locker.Set();
                    });
                if (_serverProxy == null || !_serverProxy.SendRequestWriteData(pack))
                {
                    return false;
                }
                if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2))
                {
                    return false;
                }
            }
            return ok;
        }

        /// <summary>
        /// 把箱体ID表（与导入的格式相同）导出到Excel文件
        /// </summary>
        private void crystalButton_ExportIDToFile_Click(object sender, EventArgs e)
        {
            ExportCabinetIDs(labMsg);
        }

        /// <summary>
        /// 导出全屏数据库文件：各箱体按其ID从箱体数据库（文件夹时为其中的“ID.db”）读整个箱体的系数，放在箱体在屏中的位置，
        /// 写成一个全屏数据库（普通系数每个箱体都要有，低亮系数在每个箱体都有时写入）
        /// </summary>
        private void crystalButton_ExportAllScreenData_Click(object sender, EventArgs e)
        {
            List<ScanBoardRegionInfo> scanners;
            if (!GetOneScreenScanners(_ledDisplayInfo, out scanners) || scanners.Count == 0)
            {
                ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("NotScreen"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            string path = textBox_DbPathAllScreen.Text.Trim();
            if (path.Length == 0)
            {
                ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("PleaseSelectModuleDBPath"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            Point screenPos = _ledDisplayInfo.GetScreenPosition();
            Size screenSize = _ledDisplayInfo.GetScreenSize();
            var screenCoefs = new Dictionary<string, ushort[]>();
            foreach (CoefType2 coefType in new[] { CoefType2.CommonCorrection, CoefType2.LowLumCorrection })
            {
                ushort[] screen = null;
                foreach (ScanBoardRegionInfo sb in scanners)
                {
                    string file = checkBox_FolderAllScreen.Checked ? Path.Combine(path, sb.MrvID + ".db") : path;
                    ushort[] coefs = ReadCabinetCoefs(file, sb.MrvID, coefType, new Rectangle(0, 0, sb.Width, sb.Height));
                    if (coefs == null && coefType == CoefType2.CommonCorrection)
                    {
                        ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetDBFail") + " " + sb.MrvID, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                    if (coefs == null)
                    {
                        screen = null;
                        break;
                    }
                    int perPixel = coefs.Length / (sb.Width * sb.Height);
                    screen = screen ?? new ushort[screenSize.Width * screenSize.Height * perPixel];
                    for (int row = 0; row < sb.Height; row++)
                    {
                        Array.Copy(coefs, row * sb.Width * perPixel, screen, ((sb.Y - screenPos.Y + row) * screenSize.Width + sb.X - screenPos.X) * perPixel, sb.Width * perPixel);
                    }
                }
                if (screen != null)
                {
                    screenCoefs.Add(coefType == CoefType2.CommonCorrection ? nameof(CoefType.common) : nameof(CoefType.lowlum), screen);
                }
            }
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                string langContent;
                if (!CustomTransform.GetLanguageString("AccessDatabase", Frm_CorrectionConfig.HsLangTable, out langContent))
                {
                    langContent = "校正数据库";
                }
                sfd.Filter = langContent + "|*.db";
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                bool res;
                try
                {
                    CorrectionV4DBOperation.WriteScreenDB(sfd.FileName, Path.GetFileNameWithoutExtension(sfd.FileName), screenSize.Width, screenSize.Height, screenCoefs);
                    res = true;
                }
                catch (Exception err)
                {
                    SystemLogCtrl.Error(err.Message);
                    res = false;
                }
                labMsgAllScreen.Text = Frm_CorrectionConfig.GetLanguageInfo(res ? "ExportSuccess" : "ExportFail");
            }
        }

        private void ExportCabinetIDs(Label msgLabel)
        {
            if (_ledDisplayInfo == null)
            {
                return;
            }
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                string langContent;
                if (!CustomTransform.GetLanguageString("CabinetIDFile", Frm_CorrectionConfig.HsLangTable, out langContent))
                {
                    langContent = "箱体ID文件";
                }
                sfd.Filter = langContent + "|*.xlsx";
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                bool res;
                try
                {
                    WriteCabinetIDFile(sfd.FileName, _ledDisplayInfo);
                    res = true;
                }
                catch (Exception err)
                {
                    SystemLogCtrl.Error(err.Message);
                    res = false;
                }
                msgLabel.Text = Frm_CorrectionConfig.GetLanguageInfo(res ? "ExportSuccess" : "ExportFail");
            }
        }

        /// <summary>
        /// 写箱体ID文件，格式与 LoadExcelScanBoardInfo 读的相同：第0、1行为表头，从第2行起每行一排箱体，
        /// 第0格为行号，每个箱体占5格（ID、起始列、起始行、宽、高）。异构屏每行一个箱体。
        /// </summary>
        internal static void WriteCabinetIDFile(string fileName, ILEDDisplayInfo ledDisplayInfo)
        {
            var grid = new List<List<ScanBoardRegionInfo>>();
            if (ledDisplayInfo is StandardLEDDisplayInfo)
            {
                var standard = (StandardLEDDisplayInfo)ledDisplayInfo;
                for (int i = 0; i < standard.ScanBoardRows; i++)
                {
                    var row = new List<ScanBoardRegionInfo>();
                    for (int j = 0; j < standard.ScanBoardCols; j++)
                    {
                        // The indexer takes the column first and the row second.
                        row.Add(standard[j, i]);
                    }
                    grid.Add(row);
                }
            }
            else
            {
                ScanBoardRegionInfo sb;
                int n = ledDisplayInfo.GetFirstScanBoardInList(out sb);
                while (n != -1)
                {
                    grid.Add(new List<ScanBoardRegionInfo> { sb });
                    n = ledDisplayInfo.GetNextScanBoardInList(n, out sb);
                }
            }
            int cols = grid.Count == 0 ? 0 : grid.Max(r => r.Count);
            string[] heads = { "ID", "StartCol", "StartRow", "Width", "Height" };
            var workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var sheet = workbook.CreateSheet("CabinetID");
            var head0 = sheet.CreateRow(0);
            var head1 = sheet.CreateRow(1);
            head0.CreateCell(0).SetCellValue("Row");
            head1.CreateCell(0).SetCellValue("");
            for (int c = 0; c < cols; c++)
            {
                for (int k = 0; k < heads.Length; k++)
                {
                    head0.CreateCell(5 * c + 1 + k).SetCellValue(k == 0 ? "Col" + (c + 1) : "");
                    head1.CreateCell(5 * c + 1 + k).SetCellValue(heads[k]);
                }
            }
            for (int r = 0; r < grid.Count; r++)
            {
                var row = sheet.CreateRow(r + 2);
                row.CreateCell(0).SetCellValue(r + 1);
                for (int c = 0; c < grid[r].Count; c++)
                {
                    ScanBoardRegionInfo sb = grid[r][c];
                    CabinetCorrectLocationSize size = sb.CabinetCorrectLocationSize;
                    row.CreateCell(5 * c + 1).SetCellValue(sb.MrvID ?? "");
                    row.CreateCell(5 * c + 2).SetCellValue(size == null ? 0 : size.StartCol);
                    row.CreateCell(5 * c + 3).SetCellValue(size == null ? 0 : size.StartRow);
                    // The sizes 导入箱体ID compares: the stored cabinet size for a card with an ID, the card's own for one without.
                    row.CreateCell(5 * c + 4).SetCellValue(size == null || string.IsNullOrWhiteSpace(sb.MrvID) ? sb.Width : size.Width);
                    row.CreateCell(5 * c + 5).SetCellValue(size == null || string.IsNullOrWhiteSpace(sb.MrvID) ? sb.Height : size.Height);
                }
            }
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }

        /// <summary>
        /// 按箱体ID从数据库读系数并上传到所选扫描板（数据库中每张表是一个箱体ID）
        /// </summary>
        private void crystalButton_uploadCoef_Click(object sender, EventArgs e)
        {
            List<ScanBoardSelectedAreaInfo> selectedAreaInfos;
            uC_ScreenAreaAcquirer.GetAllSBSelectedAreaInfo(out selectedAreaInfos);
            if (selectedAreaInfos == null || selectedAreaInfos.Count == 0)
            {
                ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetSelectAreaFail"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            string path = textBox_DbPath.Text.Trim();
            if (path.Length == 0)
            {
                ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("PleaseSelectModuleDBPath"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            SyncCoefUploadModeFromRadio(false);
            GetCorrectionCoefType(comboBox_CoefType);
            bool isLowLum = CorrectionGlobal.CorrectionCoefType == CoefType2.LowLumCorrection;

            BaseCoef coef = isLowLum ? new LowLumCorrectionCoef() : new CommonCorrectionCoef();
            coef.StartX = selectedAreaInfos[0].SelectedSbPosInScreen.X + selectedAreaInfos[0].SelectedRectInSB[0].X;
            coef.StartY = selectedAreaInfos[0].SelectedSbPosInScreen.Y + selectedAreaInfos[0].SelectedRectInSB[0].Y;
            var area = CorrectionGlobal.GetSelectAreaWidthAndHeight(selectedAreaInfos);
            coef.Width = area.Item1;
            coef.Height = area.Item2;
            coef.Coefs = new List<SelectedAreaCoefs>();
            foreach (var sel in selectedAreaInfos)
            {
                string cabinetID = sel.ScanBoardInfo.MrvID;
                string file = checkBox_Folder.Checked ? Path.Combine(path, cabinetID + ".db") : path;
                Rectangle rect = sel.SelectedRectInSB[0];
                ushort[] coefs = ReadCabinetCoefs(file, cabinetID, isLowLum ? CoefType2.LowLumCorrection : CoefType2.CommonCorrection, rect);
                if (coefs == null)
                {
                    ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("GetDBFail") + " " + cabinetID, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                coef.Coefs.Add(new SelectedAreaCoefs(sel.ScanBoardInfo, rect, sel.SelectedSbPosInScreen, coefs));
            }
            coef.LedScreenInfo = new LedScreenInfo { lEDDisplayInfo = _ledDisplayInfo, screen = new OneScreenInfoOfSupperDisplay { CommPortName = _selectedPortName } };
            _correctionCoefDic = new Dictionary<byte, List<BaseCoef>> { { 0, new List<BaseCoef> { coef } } };

            SetCorrectionModeSwitch(true);
            // The coefficients read above go to the cards as they are (StableSingleCoefUploadAdjust), not read again from the database.
            CorrectionGlobal.IsCorrectionCabinetUpload = true;
            CoefUpload(_correctionCoefDic, _coefUpload_CoefUploadPercentChanged, ResumeChanged, CoefUploadResultHandle, null);
            CorrectionGlobal.IsCorrectionCabinetUpload = false;
            SetCorrectionModeSwitch(false);
        }

        /// <summary>
        /// 从校正数据库读一个箱体（表名为箱体ID）中所选区域的系数；文件打不开、没有该ID或区域越界时返回null
        /// </summary>
        private static ushort[] ReadCabinetCoefs(string file, string cabinetID, CoefType2 coefType, Rectangle rectInCabinet)
        {
            if (string.IsNullOrEmpty(cabinetID) || !CorrectionV4DBOperation.OpenDB(file))
            {
                return null;
            }
            try
            {
                ushort[] coefs;
                return CorrectionV4DBOperation.ReadCoefs(cabinetID, coefType, rectInCabinet.X, rectInCabinet.Y, rectInCabinet.Width, rectInCabinet.Height, out coefs) ? coefs : null;
            }
            catch (Exception err)
            {
                SystemLogCtrl.Error(err.Message);
                return null;
            }
            finally
            {
                CorrectionV4DBOperation.CloseDB();
            }
        }

        #endregion

        #region 其他

        /// <summary>
        /// 在模态框中显示一个页面（如箱体ID核对结果）
        /// </summary>
        private DialogResult ShowMessageBox(Form parent, string title, UserControl content)
        {
            using (Form frm = new Form())
            {
                frm.Text = title;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = false;
                frm.ShowInTaskbar = false;
                frm.ClientSize = content.Size;
                content.Dock = DockStyle.Fill;
                frm.Controls.Add(content);
                return parent == null ? frm.ShowDialog() : frm.ShowDialog(parent);
            }
        }

        /// <summary>
        /// 显示屏变化后重置界面：区域选择控件与模组闪测显示都按当前显示屏重建
        /// </summary>
        private void ResetData()
        {
            if (InvokeRequired)
            {
                Invoke(new ResetDataDel(ResetData));
                return;
            }
            if (_ledDisplayInfo == null)
            {
                return;
            }
            uC_ScreenAreaAcquirer.LEDDisplayInfoList = new List<ILEDDisplayInfo> { _ledDisplayInfo };
            uC_ScreenAreaAcquirer.CurrentScreenIndex = 0; // shows the screen (as UC_SelectOperatedArea.LEDDisplayInfo does)
            if (_uc_FlashInfoDisplay != null)
            {
                panel_Rect.Controls.Remove(_uc_FlashInfoDisplay);
                _uc_FlashInfoDisplay.Dispose();
                _uc_FlashInfoDisplay = null;
            }
            InitModuleFlashInfoDisplay();
        }

        /// <summary>
        /// 按上传方式填系数类型：串口上传可选低亮与多图层，快速（DVI）上传只有普通系数
        /// </summary>
        private void SetComBoxInit(ComboBox comboBox, bool isAddLowLum, bool isAddMultiLayer)
        {
            comboBox.Items.Clear();
            comboBox.DisplayMember = "CurCoefMes";
            comboBox.Items.Add(new DatabaseCoefType(CoefType.common));
            if (isAddLowLum)
            {
                comboBox.Items.Add(new DatabaseCoefType(CoefType.lowlum));
            }
            if (isAddMultiLayer)
            {
                comboBox.Items.Add(new DatabaseCoefType(CoefType.MultiLayer));
            }
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 双击模组格子：重新读该屏的模组ID
        /// </summary>
        private void uC_FlashInfoDisplay_GridMouseDoubleClick(object sender, Nova.Control.RectangularGridMouseEventArgs e)
        {
            if (_scanBdInfoAndTopDic != null)
            {
                ReadModuleID(_scanBdInfoAndTopDic);
            }
        }

        #endregion
    }
}
