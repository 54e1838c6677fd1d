/*
 * Hosts the color-restore function: it lists the serial ports whose equipment is a system
 * controller, builds one tab per screen of the chosen port, and logs the messages those tabs raise
 * into a grid. Setting AllCommPortLedDisplayDic refills the port list, which selects the first
 * port and assigns LEDDisplayInfoList; that setter rebuilds the tabs and reapplies the language.
 * ServerProxy must be assigned before the dictionary, because refilling the port list reads the
 * proxy's equipment table. The language tables and the font adjuster are static, so every instance
 * of the form shares the ones loaded most recently.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using DevComponents.DotNetBar;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
	/// <summary>
	/// 本窗体是色彩还原功能的主窗体
	/// </summary>
	public partial class Frm_ColorRestore : Form, ILCTFunctionForm
	{
		#region ILCTFunctionForm 接口成员
		/// <summary>
		/// 显示通信服务器代理
		/// </summary>
		[System.ComponentModel.Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
		{
			get { return _serverProxy; }
			set { _serverProxy = value; }
		}

		/// <summary>
		/// 每次启动功能都应该选择特定的通讯口。
		/// 上层应将此串口名赋给本属性。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string SelectedPortName
		{
			get { return _selectedPortName; }
			set
			{
				_selectedPortName = value;
			}
		}

		/// <summary>
		/// LCT计算机上所有串行端口（键），以及这些串行端口所对应的串行端口有关的屏体信息对象集合构成的字典（值）。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
		{
			get { return _allCommPortLedDisplayDic; }
			set
			{
				// Assigning the dictionary always refreshes the port list and, through it, the
				// screen tabs.
				_allCommPortLedDisplayDic = value;
				ResetComSelectByServer();
			}
		}

		/// <summary>
		/// 屏体信息对象集合
		/// </summary>
		[System.ComponentModel.Browsable(false)]
        public List<ILEDDisplayInfo> LEDDisplayInfoList
		{
			get { return _ledDisplayInfoList; }
			set
			{
				_ledDisplayInfoList = value;
				// A null or empty list covers the form with the no-screen label and leaves the
				// existing tabs in place; any other list rebuilds every tab.
				if (_ledDisplayInfoList == null || _ledDisplayInfoList.Count == 0)
				{//没有设备
					this.ShowNoScreenInfo(true);
				}
				else
				{//发现设备
					this.ShowNoScreenInfo(false);
					//根据屏体信息对象的信息创建各屏体的标签页
					this.CreateAllPage(_ledDisplayInfoList);

					// Runs after the rebuild so the new tabs and their pages get translated names,
					// using the file names stored by the last UpdateLanguage call.
					UpdateLanguage(LanguageFileName, ProtocalLangFileName);
				}
			}
		}

		/// <summary>
		/// 是否是脱机模式？
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool IsDemoMode
		{
			set
			{
				_isDemoMode = value;
				this.ResetWinText();
			}
		}
		#endregion

		private ILCTServerBaseProxy _serverProxy = null;
		private string _selectedPortName = "";
		private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic = null;
		private List<ILEDDisplayInfo> _ledDisplayInfoList = null;
		private bool _isDemoMode = false;

		//记录功能窗口的标题
		private string _windowText = "";

		private delegate void ResetWinTextDele();
		/// <summary>
		/// 刷新窗口的标题
		/// </summary>
		private void ResetWinText()
		{
			// Calls from other threads are marshalled to the UI thread with a synchronous Invoke,
			// so the caller waits until the title is updated.
			if (this.InvokeRequired)
			{
				ResetWinTextDele tempDele = new ResetWinTextDele(ResetWinText);
				this.Invoke(tempDele);
			}
			else
			{
				// _windowText keeps the designer title captured in the constructor, so switching
				// demo mode on and off adds or drops the suffix without stacking it.
				if (!_isDemoMode)
				{
					this.Text = _windowText;
				}
				else
				{
					this.Text = _windowText + "(No Hardware)";
				}
			}
		}

		/// <summary>
		/// 窗口初始化
		/// </summary>
		public Frm_ColorRestore()
		{
			InitializeComponent();

            // Captured right after InitializeComponent, before any language update changes the
            // title.
            this._windowText = this.Text;

			// Each new form replaces the shared static adjuster, so UpdateFont acts on the form
			// created last.
			FontAdjuster = new FontAdjuster();
			FontAdjuster.Attach(this);
		}

		/// <summary>
		/// 清空屏体页面
		/// </summary>
		private void ClearAllPage()
		{
			// Pages are unsubscribed before disposal, so a disposed page can no longer add rows to
			// the log.
			foreach (TabPage page in tabCtrl_CRTab.TabPages)
			{
				foreach (System.Windows.Forms.Control cCon in page.Controls)
				{
					if (cCon is UC_OneScr_ColorRestore)
					{
						UC_OneScr_ColorRestore ctrl = (UC_OneScr_ColorRestore)cCon;
						ctrl.VMCommunicateMsgEvent -= new OutPutCommunicateInfoEventHandler(uc_colorRestore_VMCommunicateMsgEvent);
						ctrl.Dispose();
					}
				}
			}
			// The pages are copied out first because Clear empties the collection, which would
			// leave no reference from which to dispose them.
			TabPage[] oldPages = new TabPage[tabCtrl_CRTab.TabPages.Count];
			((ICollection)tabCtrl_CRTab.TabPages).CopyTo(oldPages, 0);
			tabCtrl_CRTab.TabPages.Clear();
			foreach (TabPage oldPage in oldPages)
			{
				oldPage.Dispose();
			}
		}

		/// <summary>
		/// 根据控制器中屏体数量及每个屏体的宽高，创建“屏1”、“屏2“……“屏n”标签页
		/// </summary>
		/// <param name="displayInfoList">当前板卡中的当前通讯口中的屏体信息对象组成的集合，是显示在此标签页中的数据源</param>
        private void CreateAllPage(List<ILEDDisplayInfo> displayInfoList)
        {
            ClearAllPage();
            for (int i = 0; i < displayInfoList.Count; i++)
            {
                CreateScreenPage(i, displayInfoList[i]);
            }
        }

		/// <summary>
		/// 创建一个屏体的标签页及其内容
		/// </summary>
		private void CreateScreenPage(int scrIndex,ILEDDisplayInfo dispalyInfo)
		{
			string strTmp = "";
			// Without a "Screen" entry in the language table the fallback is used, so for scrIndex
			// 0 the tab is named "屏1".
			if (!CustomTransform.GetLanguageString("Screen", HsLangTable, out strTmp))
			{
				strTmp = "屏";
			}
			string tabName = strTmp + (scrIndex + 1).ToString();

			UC_OneScr_ColorRestore ctr = new UC_OneScr_ColorRestore();
			ctr.VMCommunicateMsgEvent += new OutPutCommunicateInfoEventHandler(uc_colorRestore_VMCommunicateMsgEvent);
			ctr.ScrName = tabName;
			// The page (now in 176) reads its language tables from its host when it loads.
			ctr.HsTable = HsLangTable;
			ctr.HsProxyTable = HsProxyTable;
			ctr.Dock = DockStyle.Fill;
			ctr.ServerProxy = _serverProxy;
			ctr.SelectedProtName = this._selectedPortName;
			// The display info comes from the selected port's dictionary entry at the same index,
			// not from dispalyInfo. That entry must therefore hold at least as many items as the
			// list being built. ResetComSelectByServer and the combo handler pass exactly that
			// entry.
			ctr.DisplayInfo = this.AllCommPortLedDisplayDic[_selectedPortName][scrIndex];
			TabPage tabPage = new TabPage(tabName);
            tabPage.Controls.Add(ctr);
            this.tabCtrl_CRTab.TabPages.Add(tabPage);
		}

		private delegate void uc_colorRestore_VMCommunicateMsgEventDele(object sender, OutPutCommunicateInfoEventArgs e);
		private void uc_colorRestore_VMCommunicateMsgEvent(object sender, OutPutCommunicateInfoEventArgs e)
		{
			// Pages may raise messages from other threads; Invoke runs this handler again on the
			// UI thread and blocks until the row is added.
			if (this.InvokeRequired)
			{
				uc_colorRestore_VMCommunicateMsgEventDele temp = new uc_colorRestore_VMCommunicateMsgEventDele(uc_colorRestore_VMCommunicateMsgEvent);
				this.Invoke(temp, new object[] { sender,e});
			}
			else
			{
				this.bsMsgContent.Add(e);
				// Moving the position to the last row makes the newest message current; with three
				// messages Count is 3 and the position becomes 2.
				this.bsMsgContent.CurrencyManager.Position = this.bsMsgContent.Count - 1;
			}
		}

		private delegate void ResetComSelectByServerDele();
		private void ResetComSelectByServer()
		{
			if (this.InvokeRequired)
			{
				ResetComSelectByServerDele temp = new ResetComSelectByServerDele(ResetComSelectByServer);
				this.Invoke(temp);
			}
			else
			{
				EquipmentInfo info;
				string[] strKeys;
				//清空下拉列表内容
				this.comboBox_SerilPort.Items.Clear();
				//重新填充“串口”下拉列表各项内容，列表中添加有控制器相关串口的所有列表项。
				lock (_serverProxy.EquimentObject)
				{
					// The keys are copied while holding the proxy's lock, so the table is read as
					// one snapshot even if other threads change it.
					strKeys = new string[_serverProxy.EquipmentTable.Keys.Count];
					this._serverProxy.EquipmentTable.Keys.CopyTo(strKeys, 0);
					for (int i = 0; i < strKeys.Length; i++)
					{
						info = this._serverProxy.EquipmentTable[strKeys[i]];
						// Only ports whose equipment module ID counts as a system controller are
						// offered.
						if (CustomTransform.IsSystemController(info.ModuleID))
						{
							this.comboBox_SerilPort.Items.Add(strKeys[i]);
						}
					}
				}

				if (comboBox_SerilPort.Items.Count > 0)
				{
					// Changing the index from -1 to 0 raises SelectedIndexChanged, whose handler
					// already loads that port's screens. The lines below set the port and the list
					// again, and they also cover the case where no port is found.
					this.comboBox_SerilPort.SelectedIndex = 0;
					_selectedPortName = (string)this.comboBox_SerilPort.Items[0];
				}
				else
				{
					_selectedPortName = "";
					ShowNoScreenInfo(true);
				}
				// With no port, _selectedPortName is empty; unless the dictionary has that key, an
				// empty list is assigned, which shows the no-screen label.
				if (this._allCommPortLedDisplayDic != null && this._allCommPortLedDisplayDic.ContainsKey(this._selectedPortName))
				{
					this.LEDDisplayInfoList = this._allCommPortLedDisplayDic[this._selectedPortName];
				}
				else
				{
					this.LEDDisplayInfoList = new List<ILEDDisplayInfo>();
				}
			}
		}

		/// <summary>
		/// 显示/隐藏“无屏体信息”标签
		/// </summary>
		/// <param name="isShow">为真，显示“无屏体信息”标签；为假隐藏之。</param>
		private void ShowNoScreenInfo(bool isShow)
		{
			if (isShow)
			{
				label_noScreenInfo.Visible = true;
				// The label is moved from the port panel onto the form itself and docked to fill
				// it, covering every other control. Hiding only clears Visible, so the label stays
				// on the form.
				label_noScreenInfo.Parent = this;
				label_noScreenInfo.Dock = DockStyle.Fill;
				label_noScreenInfo.BringToFront();
			}
			else
			{
				label_noScreenInfo.Visible = false;
			}
		}

		#region 语言及字体设置
        /// <summary>
        /// 语言哈希表，关键字为英文，值为本地语言
        /// </summary>
		public static Hashtable HsLangTable = null;
        /// <summary>
        /// keys are protocol string identifiers, values are value is the local cultural strings
        /// </summary>
		public static Hashtable HsProxyTable = null;

        /// <summary>
        /// 语言文件名，不包括文件名扩展名。
        /// </summary>
        public static string LanguageFileName = "";

        public static string ProtocalLangFileName = "";
        public static FontAdjuster FontAdjuster = null;

		#endregion

		#region ILCTFunctionForm 接口成员
        public bool UpdateFont(Font windowFont)
        {
            FontAdjuster.UpdateFont(windowFont);

            return true;
        }

		/// <summary>
        /// 更新窗体和其它控件的文字
		/// </summary>
		/// <param name="langFileName">包含语言字符串标识ID与对应字符串的STRING Table属性文件的名字</param>
		/// <param name="proxyLangName">包含通讯协议模块语言字符串标识ID与对应字符串的STRING Table属性文件的名字</param>
		public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            LanguageFileName = langFileName;
            ProtocalLangFileName = proxyLangName;

            MultiLanguageUtils.UpdateLanguage(langFileName, this);

			//读取语言字符串
			MultiLanguageUtils.ReadLanguageResource(
                langFileName,
                "Frm_ColorRestore_String",
				out HsLangTable);

			//更新标签文字
			string strTmp = "";
			if (!CustomTransform.GetLanguageString("Screen", HsLangTable, out strTmp))
			{
				strTmp = "屏";
			}
			// Tabs are renumbered by their order, so the second tab gets the "Screen" text plus 2,
			// or "屏2" when no entry exists.
			for (int i = 0; i < this.tabCtrl_CRTab.TabCount; i++)
			{
				this.tabCtrl_CRTab.TabPages[i].Text = strTmp + (i + 1);
				foreach (System.Windows.Forms.Control page in this.tabCtrl_CRTab.TabPages[i].Controls)
				{
					if (page is UC_OneScr_ColorRestore)
					{//屏体显示页面
						UC_OneScr_ColorRestore ucPage = (UC_OneScr_ColorRestore)page;
						ucPage.ScrName = strTmp + (i + 1);
						// Each page gets the form's freshly read table and null in place of the
						// protocol table.
						ucPage.UpdateLanguage(Frm_ColorRestore.HsLangTable, null); 
					}
				}
			}

			return true;
		}
		#endregion

		/// <summary>
		/// “串口”下拉框选择项改变事件处理器
		/// </summary>
		private void comboBox_SerilPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			string locCOM = (string)this.comboBox_SerilPort.SelectedItem;
			_selectedPortName = locCOM;
			// Selecting a port that is not in the dictionary keeps the current tabs.
			if (this._allCommPortLedDisplayDic != null && this._allCommPortLedDisplayDic.ContainsKey(this._selectedPortName))
			{
				this.LEDDisplayInfoList = this._allCommPortLedDisplayDic[this._selectedPortName];
			}
		}

		private void dataGridView_msgContent_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// RowIndex is used directly as an index into bsMsgContent, which relies on the grid
			// showing the binding source's rows in their stored order.
			if (e.RowIndex != -1)
			{
				OutPutCommunicateInfoEventArgs info = (OutPutCommunicateInfoEventArgs)this.bsMsgContent[e.RowIndex];
				if (info.MsgLevel == MessageLevel.Error)
				{
					// Only error rows are recolored; other rows keep their default style.
					this.dataGridView_msgContent.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
					this.dataGridView_msgContent.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.Red;
				}
			}
		}

		private void crystalButton_clearLog_Click(object sender, EventArgs e)
		{
			this.bsMsgContent.Clear();
		}

		private void Frm_ColorRestore_Load(object sender, EventArgs e)
		{
		}

		private void Frm_ColorRestore_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Unsubscribes and disposes every screen page and tab when the form closes.
			this.ClearAllPage();
		}
	}
}
