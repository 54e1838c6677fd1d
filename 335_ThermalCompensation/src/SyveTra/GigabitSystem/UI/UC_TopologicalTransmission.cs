/*
 * Lets the user pick LED screens and, for a single screen, a whole-screen, per-port or per-box
 * scope on an embedded topology picker, then turns that choice into a list of sender/port/receiver
 * positions. SetScreen, or the Load event, rebuilds a checked list of screens named from
 * ScreenText plus a 1-based number and maps each name to its screen info in keyValues. The list,
 * the select-all box and the three radio buttons then switch which panels are enabled or visible
 * and which screen the picker shows. GetPositionInfo reads the checked screens and the picker's
 * selection into _scanBdPosList, which callers read through ScanBdPosList. UpdateLanguage should
 * run before SetScreen or Load, because it fills the tables handed to the picker and the prefix
 * used for screen names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_TopologicalTransmission : UserControl
    {
        /// <summary>
        /// Cached by the LedDisplayInfoList setter so that GetPositionInfo can refuse to build
        /// positions when no screens were assigned.
        /// </summary>
        private bool _isHasScreenInfo;

        private IContainer components;

        private NumberTextBox numberTextBox_PixelInHeight;

        private NumberTextBox numberTextBox_PixelInWidth;

        private Hashtable _hsLangTable;

        private Hashtable _hsProtocalTable;

        private Hashtable _hsLangTable2;

        private List<ILEDDisplayInfo> _ledDisplayInfoList;

        private string SendText;

        private TabControl tabControl_ModeSelect;

        private TabPage tabPage_topology;

        private GroupBox groupBox_screenSelect;

        private UC_ScreenAreaAcquirerForNCP uC_ScreenAreaAcquirer_scanBDSelect;

        private GroupBox grpMainTuoPu;

        private SplitContainer splitContainer1;

        private CheckBox chkAll;

        private GroupBox grbBox;

        private RadioButton rdbBox;

        private RadioButton rdbNet;

        private RadioButton rdbFull;

        private Label lblInfo;

        /// <summary>
        /// Maps each generated list entry text, such as ScreenText followed by "1", to the screen
        /// at that position, so checked list items can be turned back into screen objects.
        /// </summary>
        private readonly Dictionary<string, ILEDDisplayInfo> keyValues = new Dictionary<string, ILEDDisplayInfo>();

        /// <summary>
        /// Rebuilt by each GetPositionInfo call; entries use ScanBdIndex -1 when they stand for a
        /// whole sender port rather than one receiver.
        /// </summary>
        private List<ScanBoardPosition> _scanBdPosList = new List<ScanBoardPosition>();

        /// <summary>
        /// Default column headers, replaced one by one in UpdateLanguage only when the language
        /// table has the matching key.
        /// </summary>
        private readonly string[] _scanBdListHeadNames = new string[3] { "发送卡序号", "网口序号", "接收卡序号" };

        /// <summary>
        /// Prefix for the screen names built in UpDateScreenUI; changing it after the list is built
        /// does not rename existing entries.
        /// </summary>
        private string ScreenText = "显示屏";

        private CheckedListBox listView_screen;

        public ILCTServerBaseProxy ServerProxy { get; set; }

        public List<ILEDDisplayInfo> LedDisplayInfoList
        {
            get
            {
                return _ledDisplayInfoList;
            }
            set
            {
                _ledDisplayInfoList = value;
                // Only a non-null list with at least one screen counts as having screen info.
                _isHasScreenInfo = _ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0;
            }
        }

        public List<ScanBoardPosition> ScanBdPosList
        {
            get
            {
                // Sorts in place by SenderIndex, then PortIndex, then ScanBdIndex, all ascending;
                // for example (1,0,2), (0,1,0), (1,0,-1) become (0,1,0), (1,0,-1), (1,0,2), so
                // port-level entries with -1 come before the receivers of the same port.
                _scanBdPosList.Sort((ScanBoardPosition first, ScanBoardPosition second) => (first.SenderIndex < second.SenderIndex) ? (-1) : ((first.SenderIndex != second.SenderIndex) ? 1 : ((first.PortIndex < second.PortIndex) ? (-1) : ((first.PortIndex != second.PortIndex) ? 1 : ((first.ScanBdIndex >= second.ScanBdIndex) ? ((first.ScanBdIndex > second.ScanBdIndex) ? 1 : 0) : (-1))))));
                // Returns the internal list itself, so a caller sees the same instance that the
                // next GetPositionInfo call clears and refills.
                return _scanBdPosList;
            }
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetSystemMetrics(int SM_CYVSCROLL);

        public UC_TopologicalTransmission()
        {
            // Must run before LoadScreenArea, which adds the picker to grpMainTuoPu, a control
            // created only here.
            InitializeComponent();
            LoadScreenArea();
            try
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, value: true);
                // Sets a static SharpZipLib default, so every zip operation in the process uses
                // UTF-8 names after any instance of this control is built.
                ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
            }
            catch (Exception ex)
            {
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
            }
        }

        /// <summary>
        /// Builds the embedded area picker in code and docks it to fill the topology group; it
        /// starts with no screen list until SetScreen or UpDateScreenUI assigns one.
        /// </summary>
        private void LoadScreenArea()
        {
            uC_ScreenAreaAcquirer_scanBDSelect = new UC_ScreenAreaAcquirerForNCP();
            grpMainTuoPu.Controls.Add(uC_ScreenAreaAcquirer_scanBDSelect);
            uC_ScreenAreaAcquirer_scanBDSelect.BackColor = Color.AliceBlue;
            uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = 0;
            uC_ScreenAreaAcquirer_scanBDSelect.CurSelectType = UC_ScreenAreaAcquirer.AreaSelectType.BaseOnAdjustBox;
            uC_ScreenAreaAcquirer_scanBDSelect.Dock = DockStyle.Fill;
            uC_ScreenAreaAcquirer_scanBDSelect.IsCtrlUse = true;
            uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = null;
            uC_ScreenAreaAcquirer_scanBDSelect.Location = new Point(102, 0);
            uC_ScreenAreaAcquirer_scanBDSelect.Name = "uC_ScreenAreaAcquirer_scanBDSelect";
            uC_ScreenAreaAcquirer_scanBDSelect.SelectedType = null;
            uC_ScreenAreaAcquirer_scanBDSelect.Size = new Size(523, 0);
            uC_ScreenAreaAcquirer_scanBDSelect.TabIndex = 3;
        }

        /// <summary>
        /// Recreates the picker if it was never built, passes it the current screen list and
        /// rebuilds the screen list box.
        /// </summary>
        public void SetScreen()
        {
            if (uC_ScreenAreaAcquirer_scanBDSelect == null)
            {
                LoadScreenArea();
            }
            uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = _ledDisplayInfoList;
            UpDateScreenUI();
        }

        /// <summary>
        /// Clears and refills both the list box and keyValues, so a repeated call cannot hit a
        /// duplicate-key error in keyValues.Add.
        /// </summary>
        private void UpDateScreenUI()
        {
            listView_screen?.Items?.Clear();
            keyValues.Clear();
            uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = _ledDisplayInfoList;
            uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = 0;
            // Turns on multiple selection in the topology view and turns off the module-pixel mode
            // before the first screen is shown.
            uC_ScreenAreaAcquirer_scanBDSelect.EnableTopolopyMultiple(true);
            uC_ScreenAreaAcquirer_scanBDSelect.EnableModPixelMode(false);
            List<int> list = new List<int>();
            if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0)
            {
                for (int i = 0; i < _ledDisplayInfoList.Count; i++)
                {
                    // Names are 1-based: the third screen becomes ScreenText followed by "3", and
                    // that text is also its key in keyValues.
                    string text = ScreenText + (i + 1);
                    keyValues.Add(text, _ledDisplayInfoList[i]);
                    listView_screen.Items.Add(text);
                    _ledDisplayInfoList[i].GetScreenSenderPortAddrInfo(out var telecardInfo);
                    if (telecardInfo == null || telecardInfo.Count <= 0)
                    {
                        continue;
                    }
                    foreach (ScreenSenderPortAddrInfo item in telecardInfo)
                    {
                        if (!list.Contains(item.SenderIndex))
                        {
                            list.Add(item.SenderIndex);
                        }
                    }
                }
            }
            if (listView_screen.Items.Count > 0)
            {
                // Checks and selects the first screen; selecting raises SelectedIndexChanged,
                // whose handler points the picker at that screen and sets panel visibility.
                listView_screen.Focus();
                listView_screen.SetItemChecked(0, value: true);
                listView_screen.SelectedIndex = 0;
            }
        }

        private void UC_ScanBoard_Load(object sender, EventArgs e)
        {
            try
            {
                // _hsLangTable2 and _hsProtocalTable are filled only by UpdateLanguage, so it has
                // to have run before the control loads for the picker to get real tables.
                uC_ScreenAreaAcquirer_scanBDSelect.UpdateLanguage(_hsLangTable2, _hsProtocalTable);
                UpDateScreenUI();
            }
            catch (Exception ex)
            {
                LogHelper.RecordErrorInfo(ex, "ErrLog.txt", "Log");
            }
        }

        public bool GetPositionInfo()
        {
            // When called from another thread, the rebuild runs on the UI thread and this waits
            // for it, returning its result.
            if (InvokeRequired)
            {
                return (bool)Invoke(new Func<bool>(GetPositionInfo));
            }
            // Cleared first, so when another tab is selected the method returns true with an empty
            // list.
            _scanBdPosList.Clear();
            if (tabControl_ModeSelect.SelectedTab == tabPage_topology)
            {
                // This flag is true only while the assigned list is non-null and non-empty.
                if (!_isHasScreenInfo)
                {
                    // Shows a localized warning, or the built-in default text when the key is
                    // missing, and reports failure so the caller can stop.
                    string langString = CustomTransform.GetLanguageStringDefault("NoScreenCofg", _hsLangTable, "当前没有屏体信息，请切换到按物理地址发送页面，按物理地址发送接收卡参数!");
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, langString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }
                // Reads the picker's current selection for the screen it shows; this is used only
                // when exactly one screen is checked.
                uC_ScreenAreaAcquirer_scanBDSelect.GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> selectedTotalInfo);
                // With exactly one checked screen, the radio buttons decide the scope; with zero
                // or several, every sender port of every checked screen is used.
                if (listView_screen.CheckedItems.Count == 1)
                {
                    if (rdbBox.Checked)
                    {
                        // Per-box scope keeps one entry per selected receiver, using its
                        // ConnectIndex, with no duplicate check; entries whose SenderIndex is 255
                        // are left out.
                        for (int i = 0; i < selectedTotalInfo.Count; i++)
                        {
                            ScanBoardPosition scanBdPosTmp = default(ScanBoardPosition);
                            scanBdPosTmp.SenderIndex = selectedTotalInfo[i].ScanBoardInfo.SenderIndex;
                            scanBdPosTmp.PortIndex = selectedTotalInfo[i].ScanBoardInfo.PortIndex;
                            scanBdPosTmp.ScanBdIndex = selectedTotalInfo[i].ScanBoardInfo.ConnectIndex;
                            if (scanBdPosTmp.SenderIndex != 255)
                            {
                                _scanBdPosList.Add(scanBdPosTmp);
                            }
                        }
                    }
                    else
                    {
                        // Whole-screen and per-port scopes collapse the selection to distinct
                        // sender/port pairs, keyed as "sender-port"; for example receivers
                        // (0,1,c2), (0,1,c3), (1,0,c0) give (0,1,-1) and (1,0,-1).
                        List<string> list = new List<string>();
                        for (int j = 0; j < selectedTotalInfo.Count; j++)
                        {
                            string item = selectedTotalInfo[j].ScanBoardInfo.SenderIndex + "-" + selectedTotalInfo[j].ScanBoardInfo.PortIndex;
                            if (!list.Contains(item) && selectedTotalInfo[j].ScanBoardInfo.SenderIndex != 255)
                            {
                                ScanBoardPosition item2 = default(ScanBoardPosition);
                                item2.SenderIndex = selectedTotalInfo[j].ScanBoardInfo.SenderIndex;
                                item2.PortIndex = selectedTotalInfo[j].ScanBoardInfo.PortIndex;
                                item2.ScanBdIndex = -1;
                                _scanBdPosList.Add(item2);
                                list.Add(item);
                            }
                        }
                    }
                }
                else
                {
                    // Shared across all checked screens, so a sender port used by two screens is
                    // added once; with no checked screen the list stays empty and the method still
                    // returns true.
                    List<string> appearScanBdName = new List<string>();
                    foreach (object checkedItem in listView_screen.CheckedItems)
                    {
                        foreach (KeyValuePair<string, ILEDDisplayInfo> keyValue in keyValues)
                        {
                            // Matches a checked item to its screen by the item's display text,
                            // which is the key stored in UpDateScreenUI.
                            if (!(checkedItem.ToString() != keyValue.Key) && keyValue.Value != null)
                            {
                                keyValue.Value.GetScreenSenderPortAddrInfo(out var telecardInfo);
                                if (telecardInfo != null && telecardInfo.Count != 0)
                                {
                                    for (int k = 0; k < telecardInfo.Count; k++)
                                    {
                                        ScreenSenderPortAddrInfo screenSenderPortAddrInfo = telecardInfo[k];
                                        if (screenSenderPortAddrInfo != null)
                                        {
                                            string item3 = screenSenderPortAddrInfo.SenderIndex + "-" + screenSenderPortAddrInfo.PortIndex;
                                            if (!appearScanBdName.Contains(item3) && screenSenderPortAddrInfo.SenderIndex != 255)
                                            {
                                                ScanBoardPosition item4 = default(ScanBoardPosition);
                                                item4.SenderIndex = screenSenderPortAddrInfo.SenderIndex;
                                                item4.PortIndex = screenSenderPortAddrInfo.PortIndex;
                                                item4.ScanBdIndex = -1;
                                                _scanBdPosList.Add(item4);
                                                appearScanBdName.Add(item3);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Loads three language tables, updates headers, the screen prefix and control captions
        /// when a key is found, and always returns true.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "UCScannerSelect_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "ucScannerSelect", out _hsLangTable2);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);
            string str = string.Empty;
            if (CustomTransform.GetLanguageString("SenderIndex", _hsLangTable, out str))
            {
                _scanBdListHeadNames[0] = str;
            }
            if (CustomTransform.GetLanguageString("NetPortIndex", _hsLangTable, out str))
            {
                _scanBdListHeadNames[1] = str;
            }
            if (CustomTransform.GetLanguageString("ScannerIndex", _hsLangTable, out str))
            {
                _scanBdListHeadNames[2] = str;
            }
            if (CustomTransform.GetLanguageString("Screen", _hsLangTable, out str))
            {
                ScreenText = str;
            }
            if (CustomTransform.GetLanguageString("Sender", _hsLangTable2, out str))
            {
                SendText = str;
            }
            // The screen-config resource path is built from the application base directory and
            // ConstValue.LangType, which appears twice: as folder name and inside the file name.
            string strFileName = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\" + ConstValue.LangType + "\\" + "LEDScreenConfig." + ConstValue.LangType + ".resources";
            MultiLanguageUtils.ReadLanguageResource(strFileName, "Form_SetSendToScanBoard", out var hsLangTableDestination);
            if (!CustomTransform.GetLanguageString("groupBox_screenSelect", hsLangTableDestination, out str))
            {
                // The group caption falls back to a built-in default when the key is missing; the
                // other captions keep their current text instead.
                groupBox_screenSelect.Text = "显示屏选择";
            }
            else
            {
                groupBox_screenSelect.Text = str;
            }
            if (CustomTransform.GetLanguageString("chkAllString", hsLangTableDestination, out str))
            {
                chkAll.Text = str;
            }
            if (CustomTransform.GetLanguageString("rdbFullString", hsLangTableDestination, out str))
            {
                rdbFull.Text = str;
            }
            if (CustomTransform.GetLanguageString("rdbNetString", hsLangTableDestination, out str))
            {
                rdbNet.Text = str;
            }
            if (CustomTransform.GetLanguageString("rdbBoxString", hsLangTableDestination, out str))
            {
                rdbBox.Text = str;
            }
            if (CustomTransform.GetLanguageString("grbBox", _hsLangTable2, out str))
            {
                grbBox.Text = str;
            }
            if (CustomTransform.GetLanguageString("lblInfo", _hsLangTable2, out str))
            {
                lblInfo.Text = str;
            }
            MultiLanguageUtils.ReadLanguageResource(strFileName, "Form_LEDScreenConfig_String", out var hashtable);
            // Merges the screen-config strings into _hsLangTable without overwriting: an entry is
            // added only if neither its lowercased key nor its exact key is already there, which
            // also keeps Hashtable.Add from throwing on a duplicate key.
            if (hashtable != null && hashtable.Count > 0 && _hsLangTable != null)
            {
                foreach (DictionaryEntry item in hashtable)
                {
                    if (!_hsLangTable.Contains(item.Key.ToString().ToLower()) && !_hsLangTable.Contains(item.Key))
                    {
                        _hsLangTable.Add(item.Key, item.Value);
                    }
                }
            }
            return true;
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // When checked: a single screen keeps the scope choice, while several screens force
            // the whole-screen scope and disable it, because per-port and per-box selection need
            // one screen.
            if (chkAll.Checked)
            {
                if (listView_screen.Items.Count == 1)
                {
                    grbBox.Enabled = true;
                    if (rdbNet.Checked || rdbBox.Checked)
                    {
                        grpMainTuoPu.Visible = true;
                        lblInfo.Visible = false;
                    }
                    else
                    {
                        grpMainTuoPu.Visible = false;
                        lblInfo.Visible = true;
                    }
                }
                else
                {
                    // Setting rdbFull here can raise its CheckedChanged handler, which does
                    // nothing unless exactly one screen is checked at that moment.
                    rdbFull.Checked = true;
                    grbBox.Enabled = false;
                    grpMainTuoPu.Visible = false;
                    lblInfo.Visible = true;
                }
                // SetItemChecked does not raise SelectedIndexChanged, so this handler has set the
                // panels itself before checking every item.
                for (int i = 0; i < listView_screen.Items.Count; i++)
                {
                    listView_screen.SetItemChecked(i, value: true);
                }
            }
            else if (listView_screen.CheckedItems.Count == listView_screen.Items.Count)
            {
                grbBox.Enabled = false;
                grpMainTuoPu.Visible = false;
                lblInfo.Visible = false;
                for (int j = 0; j < listView_screen.Items.Count; j++)
                {
                    listView_screen.SetItemChecked(j, value: false);
                }
            }
        }

        /// <summary>
        /// Enables the scope group and shows the topology group together, and shows the info label
        /// only when both are off.
        /// </summary>
        private void IsVisible(bool isflag)
        {
            grbBox.Enabled = isflag;
            grpMainTuoPu.Visible = isflag;
            lblInfo.Visible = !isflag;
        }

        /// <summary>
        /// Whole-screen scope hides the topology picker and shows the info label; like the other
        /// two radio handlers, it acts only when exactly one screen is checked, and points the
        /// picker at that screen.
        /// </summary>
        private void rdbFull_CheckedChanged(object sender, EventArgs e)
        {
            if (listView_screen.CheckedItems.Count == 1)
            {
                grbBox.Enabled = true;
                grpMainTuoPu.Visible = false;
                lblInfo.Visible = true;
                uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = listView_screen.CheckedIndices[0];
            }
        }

        /// <summary>
        /// Per-port scope shows the topology picker for the single checked screen.
        /// </summary>
        private void rdbNet_CheckedChanged(object sender, EventArgs e)
        {
            if (listView_screen.CheckedItems.Count == 1)
            {
                grbBox.Enabled = true;
                grpMainTuoPu.Visible = true;
                lblInfo.Visible = false;
                uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = listView_screen.CheckedIndices[0];
            }
        }

        /// <summary>
        /// Per-box scope also clears earlier selections in the picker's layout grid.
        /// </summary>
        private void rdbBox_CheckedChanged(object sender, EventArgs e)
        {
            if (listView_screen.CheckedItems.Count == 1)
            {
                grbBox.Enabled = true;
                grpMainTuoPu.Visible = true;
                lblInfo.Visible = false;
                uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = listView_screen.CheckedIndices[0];
                (uC_ScreenAreaAcquirer_scanBDSelect.Controls["groupBox_screenArea"].Controls["panel_store"].Controls["uC_TopologySelect_topo"].Controls["rectangularGridLayout_scanBdLayout"] as scanBDInfoArea).ClearAllSelectedInfo();
            }
        }

        private void listView_screen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only while an item is selected; the select-all sync below runs in every case.
            if (listView_screen.SelectedItems.Count > 0)
            {
                // If several screens are checked, the last checked index in the loop is the one
                // the picker shows.
                foreach (object checkedIndex in listView_screen.CheckedIndices)
                {
                    uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = (int)checkedIndex;
                }
                if (listView_screen.CheckedItems.Count == 0)
                {
                    grbBox.Enabled = false;
                    grpMainTuoPu.Visible = false;
                    lblInfo.Visible = false;
                }
                else if (listView_screen.CheckedItems.Count == 1)
                {
                    if (rdbFull.Checked)
                    {
                        grbBox.Enabled = true;
                        grpMainTuoPu.Visible = false;
                        lblInfo.Visible = true;
                    }
                    else
                    {
                        grbBox.Enabled = true;
                        grpMainTuoPu.Visible = true;
                        lblInfo.Visible = false;
                    }
                }
                else
                {
                    // More than one checked screen forces the whole-screen scope and hides the
                    // picker, the same as the select-all handler does.
                    rdbFull.Checked = true;
                    IsVisible(isflag: false);
                }
            }
            // Keeps the select-all box in step with the list; changing it raises
            // chkAll_CheckedChanged, which rechecks every item when it turns true and leaves
            // checks alone when it turns false with some items unchecked.
            chkAll.Checked = listView_screen.CheckedItems.Count == listView_screen.Items.Count;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container only on explicit disposal; the base class
            // disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: builds the tab page with the screen list on the left and the
        /// scope radios, info label and topology group on the right, and wires the event handlers
        /// used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.numberTextBox_PixelInHeight = new Nova.Control.NumberTextBox();
            this.numberTextBox_PixelInWidth = new Nova.Control.NumberTextBox();
            this.tabControl_ModeSelect = new System.Windows.Forms.TabControl();
            this.tabPage_topology = new System.Windows.Forms.TabPage();
            this.lblInfo = new System.Windows.Forms.Label();
            this.grbBox = new System.Windows.Forms.GroupBox();
            this.rdbBox = new System.Windows.Forms.RadioButton();
            this.rdbNet = new System.Windows.Forms.RadioButton();
            this.rdbFull = new System.Windows.Forms.RadioButton();
            this.grpMainTuoPu = new System.Windows.Forms.GroupBox();
            this.groupBox_screenSelect = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.listView_screen = new System.Windows.Forms.CheckedListBox();
            this.tabControl_ModeSelect.SuspendLayout();
            this.tabPage_topology.SuspendLayout();
            this.grbBox.SuspendLayout();
            this.groupBox_screenSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numberTextBox_PixelInHeight
            // 
            this.numberTextBox_PixelInHeight.IsTrimZeroBefore = true;
            this.numberTextBox_PixelInHeight.Location = new System.Drawing.Point(368, 37);
            this.numberTextBox_PixelInHeight.Name = "numberTextBox_PixelInHeight";
            this.numberTextBox_PixelInHeight.Size = new System.Drawing.Size(72, 21);
            this.numberTextBox_PixelInHeight.TabIndex = 2;
            this.numberTextBox_PixelInHeight.Text = "128";
            // 
            // numberTextBox_PixelInWidth
            // 
            this.numberTextBox_PixelInWidth.IsTrimZeroBefore = true;
            this.numberTextBox_PixelInWidth.Location = new System.Drawing.Point(106, 37);
            this.numberTextBox_PixelInWidth.Name = "numberTextBox_PixelInWidth";
            this.numberTextBox_PixelInWidth.Size = new System.Drawing.Size(72, 21);
            this.numberTextBox_PixelInWidth.TabIndex = 8;
            this.numberTextBox_PixelInWidth.Text = "128";
            // 
            // tabControl_ModeSelect
            // 
            this.tabControl_ModeSelect.Controls.Add(this.tabPage_topology);
            this.tabControl_ModeSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_ModeSelect.Location = new System.Drawing.Point(0, 0);
            this.tabControl_ModeSelect.Name = "tabControl_ModeSelect";
            this.tabControl_ModeSelect.SelectedIndex = 0;
            this.tabControl_ModeSelect.Size = new System.Drawing.Size(687, 412);
            this.tabControl_ModeSelect.TabIndex = 5;
            // 
            // tabPage_topology
            // 
            this.tabPage_topology.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_topology.Controls.Add(this.lblInfo);
            this.tabPage_topology.Controls.Add(this.grbBox);
            this.tabPage_topology.Controls.Add(this.grpMainTuoPu);
            this.tabPage_topology.Controls.Add(this.groupBox_screenSelect);
            this.tabPage_topology.Location = new System.Drawing.Point(4, 22);
            this.tabPage_topology.Name = "tabPage_topology";
            this.tabPage_topology.Size = new System.Drawing.Size(679, 386);
            this.tabPage_topology.TabIndex = 2;
            this.tabPage_topology.Text = "按拓扑图选择";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblInfo.ForeColor = System.Drawing.Color.YellowGreen;
            this.lblInfo.Location = new System.Drawing.Point(195, 195);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(449, 22);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "操作所选显示屏下的所有箱体!";
            this.lblInfo.Visible = false;
            // 
            // grbBox
            // 
            this.grbBox.Controls.Add(this.rdbBox);
            this.grbBox.Controls.Add(this.rdbNet);
            this.grbBox.Controls.Add(this.rdbFull);
            this.grbBox.Location = new System.Drawing.Point(168, 3);
            this.grbBox.Name = "grbBox";
            this.grbBox.Size = new System.Drawing.Size(511, 49);
            this.grbBox.TabIndex = 5;
            this.grbBox.TabStop = false;
            this.grbBox.Text = "箱体选择";
            // 
            // rdbBox
            // 
            this.rdbBox.AutoSize = true;
            this.rdbBox.Location = new System.Drawing.Point(274, 21);
            this.rdbBox.Name = "rdbBox";
            this.rdbBox.Size = new System.Drawing.Size(83, 16);
            this.rdbBox.TabIndex = 2;
            this.rdbBox.Text = "按箱体选择";
            this.rdbBox.UseVisualStyleBackColor = true;
            this.rdbBox.CheckedChanged += new System.EventHandler(this.rdbBox_CheckedChanged);
            // 
            // rdbNet
            // 
            this.rdbNet.AutoEllipsis = true;
            this.rdbNet.Location = new System.Drawing.Point(128, 21);
            this.rdbNet.Name = "rdbNet";
            this.rdbNet.Size = new System.Drawing.Size(140, 16);
            this.rdbNet.TabIndex = 1;
            this.rdbNet.Text = "按网口选择";
            this.rdbNet.UseVisualStyleBackColor = true;
            this.rdbNet.CheckedChanged += new System.EventHandler(this.rdbNet_CheckedChanged);
            // 
            // rdbFull
            // 
            this.rdbFull.AutoSize = true;
            this.rdbFull.Checked = true;
            this.rdbFull.Location = new System.Drawing.Point(27, 21);
            this.rdbFull.Name = "rdbFull";
            this.rdbFull.Size = new System.Drawing.Size(47, 16);
            this.rdbFull.TabIndex = 0;
            this.rdbFull.TabStop = true;
            this.rdbFull.Text = "全屏";
            this.rdbFull.UseVisualStyleBackColor = true;
            this.rdbFull.CheckedChanged += new System.EventHandler(this.rdbFull_CheckedChanged);
            // 
            // grpMainTuoPu
            // 
            this.grpMainTuoPu.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.grpMainTuoPu.Location = new System.Drawing.Point(168, 53);
            this.grpMainTuoPu.Name = "grpMainTuoPu";
            this.grpMainTuoPu.Size = new System.Drawing.Size(508, 333);
            this.grpMainTuoPu.TabIndex = 3;
            this.grpMainTuoPu.TabStop = false;
            // 
            // groupBox_screenSelect
            // 
            this.groupBox_screenSelect.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left);
            this.groupBox_screenSelect.Controls.Add(this.splitContainer1);
            this.groupBox_screenSelect.Location = new System.Drawing.Point(0, 3);
            this.groupBox_screenSelect.Name = "groupBox_screenSelect";
            this.groupBox_screenSelect.Size = new System.Drawing.Size(165, 380);
            this.groupBox_screenSelect.TabIndex = 2;
            this.groupBox_screenSelect.TabStop = false;
            this.groupBox_screenSelect.Text = "显示屏选择";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 17);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.chkAll);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listView_screen);
            this.splitContainer1.Size = new System.Drawing.Size(159, 360);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 19;
            // 
            // chkAll
            // 
            this.chkAll.AutoEllipsis = true;
            this.chkAll.Location = new System.Drawing.Point(30, 4);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(126, 18);
            this.chkAll.TabIndex = 18;
            this.chkAll.Text = "全选";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // listView_screen
            // 
            this.listView_screen.CheckOnClick = true;
            this.listView_screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_screen.FormattingEnabled = true;
            this.listView_screen.Location = new System.Drawing.Point(0, 0);
            this.listView_screen.Name = "listView_screen";
            this.listView_screen.Size = new System.Drawing.Size(159, 331);
            this.listView_screen.TabIndex = 18;
            this.listView_screen.SelectedIndexChanged += new System.EventHandler(this.listView_screen_SelectedIndexChanged);
            // 
            // UC_TopologicalTransmission
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.tabControl_ModeSelect);
            this.Name = "UC_TopologicalTransmission";
            this.Size = new System.Drawing.Size(687, 412);
            this.Load += new System.EventHandler(this.UC_ScanBoard_Load);
            this.tabControl_ModeSelect.ResumeLayout(false);
            this.tabPage_topology.ResumeLayout(false);
            this.grbBox.ResumeLayout(false);
            this.grbBox.PerformLayout();
            this.groupBox_screenSelect.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
