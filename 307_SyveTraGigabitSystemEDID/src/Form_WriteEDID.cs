/*
 * Reads, checks and rewrites the 256-byte EDID on every controller found on one serial port. On
 * load it shows the version of the upgrade file chosen by card type and, unless in demo mode,
 * reads the EDID at address 0 to show the installed version. An upgrade or custom write loads a
 * file into the shared _edidByte buffer, then runs an asynchronous chain for each address: read
 * the serial bytes, stamp them into the buffer, recompute both block checksums, write, and go on
 * to the next address until _chipCount is reached. Protocol callbacks can arrive off the UI thread
 * and are passed back through Invoke before they touch controls.
 */
#region
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using SyveTra.Message.Client;
using Nova.Drawing;
using Nova.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
#endregion

namespace SyveTra.GigabitSystem.EDID
{
    public partial class Form_WriteEDID : Form
    {
        #region public namespace
        /// <summary>
        /// 当前协议分析类所需的语言信息
        /// </summary>
        public static   System.Collections.Hashtable InfoTable = null;
        /// <summary>
        /// The language file and proxy language name are kept by UpdateLanguage so the EDID editor
        /// dialog opened from the key sequence gets the same language.
        /// </summary>
        public static string LanguageFileName = "";
        public static string ProxyLangName = "";
        /// <summary>
        /// Startup-relative EDID folder handed to GetProgramPath when locating the default upgrade
        /// file.
        /// </summary>
        public static string DefaultEDIDFilePath = Application.StartupPath + "\\EDID_File";
        /// <summary>
        ///  字体调整类
        /// </summary>
        public static Nova.Drawing.FontAdjuster FontAdjuster = null;
        #endregion

        #region 私有字段
        /// <summary>
        /// Prefix of every request Tag. It is joined with SEPARATOR and a command name, such as
        /// "Form_WriteEDID#ReadControllerSnHigh", so completion handlers can tell requests apart
        /// and ParseProtocalInterface can recover the command name.
        /// </summary>
        private static readonly string PROTOCALPREFIX = "Form_WriteEDID";
        private SyveTra.GigabitSystem.Language.ProtocalLanguageParser _protocalLan = null;                 //协议解析对象
        /// <summary>
        /// Parses EDID files into byte arrays and is also the dialog shown when the key sequence in
        /// Form_WriteEDID_KeyPress is completed.
        /// </summary>
        private EDIDGenerator _ucEDIDGenrator = new EDIDGenerator();
        private string _selectPortName = "";
        /// <summary>
        /// Number of controllers on the selected port, taken from EquipTypeCount. The write chain
        /// stops once the next address reaches this value, and it is zero in demo mode or when the
        /// port has no entry.
        /// </summary>
        private int _chipCount = 0;
        private bool _bDemoMode = false;
        private string _windowText = "";
        
        /// <summary>
        /// Timeout passed with every read and write request this form builds.
        /// </summary>
        private const int SENDER_SIMPLYCOMMAND_TIMEOUT = 5000;
        private ILCTServerBaseProxy _lctServerProxy = null;
        /// <summary>
        /// Shared EDID working buffer. CheckNewVersion, Browse, Write and the upgrade handler fill
        /// it from a file; a successful card read replaces it; it is patched for each card while
        /// writing; and the hidden editor edits it.
        /// </summary>
        private byte[] _edidByte = null;
        /// <summary>
        /// Serial bytes last returned by ReadControllerSnHigh; only indices 4 to 7 are copied into
        /// the EDID.
        /// </summary>
        private byte[] _controllerSnHigh = null;
        /// <summary>
        /// Key sequence that, typed in full on the form, opens the EDID editor dialog.
        /// </summary>
        private const string _passwordEDID = "noved";
        /// <summary>
        /// How many characters of _passwordEDID have been matched so far.
        /// </summary>
        private int _currentIndexEDID = 0;
        /// <summary>
        /// Byte 10 of the EDID read from address 0. It stays 0 until a read succeeds, and 0 never
        /// exceeds the new version, so the upgrade check then passes.
        /// </summary>
        private byte _curEDIDVersion = 0x00;
        /// <summary>
        /// Byte 10 of the default upgrade file, compared with _curEDIDVersion before upgrading.
        /// </summary>
        private byte _newEDIDVersion = 0x00;
        private static readonly char SEPARATOR = '#';
        #endregion

