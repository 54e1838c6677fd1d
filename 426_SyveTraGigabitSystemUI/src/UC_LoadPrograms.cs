/*
 * A WinForms control that loads firmware onto LED sender cards (MCU and FPGA) and scan boards
 * through an ILCTServerBaseProxy. Each step builds a TGProtocolParser request for the selected
 * port and a controller address and hands it to the proxy with begin and complete handlers. The
 * Start* methods take a controller index: below _chipCount they send that controller's command,
 * and at or above it they end the sequence and restore the UI. The shared state is set in order:
 * LCTServerProxy fills the port list, PortName then fixes _portName and _chipCount, and
 * _bFormColse stops further steps once IsExist lets the view close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.DoubleBufferControl;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Language;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
	public partial class UC_LoadPrograms : UserControl
	{
		private DateTime _beginHandShakeTime;
		private VersionInfo _versionInfo;
		private ILCTServerBaseProxy _lctServerProxy;
		private int _portCount = 4;

		private SysInfo _sysData = new SysInfo();

		/// <summary>
		/// The path ends in a backslash so that a file name can be appended directly.
		/// </summary>
		private string _tempFile = ConstValue.TEMP_FOLDER + "\\Temp\\";
		private string _dataListName = "LCTDictionary.xml";

		/// <summary>
		/// Each of these paths is the file argument of its write-file request: MCU in
		/// SendSender_MCU, FPGA in SendSender_FPGA, the other FPGA in SendSender_AnotherFPGA and
		/// scan board in SendScanBoard_FPGA. They stay empty until assigned.
		/// </summary>
		private string _senderMCUTempFilePath = "";
		private string _senderFPGATempFilePath = "";
		private string _senderAnotherFPGATempFilePath = "";
		private string _scanBoardFPGATempFilePath = "";
		private int _sendCount = 0;//发送包计数(分包MCU)
		/// <summary>
		/// Passed as the program-store value by StartSaveProgram and StartSaveGoldenProgram.
		/// </summary>
		private int _scanCardModle = 0;
		private int _senderModle = 0;

		#region 密码开出指定命令

		/// <summary>
		/// Number of PASSWORD characters matched in a row by UC_LoadPrograms_KeyPress.
		/// </summary>
		private int _keyIndex = 0;

		#endregion

		#region 加密握手

		/// <summary>
		/// 握手次数
		/// </summary>
		private int _EncryptHandShakeCount = 0;

		#endregion
		/// <summary>
		/// 发送扫描板程序之后，成功才执行应用指令，否则无法正常升级扫描板程序
		/// </summary>
		private bool _bSendScanBoardFPGASuccess = false;
		private bool _bWaitScanBoardReboot = false;

		/// <summary>
		/// While true, StartUpdateProgram sends nothing and reports the load as finished.
		/// </summary>
		private bool _bScratchone = false;

		/// <summary>
		/// Bound as the grid's data source in InitDataGridView_NetInfo.
		/// </summary>
		private BindingSource _netInfoSource = new BindingSource();

		#region 界面控件

		private System.ComponentModel.IContainer components = null;
		private FolderBrowserDialog folderBrowserDialog_ProgramPath;
		private Label label_DataPath;
		private CrystalButton button_Browse;
		private CrystalButton button_ChgProgram;
		private GroupBox groupBox_SelectLoadItem;
		private CheckBox checkBox_ScanBoardFPGA;
		private CheckBox checkBox_SenderFPGA;
		private CheckBox checkBox_SenderMCU;
		private CrystalButton button_Save;
		private DoubleBufferTableLayoutPanel TableLayoutPanel_Main;
		private DoubleBufferPanel Panel;
		private DoublebufferDataGridView dataGridView_NetInfo;
		private StatusStrip statusStrip_info;
		private ToolStripStatusLabel StatusInfo;
		private ToolStripProgressBar toolStripProgressBar;
		private System.Windows.Forms.Timer timer_UpdateProcess;
		private CrystalButton Button_Clear;
		private GroupBox groupBox_VerInfo;
		private CrystalButton button_RefreshVer;
		private Label label_DataName;
		private Label label_Name;
		private Label label_VersionNo;
		private Label label_Version;
		private GroupBox groupBox_SelectPath;
		private TextBox textBox_ProgramPath;
		private GroupBox groupBox_Info;
		private GroupBox groupBox_Load;
		private CrystalButton button_SaveFPGAGolden;
		private CrystalButton button_LoadFPGAGolden;
		private GroupBox groupBox_Golden;
		private CrystalButton button_ExitLoad;
		private CrystalButton button_ReConnect;
		private CrystalButton button_RefreshGoldenVer;
		private Label label_GoldenVer;
		private Label label_Golden;
		private RadioButton radioButton_RefreshSingle;
		private RadioButton radioButton_RefreshAll;
		private NumericUpDown numericUpDown_SenderBo;
		private Label label_SendBo;
		private NumericUpDown numericUpDown_ScanerBo;
		private Label label_ScanerBo;
		private NumericUpDown numericUpDown_Port;
		private Label label_Port;
		private TabControl tabControl;
		private TabPage tabPage_SenderBoVer;
		private TabPage tabPage_SenderFPGAVer;
		private TabPage tabPage_ScanerBoVer;
		private DoubleBufferTreeView TreeView_ScanBoVer;
		private DoubleBufferTreeView TreeView_SendBoMCUVer;
		private DoubleBufferTreeView TreeView_SendBoFPGAVer;
		private DoubleBufferTreeView doubleBufferTreeView1;
		private Label label_ScanFPGAVer;
		private Label label_SendMCUVer;
		private Label label_SendFPGAVer;
		private CrystalButton crystalButton_ApplyLoad;
		private GroupBox groupBox_DivceSelect;
		private Label label_CurPort;
		private ComboBoxWithTooltip comboBox_ComPort;
		private Label label_Count;
		private Label label_DeviceCount;

		#endregion

		/// <summary>
		/// The setter reads the equipment count for the port and shows it. If the proxy is null or
		/// the port is not in EquipmentTable, _chipCount becomes 0, so the Start* steps end at
		/// once. For example, a port whose entry has EquipTypeCount 2 gives _chipCount 2 and the
		/// label shows "2". The setter writes to controls, so it must run on the UI thread.
		/// </summary>
		public string PortName
		{
			get
			{
				return this._portName;
			}
			set
			{
				this._portName = value;
				if (_lctServerProxy != null)
				{
					// The table is read under the proxy's own lock object, so the lookup cannot
					// overlap other code that locks EquimentObject.
					lock (_lctServerProxy.EquimentObject)
					{
						if (this._lctServerProxy.EquipmentTable.ContainsKey(this._portName))
						{
							this._chipCount = this._lctServerProxy.EquipmentTable[this._portName].EquipTypeCount;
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
				comboBox_ComPort.Text = this._portName;
				label_Count.Text = this._chipCount.ToString();
			}
		}
		/// <summary>
		/// The setter adds every port key in EquipmentTable to the combo box and selects the first
		/// one if there is any. Existing items are not cleared, so each assignment appends the
		/// ports again. Setting null leaves the combo unchanged.
		/// </summary>
		public ILCTServerBaseProxy LCTServerProxy
		{
			get
			{
				return this._lctServerProxy;
			}
			set
			{
				this._lctServerProxy = value;
				if (_lctServerProxy != null)
				{
					string[] portNames;
					lock (_lctServerProxy.EquimentObject)
					{
						portNames = new string[_lctServerProxy.EquipmentTable.Keys.Count];
						// Copying the keys into an array lets the combo be filled after the lock
						// is released, so no UI work runs while the lock is held.
						this._lctServerProxy.EquipmentTable.Keys.CopyTo(portNames, 0);
					}
					for (int i = 0; i < portNames.Length; i++)
					{
						this.comboBox_ComPort.Items.Add(portNames[i]);
					}
					if (portNames.Length > 0)
					{
						this.comboBox_ComPort.SelectedIndex = 0;
					}
				}
			}
		}
		private NSCardType _nSCardType = NSCardType.Card4;

		/// <summary>
		/// The display refreshes only while the control is visible. Otherwise the new type is just
		/// stored.
		/// </summary>
		public NSCardType nSCardType
		{
			get
			{
				return this._nSCardType;
			}
			set
			{
				this._nSCardType = value;
				if (this.Visible)
				{
					UpdateVerAndRemarkDisplay();
				}
			}
		}
		private bool _bReconnect = false;

		private bool _bLCTServerProviderExit = false;

		public bool IsDemoMode
		{
			get
			{
				return this._bDemoMode;
			}
			set
			{
				this._bDemoMode = value;
			}
		}

		private string _portName = "";

		private int _chipCount = 0;

		private Form_Processing _processFrm = new Form_Processing();

		/// <summary>
		/// Used by SendSender_Reset to turn a request tag into log text. It must be assigned before
		/// that call, because it is null here.
		/// </summary>
		private ProtocalLanguageParser _protocalLan = null;

		/// <summary>
		/// Set when IsExist returns true. After that, the save and reboot step methods return
		/// without sending.
		/// </summary>
		private bool _bFormColse = false;

		private bool _bApplyLoad = false;

		private bool _bDemoMode = false; //演示模式，不需要发送服务器串口打开和关闭指令

		/// <summary>
		/// While true, IsExist does not ask the user to confirm leaving.
		/// </summary>
		private bool _bRefreshing = false;

		private int _senderMCUNewVer = 0;

		private int _senderFPGANewVer = 0;

		private int _scanerFPGANewVer = 0;

		private Dictionary<int, VersionStatisticalInfo> _senderMCUVersionInfo = new Dictionary<int, VersionStatisticalInfo>();

		private Dictionary<int, VersionStatisticalInfo> _senderFPGAVersionInfo = new Dictionary<int, VersionStatisticalInfo>();

		private Dictionary<int, VersionStatisticalInfo> _scanerFPGAVersionInfo = new Dictionary<int, VersionStatisticalInfo>();

		private ServerComBaudRateType _currentBaudRate = ServerComBaudRateType.no;

		#region 调制器相关参数

		private bool _isUseSenderModulation = false;

		/// <summary>
		/// 保存所有发送卡的调制器を信息及是否启用标识
		/// </summary>
		private Dictionary<string, List<SenderModulationInfo>> _senderModulationDict = new Dictionary<string, List<SenderModulationInfo>>();

		/// <summary>
		/// 保存当前发送卡的信息
		/// </summary>
		private List<SenderModulationInfo> _senderModulationInfoList = new List<SenderModulationInfo>();

		/// <summary>
		/// 调制模式(代表更新了MCU一次后。要跳过下次发送)
		/// </summary>
		private ModulationModeType _modulationModeType = ModulationModeType.None;

		/// <summary>
		/// Browsable(false) hides this property from the designer's property grid. A null
		/// dictionary is accepted, and GetIsUseSenderModulation then reports no modulation for
		/// every port.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Dictionary<string, List<SenderModulationInfo>> SenderModulationInfoDic
		{
			get
			{
				return this._senderModulationDict;
			}
			set
			{
				this._senderModulationDict = value;
			}
		}


		#endregion

		//LCT暂停标志

		private ManualResetEvent _manualResetEvent = new ManualResetEvent(true);
		public UC_LoadPrograms()
		{
			this.InitializeComponent();


		}

		/// <summary>
		/// Builds a single read-only text column that shows the StrNetInfo value of each item in
		/// _netInfoSource. The column fills the grid width, and users cannot add or resize rows.
		/// </summary>
		private void InitDataGridView_NetInfo()
		{
			this.dataGridView_NetInfo.Columns.Clear();

			DataGridViewTextBoxColumn curCol = new DataGridViewTextBoxColumn();
			curCol.DataPropertyName = "StrNetInfo";
			curCol.HeaderText = "";
			curCol.Name = "StrNetInfo";
			curCol.ReadOnly = true;
			dataGridView_NetInfo.Columns.Add(curCol);

			// Without this, assigning DataSource would add a column for each public property of
			// the bound items, next to the one defined above.
			this.dataGridView_NetInfo.AutoGenerateColumns = false;

			this.dataGridView_NetInfo.AllowUserToAddRows = false;
			this.dataGridView_NetInfo.AllowUserToResizeRows = false;
			this.dataGridView_NetInfo.DataSource = _netInfoSource;

			this.dataGridView_NetInfo.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		#region 密码进入开出指定命令界面
		/// <summary>
		/// Counts keys typed in PASSWORD order while the golden group box is hidden. When the full
		/// sequence is typed, it opens the golden-program controls and starts over. A wrong key
		/// sets the count back to 0 and is not checked again as a first character. For example,
		/// with a four-character PASSWORD, the fourth correct key in a row brings _keyIndex to 4
		/// and triggers the click.
		/// </summary>
		public void UC_LoadPrograms_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!groupBox_Golden.Visible)
			{
				// _keyIndex stays below PASSWORD.Length because of the reset below, so Substring
				// always asks for one character inside the string.
				if (e.KeyChar.ToString() == PASSWORD.Substring(_keyIndex, 1))
				{
					_keyIndex++;
				}
				else
				{
					_keyIndex = 0;
				}
				if (_keyIndex == PASSWORD.Length)
				{
					button_LoadGolden_Click(null, null);
					_keyIndex = 0;
				}

			}
		}

		#endregion

		/// <summary>
		/// 当前是否有正在进行中的操作( 是程序退出时判断有程序正在更新 )
		/// </summary>
		/// <returns></returns>
		public bool IsExist()
		{
			//客户端关闭或服务器关闭，两者都会执行这个函数，若客户端关闭正常比服务器先执行，
			//因为客户端退出时会执行这个函数并发送指令。服务器关闭是直接断开连接

			if ((!_bLCTServerProviderExit && toolStripProgressBar.Visible) && !_bRefreshing)
			{
				//需要中断(固件升级等)
				_manualResetEvent.WaitOne(5000, true);

				// Reached only while a load is shown in progress, the server has not exited and no
				// version refresh is running. Otherwise the method returns true at once. The wait
				// above returns immediately while _manualResetEvent is signaled, as it is when
				// created, and otherwise blocks for up to 5 seconds.
				string langInfo = GetLanguageInfo("LoadExistForm");
				DialogResult result = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, langInfo, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Exclamation);
				if (result == DialogResult.Cancel)
				{
					//用户不退出当前界面
					return false;
				}

				// After the user confirms, a message proxy is told to end the special-package
				// session. The error code it returns is not checked.
				if (_lctServerProxy is LCTServerMessageProxy)
				{
					int errCode = 0;
					(_lctServerProxy as LCTServerMessageProxy).SendEndRequestSpecialPacke(new SpecialPackageRequest(PACKAGEID, SPECIALTIMEOUT), out errCode);
				}
			}
			// Every true return marks the view as closing, so any chained save or reboot step
			// stops at its next call.
			_bFormColse = true;
			return true;
		}

		
		#region ServerPortChange
		public event ComPortChangeEventHandle ComPortChangeEvent;
		/// <summary>
		/// Raises the event only when there is at least one subscriber.
		/// </summary>
		private void ComPortChange(string comName)
		{
			if (ComPortChangeEvent != null)
			{
				this.ComPortChangeEvent(comName);
			}
		}
		#endregion

		/// <summary>
		/// 获取指定端口的调制器信息及是否启用
		/// </summary>
		/// <param name="comport"></param>
		private void GetIsUseSenderModulation(string comport)
		{
			// Starting from a new empty list means that a null dictionary, a missing port or an
			// empty entry all end with no modulation data and the flag false.
			_senderModulationInfoList = new List<SenderModulationInfo>();
			if (_senderModulationDict != null)
			{
				if (_senderModulationDict.ContainsKey(comport) && _senderModulationDict[comport].Count > 0)
				{
					// The stored list itself is assigned here; the next call replaces the reference
					// rather than clearing it, so that port's entry in _senderModulationDict is kept.
					_senderModulationInfoList = _senderModulationDict[comport];
					_isUseSenderModulation = true;
					return;
				}
			}
			_isUseSenderModulation = false;
		}

		#region Sender发送远程控制指令


		/// <summary>
		/// For a message proxy, opens a special-package session first. If that call returns true
		/// with an errCode other than 1, the failure is shown and no reset is sent. If the call
		/// returns false, the method goes on anyway. After a 200 ms pause, the reset request is
		/// sent, and its parsed description is added to the log in green.
		/// </summary>
		private void SendSender_Reset(byte addr)
		{
			string strNetInfo = "";
			if (_lctServerProxy is LCTServerMessageProxy)
			{
				//发送开启与服务器通讯指令
				int errCode = 0;
				if ((_lctServerProxy as LCTServerMessageProxy).SendStartRequestSpecialPacke(new SpecialPackageRequest(PACKAGEID, SPECIALTIMEOUT), out errCode))
				{
					if (errCode != 1)
					{
						strNetInfo = GetLanguageInfo("SpecialFailu");
						//特殊指令失败
						this.TipLoadComplete(false, strNetInfo);
						return;
					}
				}
				//等待200毫秒
				System.Threading.Thread.Sleep(200);
			}

			//发送复位指令
			PackageRequestWriteData request = TGProtocolParser.SetSender_Reset(_portName, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, true, PROTOCALPREFIX + SEPARATOR + "SetSender_Reset",
				new BeginPackageRequestEventHandler(Sender_ResetBeginRequest),
				new CompletePackageRequestEventHandler(Sender_ResetCompleteRequest));
			// Tags the request with the same package id that the special-package start and end
			// requests use.
			request.Reserved2 = PACKAGEID;

			this._lctServerProxy.SendRequestWriteData(request);

			//添加发送pakcage信息到列表
			strNetInfo = _protocalLan.GetProtocalParseString(ParseProtocalInterface(request.Tag));
			// The request's Tag is turned into text by ParseProtocalInterface and _protocalLan
			// before it is logged.
			this.WriteNetInfoToList(strNetInfo, Color.Green, true);

		}

		/// <summary>
		/// Mcu握手指令
		/// </summary>
		/// <param name="addr"></param>
		private void Send_EncryptHandShake(byte addr)
		{
			// Unlike SendSender_Reset, this sends no special-package request first, uses
			// MCU_HANDSHAKETIMEOUT and adds nothing to the log.
			PackageRequestWriteData request = TGProtocolParser.SetSender_EncryptHandShake(_portName, addr, MCU_HANDSHAKETIMEOUT, false, PROTOCALPREFIX + SEPARATOR + "SetSender_EncryptHandShake",
				new BeginPackageRequestEventHandler(Sender_HandShakeBeginRequest),
				new CompletePackageRequestEventHandler(Sender_HandShakeCompleteRequest));
			request.Reserved2 = PACKAGEID;

			this._lctServerProxy.SendRequestWriteData(request);
		}



		/// <summary>
		/// 固件升级检测信号
		/// </summary>
		/// <param name="addr"></param>
		private void Send_McuUpdateProgrammFinish(byte addr)
		{
			// Tagged with PACKAGEID, like the reset and handshake requests.
			PackageRequestWriteData request = TGProtocolParser.SetSender_McuUpdateProgrammFinish(_portName, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, false, PROTOCALPREFIX + SEPARATOR + "SetSender_McuUpdateProgrammFinish",
				new BeginPackageRequestEventHandler(Sender_McuUpdateProgrammFinishBeginRequest), 0,
				new CompletePackageRequestEventHandler(Sender_McuUpdateProgrammFinishCompleteRequest));
			request.Reserved2 = PACKAGEID;

			this._lctServerProxy.SendRequestWriteData(request);
		}
		#endregion

		#region SenderBoard MCU升级


		/// <summary>
		/// The MCU file request allows ten times SENDER_SIMPLYFILE_TIMEOUT, while the FPGA file
		/// requests below allow it once.
		/// </summary>
		private void SendSender_MCU(byte addr)
		{
			//发送请求写入文件指令(Sender_Mcu程序)
			PackageRequestWriteFile request = TGProtocolParser.SetSender_Mcu(_portName, addr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT * 10, PROTOCALPREFIX + SEPARATOR + "SetSender_Mcu", false,
				this._senderMCUTempFilePath, 0, new BeginPackageRequestEventHandler(Sender_McuBeginRequest),
				new CompletePackageRequestEventHandler(Sender_McuCompleteRequest));
			request.Reserved2 = PACKAGEID;
			this._lctServerProxy.SendRequestWriteFile(request);
		}

		#endregion

		#region SenderBoard FPGA升级

		/// <summary>
		/// SendSender_AnotherFPGA uses the same begin and complete handlers, so those handlers run
		/// for both FPGA files.
		/// </summary>
		private void SendSender_FPGA(byte addr)
		{
			//发送请求写入文件指令(Sender_FPGA程序)
			PackageRequestWriteFile request = TGProtocolParser.SetSender_FPGA(_portName, addr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, PROTOCALPREFIX + SEPARATOR + "SetSender_FPGA", false,
				this._senderFPGATempFilePath, 0, new BeginPackageRequestEventHandler(Sender_FPGABeginRequest),
				new CompletePackageRequestEventHandler(Sender_FPGACompleteRequest));
			this._lctServerProxy.SendRequestWriteFile(request);
		}

		/// <summary>
		/// Differs from SendSender_FPGA only in the parser call, SetSenderThird_FPGA, and in the
		/// file it sends.
		/// </summary>
		private void SendSender_AnotherFPGA(byte addr)
		{
			//发送请求写入文件指令(Sender_FPGA程序)
			PackageRequestWriteFile request = TGProtocolParser.SetSenderThird_FPGA(_portName, addr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, PROTOCALPREFIX + SEPARATOR + "SetSender_AnotherFPGA", false,
				this._senderAnotherFPGATempFilePath, 0, new BeginPackageRequestEventHandler(Sender_FPGABeginRequest),
				new CompletePackageRequestEventHandler(Sender_FPGACompleteRequest));
			this._lctServerProxy.SendRequestWriteFile(request);
		}

		#endregion

		/// <summary>
		/// A request counts as successful only if all three checks pass: PackResult ok, CommResult
		/// OK and AckCode 0.
		/// </summary>
		private void CompletedRequestDealling(object sender, CompletePackageRequestEventArgs e)
		{
			string strCmdId = e.Request.Tag;

			if ((e.Request.PackResult == Nova.Message.Common.PackageResults.ok) && (e.Request.CommResult == CommResults.OK) && (e.Request.AckCode == 0))
			{
				//发送成功

			}
			else
			{
				//发送失败

			}
		}

		//发送扫描板FPGA
		private void SendScanBoard_FPGA(byte addr)
		{
			//发送请求写入文件指令(SendScanBoard_FPGA程序)
			PackageRequestWriteFile request = TGProtocolParser.SetScanner_FPGA(_portName, addr, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
				CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, PROTOCALPREFIX + SEPARATOR + "SetScanner_FPGA", false,
				this._scanBoardFPGATempFilePath, 0, new BeginPackageRequestEventHandler(ScanBoard_FPGABeginRequest),
				new CompletePackageRequestEventHandler(ScanBoard_FPGACompleteRequest));
			// Addressed to the port and scan-board broadcast addresses behind controller addr, not
			// to a single scan board.
			this._lctServerProxy.SendRequestWriteFile(request);
		}

		/// <summary>
		/// Passes 0x00 and 0x00 where the other scan-board requests pass the broadcast addresses.
		/// The reply goes to ReadCompleteRequest.
		/// </summary>
		private void ReadScanCardModle(byte addr)
		{
			PackageRequestReadData request = TGProtocolParser.ReadScanCardModle(_portName, addr,
                0x00, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, PROTOCALPREFIX + SEPARATOR + "ReadScanCardModle",
				new BeginPackageRequestEventHandler(ReadBeginRequest),
				new CompletePackageRequestEventHandler(ReadCompleteRequest));
			this._lctServerProxy.SendRequestReadData(request);
		}

		/// <summary>
		/// Uses SAVESCANBOARD_FPGA_TIMEOUT, where the golden store uses the simple-command timeout.
		/// The store value comes from the caller, which is _scanCardModle in StartSaveProgram.
		/// </summary>
		private void SendFPGAWorkProgramStore(byte addr, int FPGAWorkProgramStore)
		{
			PackageRequestWriteData request = TGProtocolParser.SetFPGAWorkProgramStore(_portName, addr,
				SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SAVESCANBOARD_FPGA_TIMEOUT,
				PROTOCALPREFIX + SEPARATOR + "SetFPGAWorkProgramStore", false, FPGAWorkProgramStore,
				new BeginPackageRequestEventHandler(FPGAWorkProgramStoreBeginRequest),
				new CompletePackageRequestEventHandler(FPGAWorkProgramStoreCompleteRequest));
			this._lctServerProxy.SendRequestWriteData(request);

		}

		/// <summary>
		/// Sends the work-program reboot to all scan boards behind addr, with 0 as the program
		/// argument.
		/// </summary>
		private void RebootWorkFpgaProgram(byte addr)
		{
			PackageRequestWriteData request = TGProtocolParser.SetRebootWorkFPGAProgram(_portName, addr,
				SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
				PROTOCALPREFIX + SEPARATOR + "SetRebootWorkFPGAProgram", false, 0,
				new BeginPackageRequestEventHandler(RebootWorkFpgaProgramBeginRequest),
				new CompletePackageRequestEventHandler(RebootWorkFpgaProgramCompleteRequest));
			this._lctServerProxy.SendRequestWriteData(request);
		}

		/// <summary>
		/// 扫描板FPGA保存到黄金程序
		/// </summary>
		/// <param name="addr"></param>
		/// <param name="FPGAWorkProgramStore"></param>
		private void SendFPGAGoldenProgramStore(byte addr, int FPGAWorkProgramStore)
		{
			// Same broadcast addressing as the work-program store, but it goes through the
			// golden-store parser call and handlers.
			PackageRequestWriteData request = TGProtocolParser.SetFPGAGoldenProgramStore(_portName, addr,
				SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
				PROTOCALPREFIX + SEPARATOR + "SetFPGAGoldenProgramStore", false, FPGAWorkProgramStore,
				new BeginPackageRequestEventHandler(FPGAGoldenProgramStoreBeginRequest),
				new CompletePackageRequestEventHandler(FPGAGoldenProgramStoreCompleteRequest));
			this._lctServerProxy.SendRequestWriteData(request);

		}

		/// <summary>
		/// A negative index, or _bScratchone, ends the load with the completion tip. If the
		/// scan-board FPGA box is checked, it alone is sent, even when sender boxes are also
		/// checked. Otherwise the sender model is read first for MCU or FPGA loads, and if no box
		/// is checked nothing is sent. For example, index 2 with scan-board FPGA and sender MCU
		/// both checked sends SendScanBoard_FPGA(2) only. The byte cast keeps the low 8 bits in the
		/// default unchecked context, so 256 would become 0.
		/// </summary>
		private void StartUpdateProgram(int controllerIndex)
		{
			if (_bScratchone || controllerIndex < 0)
			{
				string langInfo = GetLanguageInfo("LoadEnd");
				this.TipLoadComplete(true, langInfo);
				return;
			}

			//手动升级(不存在MCU复位)
			if (checkBox_ScanBoardFPGA.Checked)
			{
				//扫描板FPGA程序升级
				this.SendScanBoard_FPGA((byte)controllerIndex);

			}
			else if (checkBox_SenderMCU.Checked || checkBox_SenderFPGA.Checked)
			{
				//发自动匹配发送卡程序
				//读取发送卡正在使用的程序类型
				this.ReadSenderModle((byte)controllerIndex);
			}
		}

		/// <summary>
		/// One step of a per-controller chain that the caller moves forward by index. With
		/// _chipCount 2, calls with 0 and 1 send the store request, and the call with 2 re-enables
		/// the check boxes, hides the progress bar, logs the result and shows a message box. With
		/// _chipCount 0, the first call finishes at once.
		/// </summary>
		private void StartSaveProgram(int controllerIndex)
		{
			if (_bFormColse)
			{
				return;
			}
			//发送和接收卡FPGA固化程序
			if (controllerIndex >= _chipCount)
			{
				//发送和秒接收卡FPGA保存完成
				this.EnableCheckBox(true);
				this.VisibleProgressBar(false);

				//扫描卡FPGA保存工作程序成功！
				string langInfo = "扫描卡程序保存成功";
				this.WriteNetInfoToList(langInfo, Color.Green, true);
				CustomMessageBox.ShowCustomMessageBox(this.ParentForm, langInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

				return;
			}

			this.SendFPGAWorkProgramStore((byte)controllerIndex, this._scanCardModle);
		}

		/// <summary>
		/// Same chain pattern as StartSaveProgram, but it stores the golden program and reports
		/// with the SaveGoldenProgram text.
		/// </summary>
		private void StartSaveGoldenProgram(int controllerIndex)
		{
			//FPGA烧写完毕
			//对于多张接收卡同时连接的，只要一个FPGA完毕就显示完成，因为现在也没法查
			if (_bFormColse)
			{
				return;
			}
			if (controllerIndex >= _chipCount)
			{
				//发送和秒接收卡FPGA保存完成
				this.EnableCheckBox(true);
				this.VisibleProgressBar(false);

				string langInfo = GetLanguageInfo("SaveGoldenProgram");
				//扫描卡FPGA保存工作程序成功！
				this.WriteNetInfoToList(langInfo, Color.Green, true);

				CustomMessageBox.ShowCustomMessageBox(this.ParentForm, langInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
				return;

			}

			//发送扫描板FPGA保存Golden程序指令
			this.SendFPGAGoldenProgramStore((byte)controllerIndex, _scanCardModle);
		}

		/// <summary>
		/// Same chain pattern. Each index below _chipCount asks that controller's scan boards to
		/// reboot into the golden program.
		/// </summary>
		private void StartRebootGoldenFPGAProgram(int controllerIndex)
		{
			//FPGA烧写完毕
			//对于多张接收卡同时连接的，只要一个FPGA完毕就显示完成，因为现在也没法查
			if (_bFormColse)
			{
				return;
			}
			if (controllerIndex >= _chipCount)
			{
				//发送和秒接收卡FPGA保存完成
				this.EnableCheckBox(true);
				this.VisibleProgressBar(false);

				string langInfo = GetLanguageInfo("RebootGoldenFPGAProgram");
				//扫描卡FPGA保存工作程序成功！
				this.WriteNetInfoToList(langInfo, Color.Green, true);
				CustomMessageBox.ShowCustomMessageBox(this.ParentForm, langInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
				return;

			}

			//扫描卡重启Golden程序
			this.RebootGoldenFPGAProgram((byte)controllerIndex);
		}

		/// <summary>
		/// Same chain pattern for rebooting into the work program. At the end it also clears
		/// _bApplyLoad.
		/// </summary>
		private void StartRebootWorkFPGAProgram(int controllerIndex)
		{
			//FPGA烧写完毕
			//对于多张接收卡同时连接的，只要一个FPGA完毕就显示完成，因为现在也没法查
			if (_bFormColse)
			{
				return;
			}
			if (controllerIndex >= _chipCount)
			{
				//发送和秒接收卡FPGA保存完成
				this.EnableCheckBox(true);
				this.VisibleProgressBar(false);

				string langInfo = GetLanguageInfo("RebootWorkFPGAProgram");
				//扫描卡FPGA保存工作程序成功！
				this.WriteNetInfoToList(langInfo, Color.Green, true);
				// Cleared before the modal message box, so the flag is already false while the box
				// is open.
				this._bApplyLoad = false;
				CustomMessageBox.ShowCustomMessageBox(this.ParentForm, langInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

				return;

			}

			//扫描卡重启工作程序
			this.RebootWorkFpgaProgram((byte)controllerIndex);
		}
	}
}