        #region class 构造函数
        public Form_WriteEDID()
        {
            InitializeComponent();
            // Captured after InitializeComponent so the designer title is the base to which
            // IsDemoMode and UpdateFormLanguage append the no-hardware suffix.
            _windowText = this.Text;
            // FontAdjuster is static, so each new form replaces the instance that UpdateFont acts
            // on.
            FontAdjuster = new Nova.Drawing.FontAdjuster();
            FontAdjuster.Attach(this);
        }
        #endregion

        #region public method
        /// <summary>
        /// 界面语言更新接口
        /// </summary>
        public   bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Both names are kept statically and handed to the EDID editor dialog when it is
            // opened.
            ProxyLangName = proxyLangName;
            LanguageFileName = langFileName;
            // Applies translated text to this form's controls, then loads the string table used by
            // GetLanguageInfo into InfoTable.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_WriteEDID_String", out InfoTable);

            if (_protocalLan != null)
            {
                _protocalLan = null;
            }

            // Rebuilt so protocol names and result texts in status messages follow the new proxy
            // language.
            _protocalLan = new SyveTra.GigabitSystem.Language.ProtocalLanguageParser(ProxyLangName);

            //特殊处理
            UpdateFormLanguage();

            // Returns true unconditionally.
            return true;
        }

        /// <summary>
        /// 字体更新接口
        /// </summary>
        public   bool UpdateFont(Font font)
        {
            // Delegates to the shared adjuster attached in the constructor and always returns
            // true.
            FontAdjuster.UpdateFont(font);
            return true;
        }

        /// <summary>
        /// Selected serial port name. Setting it also refreshes _chipCount from the proxy's
        /// equipment table, falling back to 0 when there is no proxy or the port has no entry.
        /// </summary>
        public string SelectPortName
        {
            get { return this._selectPortName; }
            set 
            {
                this._selectPortName = value;
                if (_lctServerProxy != null)
                {
                    // Holds the proxy's EquimentObject lock while reading EquipmentTable, so the
                    // key check and the count are both taken under that lock.
                    lock (this._lctServerProxy.EquimentObject)
                    {
                        //获得所在串口上有多少控制器
                        if (this._lctServerProxy.EquipmentTable.ContainsKey(this._selectPortName))
                        {
                            this._chipCount = this._lctServerProxy.EquipmentTable[this._selectPortName].EquipTypeCount;
                        }
                        else
                        {
                            this._chipCount = 0;
                        }
                    }
                }
                else
                {
                    this._chipCount = 0;
                }
            }
        }

        /// <summary>
        /// Proxy through which every request is sent. It must be set before the form loads outside
        /// demo mode, because ReadEDID uses it without a null check.
        /// </summary>
        public ILCTServerBaseProxy LCTServerProxy
        {
            get { return this._lctServerProxy; }
            set
            {
                this._lctServerProxy      = value;
            }
        }

        /// <summary>
        /// Adds each port key of the equipment table to the combo box and selects the first one.
        /// That raises SelectedIndexChanged, which sets SelectPortName and so _chipCount.
        /// </summary>
        public void UpdateSerialPortComBox()
        {
            if (_lctServerProxy != null)
            {
                //更新串口的下拉列表
                string[] str = new string[_lctServerProxy.EquipmentTable.Keys.Count];
                _lctServerProxy.EquipmentTable.Keys.CopyTo(str, 0);

                for (int i = 0; i < str.Length; i++)
                {
                    comboBox_SerilPort.Items.Add(str[i]);
                }
                if (str.Length>0)
                {
                    comboBox_SerilPort.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Demo mode marks the form as having no hardware: the buttons show an error instead of
        /// sending, and Load skips the first read.
        /// </summary>
        public bool IsDemoMode
        {
            set
            {
                // Only acts on a real change. Turning demo mode off restores the title but leaves
                // _chipCount as it is until SelectPortName is set again.
                if (this._bDemoMode != value)
                {
                    this._bDemoMode = value;
                    if (this._bDemoMode == true)
                    {
                        this._chipCount = 0;

                        this.Text = this._windowText + "(No Hardware)";
                    }
                    else
                    {
                        this.Text = this._windowText;
                    }
                }
            }

            get
            {
                return this._bDemoMode;
            }
        }
        #endregion

        #region private method
        /// <summary>
        /// Returns true when addr is at or past the controller count, meaning no controller is
        /// left. With _chipCount 3, addresses 1 and 2 give false and 3 gives true.
        /// </summary>
        private bool WriteEDIDEnd(byte addr)
        {
            if (addr < _chipCount)
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Queues a write of the whole byteEDID buffer to one controller address; the reply comes
        /// back through WriteBeginRequest and WriteCompleteRequest.
        /// </summary>
        private void WriteEDID(byte addr, byte[] byteEDID)
        {
            PackageRequestWriteData request = TGProtocolParser.SetSender_EDIDSpace( 
            this._selectPortName,                                                              
            addr,
            0,
            0,
            SENDER_SIMPLYCOMMAND_TIMEOUT,                                     
            PROTOCALPREFIX + SEPARATOR + "SetSender_EDIDSpace",
            false,
            byteEDID,
            new BeginPackageRequestEventHandler(WriteBeginRequest),
            new CompletePackageRequestEventHandler(WriteCompleteRequest)
            );

            _lctServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Shows the begin status and the busy progress bar when the write starts, calling itself
        /// again on the UI thread when reached from another thread.
        /// </summary>
        private void WriteBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {

                string addressPrefix = this.GetLanguageInfo("CurrentAddress", "当前控制器地址");
                string str = addressPrefix + e.Request.DesAddr.ToString() + " " + this.GetLanguageInfo("Begin", "开始") +
                                _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                StateShow(str, Color.Black);
                VisibleProgressBar(true);
            }
            else
            {
                BeginPackageRequestEventHandler d = new BeginPackageRequestEventHandler(WriteBeginRequest);
                this.Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Handles a finished write. On any failure it shows the error and stops the chain. On
        /// success it either starts the next address through ReadControllerSnHigh or, after the
        /// last one, shows the written version and a completion box.
        /// </summary>
        private void WriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                VisibleProgressBar(false);

                String addressPrefix = this.GetLanguageInfo("CurrentAddress", "当前控制器地址");
                String str = addressPrefix + e.Request.DesAddr.ToString() + " " +
                             _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);

                // A bad package result, a communication error or a nonzero acknowledgement code
                // each counts as failure; returning here leaves later addresses unwritten.
                if ((e.Request.PackResult != PackageResults.ok) ||
                    (e.Request.CommResult != Nova.IO.Port.CommResults.OK) ||
                    (e.Request.AckCode != 0))
                {
                    StateShow(str, Color.Red);
                    CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    return;
                }

                // Only replies tagged as this form's EDID write carry the chain forward.
                if (e.Request.Tag == (PROTOCALPREFIX + SEPARATOR + "SetSender_EDIDSpace"))//设置EDID
                {
                    StateShow(str, Color.Green);
                    // With two controllers: after address 0 the next address, 1, is below 2, so
                    // its serial is read; after address 1 the next address, 2, is not, so the
                    // chain ends. With _chipCount 0 the chain ends after address 0.
                    if (WriteEDIDEnd((byte)(e.Request.DesAddr + 1)) == false)
                    {
                        ReadControllerSnHigh((byte)(e.Request.DesAddr + 1));
                    }
                    else
                    {
                        // The version text is "V " followed by the low hex digit of byte 11 and
                        // the high and low nibbles of byte 10. Byte 11 = 0x03 and byte 10 = 0x10
                        // give "V 3.1.0".
                        label_Version.Text = "V " + ByteToString(_edidByte[11]) + '.' + ByteToString((byte)(_edidByte[10] >> 4)) + '.' +
                                             ByteToString((byte)(_edidByte[10] & 15));
                        str = this.GetLanguageInfo("WriteEnd", "烧写EDID完成!");
                        CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                    }
                }
            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(WriteCompleteRequest);
                this.Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Queues a read of the EDID from one controller; this form only reads address 0.
        /// </summary>
        private void ReadEDID(byte addr)
        {
            PackageRequestReadData request = TGProtocolParser.ReadSender_EDIDSpace( 
            this._selectPortName,
            addr,
            SENDER_SIMPLYCOMMAND_TIMEOUT,                             
            PROTOCALPREFIX + SEPARATOR + "ReadSender_EDIDSpace",
            new BeginPackageRequestEventHandler(ReadBeginRequest),
            new CompletePackageRequestEventHandler(ReadCompleteRequest)
            );

            _lctServerProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Same begin status and progress handling as WriteBeginRequest, for the EDID read.
        /// </summary>
        private void ReadBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                String addressPrefix = this.GetLanguageInfo("CurrentAddress", "当前控制器地址");
                String str = addressPrefix + e.Request.DesAddr.ToString() + " " + this.GetLanguageInfo("Begin", "开始") +
                             _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                StateShow(str, Color.Black);
                VisibleProgressBar(true);
            }
            else
            {
                BeginPackageRequestEventHandler d = new BeginPackageRequestEventHandler(ReadBeginRequest);
                this.Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Handles the EDID read. After the shared failure check it parses the reply and checks
        /// both block checksums; only if all of this passes does it adopt the card's EDID as
        /// _edidByte and show its version.
        /// </summary>
        private void ReadCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                VisibleProgressBar(false);

                String addressPrefix = this.GetLanguageInfo("CurrentAddress", "当前控制器地址");
                String str = addressPrefix + e.Request.DesAddr.ToString() + " " +
                             _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);

                if ((e.Request.PackResult != PackageResults.ok) ||
                    (e.Request.CommResult != Nova.IO.Port.CommResults.OK) ||
                    (e.Request.AckCode != 0))
                {
                    StateShow(str, Color.Red);
                    CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    return;
                } 

                if (e.Request.Tag == (PROTOCALPREFIX + SEPARATOR + "ReadSender_EDIDSpace"))
                {
                    //解析数据包
                    byte[] edidByte;
                    // Parsing can fail even when the transport succeeded; that case gets its own
                    // message.
                    if (TGProtocolParser.ParseSender_EDIDSpace((PackageRequestReadData)e.Request, out edidByte))//读EDID
                    {
                        //校验获取的EDID刚发数据是否正确
                        if (DetectionLoadEDIDResult(edidByte))
                        {
                            // Replaces whatever a file had loaded into the shared buffer, which is
                            // why the upgrade and custom writes reload their file before writing.
                            _edidByte = edidByte;
                            label_Version.Text = "V " + ByteToString(_edidByte[11]) + '.' + ByteToString((byte)(edidByte[10] >> 4)) + '.' +
                                                     ByteToString((byte)(edidByte[10] & 15));
                            // Kept for the downgrade check in crystalButton_Update_Click.
                            _curEDIDVersion = edidByte[10];
                            CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                            StateShow(str, Color.Green);
                        }
                        else
                        {
                            str = this.GetLanguageInfo("DetectionFailure", "EDID数据校验失败!");
                            CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            StateShow(str, Color.Red);
                        }
                    }
                    else//读EDID失败
                    {
                        str = this.GetLanguageInfo("ParseFailure", "解析EDID信息失败!");
                        CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        StateShow(str, Color.Red);
                    }
                }
            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(ReadCompleteRequest);
                this.Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Starts the write step for one controller by reading the serial bytes of the controller
        /// at addr; the reply continues in ReadSnCompleteRequest.
        /// </summary>
        private void ReadControllerSnHigh(byte addr)
        {
            PackageRequestReadData request = TGProtocolParser.ReadControllerSnHigh(
            this._selectPortName,
            addr,
            SENDER_SIMPLYCOMMAND_TIMEOUT,
            PROTOCALPREFIX + SEPARATOR + "ReadControllerSnHigh",
            new BeginPackageRequestEventHandler(ReadSnBeginRequest),
            new CompletePackageRequestEventHandler(ReadSnCompleteRequest)
            );
            _lctServerProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Begin status for the serial read, passed to the UI thread like the other begin handlers.
        /// </summary>
        private void ReadSnBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                String addressPrefix = this.GetLanguageInfo("CurrentAddress", "当前控制器地址");
                String str = addressPrefix + e.Request.DesAddr.ToString() + " " + this.GetLanguageInfo("Begin", "开始") +
                             _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                StateShow(str, Color.Black);
                VisibleProgressBar(true);
            }
            else
            {
                BeginPackageRequestEventHandler d = new BeginPackageRequestEventHandler(ReadSnBeginRequest);
                this.Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Patches the serial into the EDID and writes it to the same address, and
        /// WriteCompleteRequest then moves on to the next address.
        /// </summary>
        private void ReadSnCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                VisibleProgressBar(false);

                String addressPrefix = this.GetLanguageInfo("CurrentAddress", "当前控制器地址");
                String str = addressPrefix + e.Request.DesAddr.ToString() + " " +
                             _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                if ((e.Request.PackResult != PackageResults.ok) ||
                    (e.Request.CommResult != Nova.IO.Port.CommResults.OK) ||
                    (e.Request.AckCode != 0))
                {
                    StateShow(str, Color.Red);
                    CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                     

                if (e.Request.Tag == (PROTOCALPREFIX + SEPARATOR  + "ReadControllerSnHigh"))//获取Sn高8位
                {
                    int length;
                    if (TGProtocolParser.ParseControllerSnHigh((PackageRequestReadData)e.Request, out _controllerSnHigh, out length))
                    {
                        // At least 8 bytes are needed because indices 4 to 7 are copied.
                        if (length < 8)
                        {
                            str = this.GetLanguageInfo("ParseSnFailure", "解析发送卡Sn信息失败!");
                            CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            StateShow(str, Color.Red);
                        }
                        else
                        {
                            // The last four serial bytes go into EDID bytes 12 to 15 for this card
                            // only; the next card overwrites them again.
                            _edidByte[12] = _controllerSnHigh[4];
                            _edidByte[13] = _controllerSnHigh[5];
                            _edidByte[14] = _controllerSnHigh[6];
                            _edidByte[15] = _controllerSnHigh[7];
                            // Block 0 has changed, so its checksum byte must be recomputed before
                            // writing, or DetectionLoadEDIDResult would reject a later read of
                            // this card.
                            CalculateSum();

                            WriteEDID(e.Request.DesAddr, _edidByte);
                        }
                    }
                    else
                    {
                        str = this.GetLanguageInfo("ParseSnFailure", "解析发送卡Sn信息失败!");
                        CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                       StateShow(str, Color.Red);
                    }
                }
            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(ReadSnCompleteRequest);
                this.Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Retitles the form from InfoTable, keeping the no-hardware suffix in demo mode; when the
        /// table has no entry the current title stays.
        /// </summary>
        private void UpdateFormLanguage()
        {
            if (InfoTable != null && InfoTable.Contains("Form_WriteEDID".ToLower()))
            {
                _windowText = (string)InfoTable["Form_WriteEDID".ToLower()];
                if (_bDemoMode == true)
                {
                    this.Text = this._windowText + "(No Hardware)";
                }
                else
                {
                    this.Text = this._windowText;
                }
            }
        }

        /// <summary>
        /// Returns the command name after the separator: "Form_WriteEDID#ReadSender_EDIDSpace"
        /// yields "ReadSender_EDIDSpace", and a tag without '#' is returned whole.
        /// </summary>
        private string ParseProtocalInterface(string mark)
        {
            string[] tags = mark.Split(SEPARATOR);
            if (tags.Length < 2)
            {
                return mark;
            }
            return tags[1];
        }

        /// <summary>
        /// Looks up a translated string by its lowercased key, falling back to the built-in text
        /// when no table is loaded or the key is missing.
        /// </summary>
        private string GetLanguageInfo(string mark, string strInfo)
        {
            if (InfoTable != null && InfoTable.Contains(mark.ToLower()))
            {
                return (String)InfoTable[mark.ToLower()];
            }
            return strInfo;
        }

        /// <summary>
        /// Checks a read EDID: it needs at least 256 bytes, and each 128-byte block must sum to
        /// zero modulo 256, the same rule CalculateSum keeps when writing.
        /// </summary>
        private bool DetectionLoadEDIDResult(byte[] readEDID)
        {
            if (readEDID.Length < 256)
            {
                return false;
            }
            byte sum = 0x00;
            for (int i = 0; i < 128; i++)
            {
                // Byte addition wraps around, so the sum is taken modulo 256.
                sum += readEDID[i];
            }
            if (sum != 0x00)
            {
                return false;
            }
            sum = 0x00;
            for (int i = 128; i < 256; i++)
            {
                sum += readEDID[i];
            }
            if (sum != 0x00)
            {
                return false;
            }
            return true;
        }

        private delegate void StateShowDelegate(string info, Color updataColor);
        /// <summary>
        /// Writes a status line in the given color, skipping disposed forms and calling itself
        /// again on the UI thread when needed.
        /// </summary>
        private void StateShow(string info, Color updataColor)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                try
                {
                    this.StatusInfo.ForeColor = updataColor;
                    this.StatusInfo.Text      = "  " + info;
                }
                catch (Exception err)
                {
                    System.Diagnostics.Trace.WriteLine("StateShow异常：" + err.Message);
                }
            }
            else
            {
                StateShowDelegate d = new StateShowDelegate(StateShow);
                this.Invoke(d, new object[] { info, updataColor });
            }
        }
        private delegate void EnableButtonDelegate(bool visible);
        /// <summary>
        /// Shows or hides the progress bar, starts or stops its timer, and disables both action
        /// group boxes while a request is busy, so no second operation can be started from them.
        /// </summary>
        private void VisibleProgressBar(bool visible)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                try
                {
                    this.toolStripProgressBar.Visible = visible;
                    this.timer_UpdateProcess.Enabled = visible;
                    EnableButton(!visible);
                }
                catch (Exception err)
                {
                    System.Diagnostics.Trace.WriteLine("VisibleProgressBar异常：" + err.Message);
                }
            }
            else
            {
                EnableButtonDelegate d = new EnableButtonDelegate(VisibleProgressBar);
                this.Invoke(d, new object[] { visible });
            }
        }

        private void EnableButton(bool enable)
        {
            this.groupBox_VersionInfo.Enabled = enable;
            this.groupBox_UpDate.Enabled      = enable;
        }

        /// <summary>
        /// Picks the default EDID file name from the card type reported for the selected port.
        /// Unknown types, a port with no entry or no proxy give an empty string, which File.Exists
        /// treats as absent.
        /// </summary>
        private string GetProgramPath(string dir)
        {
            //固定IC的EDID文件名
            if ((_lctServerProxy!=null)&&this._lctServerProxy.EquipmentTable.ContainsKey(this._selectPortName))
            {
                SyveTra.GigabitSystem.Common.NSCardType cardtype = SyveTra.GigabitSystem.Common.CustomTransform.ModelIdToNSCarType(this._lctServerProxy.EquipmentTable[this._selectPortName].ModuleID);
                switch (cardtype)
                {
                    case SyveTra.GigabitSystem.Common.NSCardType.NSH108d:    
                    case SyveTra.GigabitSystem.Common.NSCardType.NS2TT:     
                        return SyveTra.GigabitSystem.Common.ConstValue.COMMON_EDID_FILENAME;
                    case SyveTra.GigabitSystem.Common.NSCardType.NSCJ0:
                    case SyveTra.GigabitSystem.Common.NSCardType.QSPJ:
                    case SyveTra.GigabitSystem.Common.NSCardType.NSCL:
                    case SyveTra.GigabitSystem.Common.NSCardType.NSCR:
                    case SyveTra.GigabitSystem.Common.NSCardType.NSH110d:
                        return SyveTra.GigabitSystem.Common.ConstValue.HDMI_EDID_FILENAME;
                    default: break;
                }
            }
            return "";
        }

        /// <summary>
        /// Sets the checksum byte of each 128-byte block so the block sums to 0 modulo 256. If
        /// bytes 0 to 126 add up to 0x37, byte 127 becomes 0x100 - 0x37 = 0xC9; a sum of 0 gives
        /// 0x100, which the byte cast turns into 0.
        /// </summary>
        private void CalculateSum()
        {
            byte sum = 0x00;
            for (int i = 0; i < 127; i++)
            {
                sum += _edidByte[i];
            }
            sum = (byte)(0x100 - sum);
            _edidByte[127] = sum;

            sum = 0x00;
            // Same rule for block 1: bytes 128 to 254 are summed and the checksum goes into byte
            // 255.
            for (int i = 128; i < 255; i++)
            {
                sum += _edidByte[i];
            }
            sum = (byte)(0x100 - sum);
            _edidByte[255] = sum;
        }

        /// <summary>
        /// Formats a byte as two hex digits and splits the text with an empty pattern. That gives
        /// an empty string, each digit, then another empty string, and the second digit is
        /// returned. For 0x1F, "1F" splits into "", "1", "F", "", so the result is "F"; for the
        /// nibble 0x0A it is "A".
        /// </summary>
        private String ByteToString(byte value)
        {
            Regex regex = new Regex(@"");
            string strResult = value.ToString("X2");
            string[] each = regex.Split(strResult);
            if (each.Length < 4)
            {
                return strResult;
            }
            return each[2];
        }

        /// <summary>
        /// Creates the protocol text parser if UpdateLanguage has not already done so, because
        /// every request handler uses it. It then shows the upgrade file version and reads the
        /// installed EDID from address 0.
        /// </summary>
        private void Form_WriteEDID_Load(object sender, EventArgs e)
        {
            if (_protocalLan == null)
            {
                 _protocalLan = new SyveTra.GigabitSystem.Language.ProtocalLanguageParser(ProxyLangName);
            }

            CheckNewVersion();
            //读取当前出厂的EDID
            if (!_bDemoMode)
            {
                ReadEDID(0);
            }
        }

        /// <summary>
        /// Loads the default upgrade file into _edidByte to show its version and set
        /// _newEDIDVersion. A missing or unreadable file shows the unknown text and leaves
        /// _newEDIDVersion unchanged.
        /// </summary>
        private void CheckNewVersion()
        {
            string defaultEDIDFieldPath = GetProgramPath(DefaultEDIDFilePath);
            //读取升级版本
            if (!File.Exists(defaultEDIDFieldPath))
            {
                this.label_UpdateVersion.Text = this.GetLanguageInfo("Unknown", "未知");
            }
            else
            {
                if (!_ucEDIDGenrator.InputFromFile(defaultEDIDFieldPath, out _edidByte))
                {
                    this.label_UpdateVersion.Text = this.GetLanguageInfo("Unknown", "未知");
                }
                else
                {
                    label_UpdateVersion.Text = "V " + ByteToString(_edidByte[11]) + '.' + ByteToString((byte)(this._edidByte[10] >> 4)) + '.' +
                                               ByteToString((byte)(_edidByte[10] & 15));
                    _newEDIDVersion = _edidByte[10];
                }
            }
        }

        /// <summary>
        /// Refresh button: reads the upgrade file version and the card's EDID again, or reports
        /// missing hardware in demo mode.
        /// </summary>
        private void crystalButton_UpdateVersion_Click(object sender, EventArgs e)
        {
            string str = "";
            if (this._bDemoMode)
            {
                str = this.GetLanguageInfo("HWDisconnected", "硬件设备未连接成功，请重新连接设备！");
                CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                CheckNewVersion();
                //读取当前出厂的EDID
                ReadEDID(0);
            }
        }

        /// <summary>
        /// Picks a custom EDID file, shows its path and loads it into _edidByte. If parsing fails
        /// the path stays shown, and the Write handler parses the file again anyway.
        /// </summary>
        private void crystalButton_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = "EDID Files(*.edid)|*.edid|All Files(*.*)|*.*";
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                this.textBox_EDIDPath.Text = openFileDlg.FileName;
                if (!_ucEDIDGenrator.InputFromFile(openFileDlg.FileName, out _edidByte))
                {
                    string str = this.GetLanguageInfo("ParseOpenEDIDFailure", "解析打开的EDID文件失败,请重新打开!");
                    CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }

        /// <summary>
        /// Animates the busy bar: each tick adds 25 until the value reaches 100, and the next tick
        /// drops it to 0, giving 0, 25, 50, 75, 100, 0 and so on.
        /// </summary>
        private void timer_UpdateProcess_Tick(object sender, EventArgs e)
        {
            if (toolStripProgressBar.Value < 100)
            {
                toolStripProgressBar.Value += 25;
            }
            else
            {
                toolStripProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Upgrade button: reloads the default file, replacing any EDID read from the card, blocks
        /// a downgrade, asks for confirmation and starts the write chain at address 0.
        /// </summary>
        private void crystalButton_Update_Click(object sender, EventArgs e)
        {
            string str = "";
            if (this._bDemoMode)
            {
                str = this.GetLanguageInfo("HWDisconnected", "硬件设备未连接成功，请重新连接设备！");
                CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                // Reset first, so a failed load below leaves the label showing unknown.
                this.label_UpdateVersion.Text = this.GetLanguageInfo("Unknown", "未知");
                string defaultEDIDFieldPath = GetProgramPath(DefaultEDIDFilePath);
                //读取升级版本
                if (!File.Exists(defaultEDIDFieldPath))
                {
                    str = this.GetLanguageInfo("DefaultEDIDNoExists", "未检测到新版EDID，请选择自定义模式升级!");
                    CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    return;
                }
                if (!_ucEDIDGenrator.InputFromFile(defaultEDIDFieldPath, out _edidByte))
                {
                    str = this.GetLanguageInfo("ParseDefaultEDIDFailure", "解析升级的EDID文件失败,请选择自定义模式升级!");
                    CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                else
                {
                    label_UpdateVersion.Text = "V " + ByteToString(_edidByte[11]) + '.' + ByteToString((byte)(this._edidByte[10] >> 4)) + '.' +
                                               ByteToString((byte)(_edidByte[10] & 15));
                     _newEDIDVersion = _edidByte[10];
                }

                // Downgrade check: the current byte 10 is compared with the file's byte 10 unless
                // it is 0x99, 0xDB or 0xFF, which are always let through. A current 0x20 against a
                // new 0x10 stops here; a current 0xFF, as stamped by custom writes, goes on.
                if ((_curEDIDVersion != 0x99) && (_curEDIDVersion != 0xDB) && (_curEDIDVersion != 0xFF) && (_curEDIDVersion > _newEDIDVersion))
                {
                    str = this.GetLanguageInfo("OldVersion", "当前要升级的EDID版本小于当前发送卡上的EDID版本，不允许升级!");
                    // Whatever the user answers, the method returns without writing.
                    DialogResult result = CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                    return;
                }
                else
                {
                    str = this.GetLanguageInfo("AffirmWrite", "即将升级当前串口所有发送卡的EDID。确认继续?");
                    DialogResult result = CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
                    if (result != DialogResult.OK)
                    {
                        return;
                    }

                    // Starts at address 0 whatever _chipCount is; later addresses follow from
                    // WriteCompleteRequest.
                    ReadControllerSnHigh(0);
                 }
            }
        }

        /// <summary>
        /// Custom write button: checks and loads the chosen file, stamps fixed version bytes, asks
        /// for confirmation and starts the same chain as the upgrade.
        /// </summary>
        private void crystalButton_Write_Click(object sender, EventArgs e)
        {
            string str = "";
            if (this._bDemoMode)
            {
                str = this.GetLanguageInfo("HWDisconnected", "硬件设备未连接成功，请重新连接设备！");
                CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                // With the custom box checked, an empty path is rejected first; otherwise the path
                // must exist and parse.
                if (this.checkBox_DefaultPath.Checked && this.textBox_EDIDPath.Text == "")
                {
                    str = this.GetLanguageInfo("SelectEDIDFile", "请选择要更新的EDID文件!");
                     CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    return;
                }
                else if (!System.IO.File.Exists(this.textBox_EDIDPath.Text))
                {
                    str = this.GetLanguageInfo("EDIDNoExists", "选择的EDID文件不存在，请进行重新选择!");
                    CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    // Keeps custom mode on so Browse stays enabled for choosing another file.
                    this.checkBox_DefaultPath.Checked = true;
                    return;
                }
                else if (!_ucEDIDGenrator.InputFromFile(textBox_EDIDPath.Text, out _edidByte))
                {
                    str = this.GetLanguageInfo("ParseOpenEDIDFailure", "解析打开的EDID文件失败,请重新打开!");
                    CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    // A parse failure switches custom mode off, which disables Browse and Write
                    // and enables the upgrade button again.
                    this.checkBox_DefaultPath.Checked = false;
                    return;
                }

                ////把升级版本号写进去修改下EDID
                _edidByte[10] = 0xFF;
                // Byte 10 becomes 0xFF and byte 11 becomes 0x03 before writing. The checksums are
                // recomputed later for each card in ReadSnCompleteRequest, and 0xFF is one of the
                // values the upgrade's downgrade check lets through.
                _edidByte[11] = 0x03;
               
                str = this.GetLanguageInfo("AffirmWrite", "即将升级当前串口所有发送卡的EDID。确认继续?");
                DialogResult result = CustomMessageBox.ShowCustomMessageBox(this, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
                if (result != DialogResult.OK)
                {
                    return;
                }

                ReadControllerSnHigh(0);
            }
        }

        /// <summary>
        /// The box switches between modes: checked enables Browse and Write and disables the
        /// upgrade button, unchecked does the reverse. The designer starts with Browse and Write
        /// disabled.
        /// </summary>
        private void checkBox_DefaultPath_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox_DefaultPath.Checked)
            {
                this.crystalButton_Browse.Enabled = false;
                this.crystalButton_Write.Enabled = false;
                crystalButton_Update.Enabled = true;
            }
            else
            {
                this.crystalButton_Browse.Enabled = true;
                this.crystalButton_Write.Enabled = true;
                crystalButton_Update.Enabled = false;
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so keys typed anywhere on the form are matched here
        /// against _passwordEDID one character at a time; a wrong key resets the match to the
        /// start.
        /// </summary>
        private void Form_WriteEDID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == _passwordEDID[_currentIndexEDID])
            {
                _currentIndexEDID++;
            }
            else
            {
                _currentIndexEDID = 0;
            }

            // Once the full sequence is typed, the matcher is reset and the current _edidByte is
            // loaded into the editor dialog with its read/write display turned off. The dialog is
            // shown modally.
            if (_currentIndexEDID == _passwordEDID.Length)
            {
                _currentIndexEDID = 0;
                if (_ucEDIDGenrator == null)
                {
                    _ucEDIDGenrator = new EDIDGenerator();
                }
                _ucEDIDGenrator.InputFromBye(_edidByte);
                _ucEDIDGenrator.IsDisplayReadWrite = false;
                
                _ucEDIDGenrator.UpdateLanguage(LanguageFileName, ProxyLangName);
                _ucEDIDGenrator.ShowDialog(this);

                // Runs after the modal dialog closes, so later writes use the edited bytes.
                _ucEDIDGenrator.OutputToByte(out _edidByte);
            }
        }

        private void comboBox_SelectSerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change updates SelectPortName and therefore _chipCount.
            this.SelectPortName = this.comboBox_SerilPort.Text;
        }
#endregion
    }
}
