/*
 * Runs a window with two tabs, one listing LED modules and one listing cabinets, each shown by a
 * user control that reads from a single ModuleCabinetDataBase instance held by the form. The menu
 * items do the work: open, create or close the database, and refresh, delete, clear, import or
 * export for each tab. The five toolbar buttons only look at the selected tab index and forward to
 * the matching menu handler. Each refresh, delete, clear, import and export handler first checks
 * IsOpenDataBase and stops with a message when no database is open. UpdateLanguage fills the
 * static InfoTable. All user-facing text then comes from GetLanguageInfo, including the per-tab
 * toolbar labels. Imports and exports go through ModuleXml and CabinetXml files and read or write
 * a single item at index 0.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Language;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using Nova.Drawing;
using Nova.Control.DoubleBufferControl;
using System.Collections.Generic;

namespace Nova.Control.ModuleCabinetControl
{
	/// <summary>
	/// 灯板与箱体窗体类
	/// </summary>
	public class Form_ModuleCabinet : System.Windows.Forms.Form,SyveTra.GigabitSystem.Common.ILCTFunctionForm
	{
        /// <summary>
        /// Toolbar labels for the module tab, by index: 0 refresh, 1 delete, 2 clear, 3 export, 4
        /// import. UpdateInitiInfo and tabControl_SelectedIndexChanged rely on this order. The
        /// array is static, so every instance of the form shares it, and UpdateInitiInfo overwrites
        /// its entries in place.
        /// </summary>
        public static string[] ModuleText = new string[]{"刷新灯板", "删除灯板", "清空灯板", "导出灯板", "导入灯板"};

        /// <summary>
        /// Toolbar labels for the cabinet tab, in the same index order as ModuleText. They are
        /// applied to the same five toolbar buttons while tab 1 is selected.
        /// </summary>
        public static string[] CabinetText = new string[]{"刷新箱体", "删除箱体", "清空箱体", "导出箱体", "导入箱体"};

        /// <summary> 灯板的版本信息 </summary>
        public static string ModuleVersion = "V1.0";

        /// <summary> 箱体版本信息 </summary>
        public static string CabinetVersion = "V1.0";

        //语言信息
        public static Hashtable InfoTable = null;

		/// <summary>
		/// 语言文件
		/// </summary>
        public static  string LanguageFileName = "";

		/// <summary>
		/// 代理的接口对应的语言
		/// </summary>
        public static string ProxyLanName = "";

		/// <summary>
		/// 协议解析需要的语言对象
		/// </summary>
        public static ProtocalLanguageParser ProtocalLan = null;

		/// <summary>
		/// Container disposed in Dispose; no component in InitializeComponent is added to it here,
		/// so it stays null unless assigned elsewhere.
		/// </summary>
		private System.ComponentModel.IContainer components;
 
		/// <summary> 字体调整器 </summary>
		public static  FontAdjuster FontAdjuster = new FontAdjuster();

		/// <summary>
		/// Toolbar whose five buttons change their text with the selected tab and forward to the
		/// module or cabinet menu handlers.
		/// </summary>
		private ToolStrip toolStrip;
		private TabPage tabPage_Module;
		private DoubleBufferTableLayoutPanel TableLayoutPanel_Main;
        /// <summary>
        /// Tab index 0 holds UC_Module and index 1 holds UC_Cabinet; every handler in the form uses
        /// these two index values to decide which list it acts on.
        /// </summary>
        private TabControl tabControl;
        private TabPage tabPage_Cabinet;
        private MenuStrip menuStrip;

		/// <summary>
		/// 灯板界面
		/// </summary>
        private UC_Module UC_Module;

		/// <summary>
		/// 箱体界面
		/// </summary>
        private UC_Cabinet UC_Cabinet;

        /// <summary>
        /// Menu items under three top menus: database (hidden in InitializeComponent), module
        /// operations and cabinet operations.
        /// </summary>
        private ToolStripMenuItem ToolStripMenuItem_Access;
        private ToolStripMenuItem ToolStripMenuItem_OpenAccess;
        private ToolStripMenuItem ToolStripMenuItem_NewCreatAccess;
        private ToolStripMenuItem ToolStripMenuItem_ColseAccess;
        private ToolStripMenuItem ToolStripMenuItem_Module;
        private ToolStripMenuItem ToolStripMenuItem_RefreshModule;
        private ToolStripMenuItem ToolStripMenuItem_DeleteSelectModule;
        private ToolStripMenuItem ToolStripMenuItem_ClearModule;
        private ToolStripMenuItem ToolStripMenuItem_Cabient;
        private ToolStripMenuItem ToolStripMenuItem_RefreshCabinet;
        private ToolStripMenuItem ToolStripMenuItem_DelectCabinet;
        private ToolStripMenuItem ToolStripMenuItem_ClearCabinet;
        /// <summary>
        /// Toolbar buttons with no fixed target; their Click handlers dispatch on
        /// tabControl.SelectedIndex.
        /// </summary>
        private ToolStripButton toolStripButton_Output;
        private ToolStripButton toolStripButton_Delete;
        private ToolStripButton toolStripButton_Clear;
        private ToolStripButton toolStripButton_Refresh;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem ToolStripMenuItem_AddModule;
        private ToolStripMenuItem ToolStripMenuItem_AddCabinet;
        private ToolStripButton toolStripButton_Input;
        private ToolStripMenuItem ToolStripMenuItem_InputModule;
        private ToolStripMenuItem ToolStripMenuItem_OutputModule;
        private ToolStripMenuItem ToolStripMenuItem_InputCabinet;
        private ToolStripMenuItem ToolStripMenuItem_OutputCabinet;
        /// <summary>
        /// The status bar has two labels: a fixed caption on the left and the database state plus
        /// file name on the right.
        /// </summary>
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel_Current;
        private ToolStripStatusLabel toolStripStatusLabel_Info;

		/// <summary>
		/// 数据寻访对象
		/// </summary>
        public SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase ModuleCabinetDataBse
        {
            // Replacing the instance does not update UC_Module or UC_Cabinet. They only receive it
            // in the Load handler or after a successful open or create, so assign it before the
            // form loads.
            set { _moduleCabinetDataBse = value; }
            get { return _moduleCabinetDataBse; }
        }
        /// <summary>数据寻访对象</summary>
        private SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase _moduleCabinetDataBse = new SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase();

        /// <summary>灯板基本数据</summary>
        private LEDModuleProperty moduleProp = new LEDModuleProperty();

		/// <summary>
		/// 构造函数
		/// </summary>
		public Form_ModuleCabinet()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Registers this form with the static FontAdjuster that UpdateFont later drives; being
			// static, it is shared by every instance of this form.
			FontAdjuster.Attach(this);
		}

		#region Form中的公共函数
		/// <summary>
		/// 更新语言
		/// </summary>
		/// <param name="fileName">语言资源文件名</param>
        /// <param name="proxyLanName">代理的接口对应的语言</param>
		/// <returns>操作成功返回true,否则返回false</returns>
        public bool UpdateLanguage(string fileName, string proxyLanName)
		{
            
			// These are stored in static fields so that dialogs opened later, such as the module
			// import dialog, can be given the same language file and proxy language.
			ProxyLanName = proxyLanName;
			LanguageFileName = fileName;
			// Applies the language file to this form's own controls before the string table below
			// is read.
			MultiLanguageUtils.UpdateLanguage(fileName,this);
			// Loads the form's string table into the static InfoTable. Every GetLanguageInfo call
			// reads from it, so text lookups return empty strings until this has run.
			MultiLanguageUtils.ReadLanguageResource(fileName,"Form_ModuleCabinet_String",out InfoTable);
			if (ProtocalLan != null)
			{
				ProtocalLan = null;
			}
			// A new protocol parser is built on each call, so the proxy language passed last is
			// the one in effect.
			ProtocalLan = new SyveTra.GigabitSystem.Language.ProtocalLanguageParser(ProxyLanName);
			// Sets the language file used by CustomMessageBox, which every message in this form
			// goes through.
			CustomMessageBox.LangFileName = fileName;

			// This must follow the InfoTable load above, because UpdateInitiInfo rebuilds the
			// toolbar label arrays from it.
			UpdateInitiInfo();

			// The child controls load their own text from the same file; the form does not pass
			// them strings.
			UC_Module.UpdateLanguage(fileName);
			UC_Cabinet.UpdateLanguage(fileName);
		
			// Returns true unconditionally; nothing above feeds a result into the return value.
			return true;
		}
		
        /// <summary>
        /// 更新字体
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        public bool UpdateFont(System.Drawing.Font font)
		{
			// Delegates to the shared FontAdjuster and always reports success.
			FontAdjuster.UpdateFont(font);
			return true;
		}
		#endregion

		/// <summary>
		/// 获取语言信息
		/// </summary>
		/// <param name="mark">语言标识</param>
		/// <returns>返回语言信息</returns>
		private string GetLanguageInfo(string mark)
		{
			// The key is lowercased before lookup, so "ModuleText0" is looked up as "moduletext0".
			// A null table or a missing key yields an empty string. A null mark would throw, but
			// callers here always pass literals.
			if (InfoTable != null && InfoTable.Contains(mark.ToLower()))
			{
				return (string)InfoTable[mark.ToLower()];
			}
			return "";
		}

		/// <summary>
		/// 更新初始化信息
		/// </summary>
		private void UpdateInitiInfo()
		{

            // Keys are built from the index, ModuleText0 through ModuleText4. A key missing from
            // the table replaces the default label with an empty string rather than keeping it.
            for (int i = 0; i < ModuleText.Length; i++)
            {
                ModuleText[i] = GetLanguageInfo("ModuleText" + i.ToString());
            }

            // Same scheme for the cabinet labels, with keys CabinetText0 through CabinetText4.
            for (int i = 0; i < CabinetText.Length; i++)
            {
                CabinetText[i] = GetLanguageInfo("CabinetText" + i.ToString());
            }

            // Only the visible tab's labels are applied now; the other set is applied when the tab
            // changes.
            if (tabControl.SelectedIndex == 0)
            {
                toolStripButton_Refresh.Text = ModuleText[0];
                toolStripButton_Delete.Text = ModuleText[1];
                toolStripButton_Clear.Text = ModuleText[2];
                toolStripButton_Output.Text = ModuleText[3];
                toolStripButton_Input.Text = ModuleText[4];
            }
            else if (tabControl.SelectedIndex == 1)
            {
                toolStripButton_Refresh.Text = CabinetText[0];
                toolStripButton_Delete.Text = CabinetText[1];
                toolStripButton_Clear.Text = CabinetText[2];
                toolStripButton_Output.Text = CabinetText[3];
                toolStripButton_Input.Text = CabinetText[4];
            }
		}
		#region 界面选项的事件响应
		/// <summary>
		/// 响应加载事件
		/// </summary>
		private void Form_ModuleCabinet_Load(object sender, System.EventArgs e)
		{
            //设置状态栏的标签文字
            toolStripStatusLabel_Current.Text = GetLanguageInfo("toolStripStatusLabel_Current");

            // The Load handler picks up a database that was opened and assigned through the
            // property before the form was shown.
            string strMessage = "";
			// When it is open, the status label shows the localized prefix followed by
			// DataBaseName, and both lists are filled at once.
			if (_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseOpend");
                toolStripStatusLabel_Info.Text = strMessage + _moduleCabinetDataBse.DataBaseName;

                // Both controls must get the same database instance before their refresh calls
                // below, which read from it.
                this.UC_Module.ModuleCabinetDataBase = _moduleCabinetDataBse;
                this.UC_Cabinet.ModuleCabinetDataBase = _moduleCabinetDataBse;
                this.UC_Module.RefreshModuleInfo();
                this.UC_Cabinet.RefreshCabinetInfo();
			}
			else
			{
                // With no database, the status label shows only the not-open text and both lists
                // stay as designed.
                strMessage = GetLanguageInfo("DataBaseNotOpen");
                toolStripStatusLabel_Info.Text = strMessage;
			}
		}


		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose. The base class call
			// always runs, so the form's own handle is released in both paths.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// 响应关闭事件
		/// </summary>
		private void Form_ModuleCabinet_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{

		}
		#region 数据库
		/// <summary>
		/// 打开数据库
		/// </summary>
		private void ToolStripMenuItem_OpenAccess_Click(object sender, System.EventArgs e)
		{
            string strMessage = "";
			// An open database blocks opening another one; the user only gets a message and must
			// close the current one first.
			if (_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseOpend");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
			}
			else
			{
			    // Dialog for choosing an existing Access file. The filter allows .mdb only, and
			    // CheckFileExists rejects names that do not exist.
			    OpenFileDialog openDialog = new OpenFileDialog();
					
				openDialog.Filter = "(Access文件)*.mdb|*.mdb";
				openDialog.CheckFileExists = true;
				openDialog.Multiselect = false;
				openDialog.FileName = "";
				if (openDialog.ShowDialog() == DialogResult.OK)
				{
                    // FileMode.Open is passed to request an existing file; the bool result decides
                    // between the failure message and handing the database to both controls.
                    if (!_moduleCabinetDataBse.Open(openDialog.FileName, System.IO.FileMode.Open))
					{
                        strMessage = GetLanguageInfo("DataBaseOpenFail");
                        toolStripStatusLabel_Info.Text = strMessage;
                        CustomMessageBox.ShowCustomMessageBox(this, strMessage);
					}
					else
					{
                        strMessage = GetLanguageInfo("DataBaseOpend");
                        toolStripStatusLabel_Info.Text = strMessage + _moduleCabinetDataBse.DataBaseName;

                        // This mirrors the Load handler: share the instance with both controls,
                        // then fill both lists from it.
                        this.UC_Module.ModuleCabinetDataBase = _moduleCabinetDataBse;
                        this.UC_Cabinet.ModuleCabinetDataBase = _moduleCabinetDataBse;

                        this.UC_Module.RefreshModuleInfo();
                        this.UC_Cabinet.RefreshCabinetInfo();
					}
				}

			}
		}

		/// <summary>
		/// 新建数据库
		/// </summary>
		private void ToolStripMenuItem_NewCreatAccess_Click(object sender, System.EventArgs e)
		{
			// Creates a database in a folder the user picks, instead of choosing a file.
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
                // The path is the chosen folder plus a fixed file name: folder X gives
                // X\ModuleCabinetDataBase.mdb. It is opened with FileMode.CreateNew.
                if (!_moduleCabinetDataBse.Open(dialog.SelectedPath + "\\ModuleCabinetDataBase.mdb",System.IO.FileMode.CreateNew))
				{
					CustomMessageBox.ShowCustomMessageBox(this,"打开新建数据库失败");
				}
				else
				{
					toolStripStatusLabel_Info.Text = "数据库已打开--" + _moduleCabinetDataBse.DataBaseName;

                    // Both controls get the new database, but neither list is refreshed here.
                    this.UC_Module.ModuleCabinetDataBase = _moduleCabinetDataBse;
                    this.UC_Cabinet.ModuleCabinetDataBase = _moduleCabinetDataBse;
				}
			}
		
		}

		/// <summary>
		/// 关闭数据库
		/// </summary>
		private void ToolStripMenuItem_ColseAccess_Click(object sender, System.EventArgs e)
		{
            // Closes without checking IsOpenDataBase. The child controls keep their reference to
            // the same instance, so later guards depend on IsOpenDataBase turning false.
            _moduleCabinetDataBse.Close();
            string strMessage = "";
            strMessage = GetLanguageInfo("DataBaseClosed");
            toolStripStatusLabel_Info.Text = strMessage;
		}
		#endregion
		#region 导出界面
		/// <summary>
		/// 导出灯板信息
		/// </summary>
		private void toolStripButton_GetModuleInfo_Click(object sender, System.EventArgs e)
		{
            // Guarded like the other handlers: with no open database it shows a message and
            // returns before touching the module list.
            string strMessage = "";
			if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseNotOpen");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				return;
			}
			// The module control fills the list with the properties of the currently selected
			// rows.
			List<LEDModuleProperty> listModules;
			UC_Module.GetSelectModuleInfo(out listModules);
		}

		/// <summary>
		/// 导出箱体信息
		/// </summary>
		private void toolStripButton_GetCabinetInfo_Click(object sender, System.EventArgs e)
		{
            // Same guard, for the cabinet list.
            string strMessage = "";
			if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseNotOpen");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				return;
			}
			List<ICabinetProperty> listModules;
            // The cabinet control reports through a bool whether it could collect the selected
            // items; false shows a failure message.
            if (!UC_Cabinet.GetSelectCabinetInfo(out listModules))
            {
                strMessage = GetLanguageInfo("GetSelectCabinetInfoFail");
                CustomMessageBox.ShowCustomMessageBox(this, "获取选中的项信息失败");
            }
		}
		#endregion

		#region 灯板操作
		/// <summary>
		/// 添加灯板
		/// </summary>
		private void ToolStripMenuItem_AddModule_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 刷新灯板
		/// </summary>
		private void ToolStripMenuItem_RefreshModule_Click(object sender, System.EventArgs e)
		{
            // Refresh only proceeds when a database is open.
            string strMessage = "";
			if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseNotOpen");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
                return;
			}
			// Selecting the module tab fires SelectedIndexChanged when the index actually changes,
			// and that handler also calls RefreshModuleInfo, so coming from the cabinet tab the
			// list is refreshed twice.
			tabControl.SelectedIndex = 0;
			UC_Module.RefreshModuleInfo();
		}

		/// <summary>
		/// 点击删除菜单栏中的建删除选中的灯板,或者删除工具栏中的灯板按钮时响应
		/// </summary>
		private void ToolStripMenuItem_DeleteSelectModule_Click(object sender, System.EventArgs e)
		{
            // strTip is the localized caption used by the confirmation and warning boxes below.
            string strMessage = "";
            string strTip = GetLanguageInfo("Tip"); ;
            if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseNotOpen");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				return;
			}
			// The module tab is brought forward before the selection count is checked, so the user
			// sees the rows being deleted.
			tabControl.SelectedIndex = 0;
			// With nothing selected, a warning is shown and the method returns whichever button
			// the user presses.
			if (UC_Module.SelectModuleCount == 0)
			{
                strMessage = GetLanguageInfo("SelectDelectModule");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage, strTip, MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
				return;
			}

            strMessage = GetLanguageInfo("EnterDelectModule");
            // Deletion only runs after OK; Cancel leaves the list untouched.
            if (CustomMessageBox.ShowCustomMessageBox(this, strMessage, strTip, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.OK)
            {
                // RemoveSelectModule reports failure through its return value, and only a failure
                // produces a message.
                if (!UC_Module.RemoveSelectModule())
                {
                    strMessage = GetLanguageInfo("DelectSelectItem");
                    CustomMessageBox.ShowCustomMessageBox(this, strMessage);
                }
            }
		}

		/// <summary>
		/// 清空灯板,用在菜单栏中的清空灯板操作
		/// </summary>
		private void ToolStripMenuItem_ClearModule_Click(object sender, System.EventArgs e)
		{
            // Clearing works like delete but has no selection check; it asks once for confirmation
            // and then clears the whole module list.
            string strMessage = "";
            string strTip = GetLanguageInfo("Tip"); ;
			if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseNotOpen");
				CustomMessageBox.ShowCustomMessageBox(this,strMessage);
				return;
			}
			// Shows the module tab before asking, so the list about to be emptied is visible.
			tabControl.SelectedIndex = 0;


            strMessage = GetLanguageInfo("EnterClearModule");
            if(CustomMessageBox.ShowCustomMessageBox(this, strMessage, strTip, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.OK)
            {
                // The clear runs only after OK in the confirmation box.
                UC_Module.ClearModuleInfo();
            }
		}
		#endregion
		#region 输入输出灯板操作
	
		/// <summary>
		/// 导入灯板
		/// </summary>
		private void ToolStripMenuItem_InputModule_Click(object sender, System.EventArgs e)
		{
            // Import needs an open database because the imported module is added to it through
            // UC_Module.
            string strMessage = "";
			if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseNotOpen");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				return;
			}
			// The module tab is selected so the newly added module appears in the visible list.
			tabControl.SelectedIndex = 0;

			OpenFileDialog openDialog = new OpenFileDialog();
			// The first filter entry limits the list to .module files; the second shows all files.
			openDialog.Filter = "(灯板文件)*.module|*.module|(所有文件)*.*|*.*";
			openDialog.CheckFileExists = true;
			openDialog.Multiselect = false;
			openDialog.FileName = "";
			if (openDialog.ShowDialog() == DialogResult.OK)
			{
                bool ret = false;
                // Constructed in load mode; ret reports whether the file could be loaded as a
                // module file.
                SyveTra.GigabitSystem.Files.ModuleXml moduleXml = new SyveTra.GigabitSystem.Files.ModuleXml(openDialog.FileName, Nova.Xml.XmlFile.XmlFileFlag.load, out ret);
                if (ret)
				{
					// A local shadowing the moduleProp field; the imported data lives only in this
					// local.
					LEDModuleProperty moduleProp = new LEDModuleProperty();

                    // Only the item at index 0 is read, so a file holding several modules imports
                    // just the first.
                    if (moduleXml.GetModuleItem(0, ref moduleProp))
					{
						// The using block disposes the dialog on every path out of it, including
						// the returns inside.
						using (Form_InputModuleInfo inputForm = new Form_InputModuleInfo())
						{

                        strMessage = GetLanguageInfo("ModuleInputInfoText");
						inputForm.Text = strMessage;
						// Passes the language file and proxy language that UpdateLanguage stored
						// in the static fields.
						inputForm.UpdateLanguage(LanguageFileName,ProxyLanName);
						inputForm.InitiDataGirdView();
						// The name field is editable, and whatever name is confirmed replaces the
						// file's name before the module is added.
						inputForm.ModuleNameReadOnly = false ;
						inputForm.DisplayModuleInfo(moduleProp);
						// Cancel returns without any message. OK followed by a failed AddModule
						// falls through to the failure message below.
						if (inputForm.ShowDialog() == DialogResult.OK)
						{
							moduleProp.Name = inputForm.ModuleName;
							// On success the list is reloaded from the database and a success
							// message is shown before returning.
							if (UC_Module.AddModule(moduleProp))
							{
								UC_Module.RefreshModuleInfo();
                                strMessage = GetLanguageInfo("ModuleInputOK");
                                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
                                return;
							}
						}
						else
						{
							return;
						}
						}
					}
				}
                // Reached when the file does not load, item 0 cannot be read, or AddModule fails.
                strMessage = GetLanguageInfo("ModuleInputFail");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
			}
		}

		/// <summary>
		/// 导出灯板
		/// </summary>
		private void ToolStripMenuItem_OutputModule_Click(object sender, System.EventArgs e)
		{
            // Export needs an open database because the selection comes from the database-backed
            // module list.
            string strMessage = "";
			if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseNotOpen");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				return;
			}
			// Switches to the module tab so the selection being exported is the one on screen.
			tabControl.SelectedIndex = 0;
            List<LEDModuleProperty> listModule;
            // A null list leaves the method without doing anything.
            UC_Module.GetSelectModuleInfo(out listModule);
            bool ret = false;
            if (listModule != null)
            {
                // A selection of exactly one goes to a single .module file. Any other count,
                // including zero, opens the bulk export dialog with the whole list.
                if (listModule.Count == 1)
                {
                    // The default name and extension mean that accepting the dialog unchanged
                    // writes ModuleFile.module.
                    SaveFileDialog saveDialog = new SaveFileDialog();
                    saveDialog.CheckPathExists = true;
                    saveDialog.AddExtension = true;
                    saveDialog.DefaultExt = ".module";
                    saveDialog.FileName = "ModuleFile";
                    saveDialog.Filter = "(灯板文件)*.module|*.module";

                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Save mode; ret reports whether the file could be prepared for writing.
                        SyveTra.GigabitSystem.Files.ModuleXml moduleXml = new SyveTra.GigabitSystem.Files.ModuleXml(saveDialog.FileName, Nova.Xml.XmlFile.XmlFileFlag.save, out ret);
                        if (ret)
                        {
                            // The version string is stored as the file's Tag before the module
                            // item is added.
                            moduleXml.Tag = ModuleVersion;
                            // Success returns silently. A failed open or a failed add both end in
                            // the failure message below.
                            if (moduleXml.AddModuleItem(listModule[0]))
                            {
                                return;
                            }
                        }
                        strMessage = GetLanguageInfo("moduleOutputFail");
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, strMessage);
                        return;
                    }
                }
                else
                {
                    // The bulk dialog receives the whole selection and is disposed explicitly once
                    // its modal session ends.
                    Form_OutputModuleInfo outputForm = new Form_OutputModuleInfo();
                    outputForm.UpdateLanguage();
                    outputForm.InitiDataGirdView();
                    outputForm.SetSelectOutputInfo(listModule);
                    outputForm.ShowDialog();
                    outputForm.Dispose();
                }
            }
		}
		#endregion

		#region 箱体操作
		/// <summary>
		/// 添加箱体
		/// </summary>
		private void ToolStripMenuItem_AddCabinet_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 刷新箱体
		/// </summary>
		private void ToolStripMenuItem_RefreshCabinet_Click(object sender, System.EventArgs e)
		{
            // Cabinet refresh follows the module refresh: guard, select tab 1, reload.
            if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                string strMessage = GetLanguageInfo("DataBaseNotOpen");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				return;
			}
			// Selecting tab 1 may also trigger a refresh through SelectedIndexChanged, as on the
			// module side.
			tabControl.SelectedIndex = 1;
			UC_Cabinet.RefreshCabinetInfo();
		}

		/// <summary>
		/// 点击删除菜单中的删除选中箱体,或者删除工具栏的箱体删除按钮时响应
		/// </summary>
		private void ToolStripMenuItem_DelectCabinet_Click(object sender, System.EventArgs e)
		{
            // strTip is the caption for the warning and confirmation boxes.
            string strMessage = "";
            string strTip = GetLanguageInfo("Tip"); ;
            if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseNotOpen");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				return;
			}
			// The selection count is checked before switching to the cabinet tab, the reverse of
			// the module delete order. With zero selected, the user gets a warning and the method
			// returns.
			if (UC_Cabinet.SelectCabinetCount == 0)
			{
                strMessage = GetLanguageInfo("SelectDelectItem");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage, strTip, MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
				return;
			}

			// The tab switch happens only once a selection exists, just before the confirmation
			// box.
			tabControl.SelectedIndex = 1;
            strMessage = GetLanguageInfo("EnterRemoveCabinet");
            if (CustomMessageBox.ShowCustomMessageBox(this, strMessage, strTip, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.OK)
            {
                // A false return from RemoveSelectCabinet is the only case that produces an error
                // message.
                if (!UC_Cabinet.RemoveSelectCabinet())
                {
                    strMessage = GetLanguageInfo("RemoveCabinetFail");
                    CustomMessageBox.ShowCustomMessageBox(this, strMessage);
                }
            }
		}

		/// <summary>
		/// 清空箱体,用于菜单栏里的清空箱体操作
		/// </summary>
		private void ToolStripMenuItem_ClearCabinet_Click(object sender, System.EventArgs e)
		{
            // Clear asks for confirmation and then empties the whole cabinet list.
            string strMessage = "";
            string strTip = GetLanguageInfo("Tip");
            if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseNotOpen");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				return;
			}
			// Shows the cabinet tab before asking.
			tabControl.SelectedIndex = 1;
            
            strMessage = GetLanguageInfo("EnterClearAllCabinet");
            if (CustomMessageBox.ShowCustomMessageBox(this, strMessage, strTip, MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.OK)
            {
                // Runs only when the user confirms with OK.
                UC_Cabinet.ClearCabinetInfo();
            }
		}
		#endregion
		#region 输入输出箱体信息
		/// <summary>
		/// 导入箱体
		/// </summary>
		private void ToolStripMenuItem_InputCabinet_Click(object sender, System.EventArgs e)
		{

            // Importing a cabinet can add modules as well as the cabinet, so both lists are
            // refreshed on success.
            string strMessage = "";
            string strTip = GetLanguageInfo("Tip"); ;
            if (!_moduleCabinetDataBse.IsOpenDataBase)
			{
                strMessage = GetLanguageInfo("DataBaseNotOpen");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				return;
			}
			// Brings the cabinet tab forward for the imported item.
			tabControl.SelectedIndex = 1;

			OpenFileDialog openDialog = new OpenFileDialog();
			// Filter for .cabinet files, with an all-files fallback.
			openDialog.Filter = "(箱体文件)*.cabinet|*.cabinet|(所有文件)*.*|*.*";
			openDialog.CheckFileExists = true;
			openDialog.Multiselect = false;
			openDialog.FileName = "";
			if (openDialog.ShowDialog() == DialogResult.OK)
			{
				// ret starts true and is cleared by any failure below. ready records whether the
				// file loaded at all.
				bool ret = true;
				bool ready = false;
                // ready is set by the constructor in load mode.
                SyveTra.GigabitSystem.Files.CabinetXml cabinetXml = new SyveTra.GigabitSystem.Files.CabinetXml(openDialog.FileName, Nova.Xml.XmlFile.XmlFileFlag.load, out ready);
                if (ready)
				{
                    ICabinetProperty cabinetProp = null;

                    // Only the cabinet at index 0 is read; a failed read clears ret further down.
                    if (cabinetXml.GetCabinetItem(0, out cabinetProp))
					{
						// using disposes the dialog on all paths, including the early returns.
						using (Form_InputCabinetInfo inputForm = new Form_InputCabinetInfo())
						{

                        strMessage = GetLanguageInfo("inputCabinetInfoText");
						inputForm.Text = strMessage;
						
						// The name is editable, and the confirmed name replaces the one read from
						// the file.
						inputForm.CabinetNameReadOnly = false;
						inputForm.DisplayCabinetInfo(cabinetProp);
						if (inputForm.ShowDialog() == DialogResult.OK)
						{
							cabinetProp.Name = inputForm.CabinetName;
							// A regular cabinet has a single module property. The module is added
							// first, and the cabinet is added only if that succeeds.
							if (cabinetProp.CabinetType == CabinetType.Regular)
							{
								RegularCabinetProperty regularConfig = (RegularCabinetProperty)cabinetProp;
								if (UC_Module.AddModule(regularConfig.ModuleProperty))
								{
									if (!UC_Cabinet.AddCabinet(cabinetProp))
									{
										ret = false;
									}
								}
								else
								{
									ret = false;
								}
							}
							else
							{

								// An irregular cabinet lists several modules. Each is added in
								// turn, a failure clears ret without stopping the loop, and the
								// cabinet is added afterwards in every case. Example: with three
								// modules where the second fails, modules one and three and the
								// cabinet are added, ret is false, and the failure message appears
								// without a refresh.
								IrRegularCabinetProperty irRegular = (IrRegularCabinetProperty)cabinetProp;
								for (int i = 0; i < irRegular.ModuleListInCabinet.Count;++i)
								{
									if (!UC_Module.AddModule(irRegular.ModuleListInCabinet[i].ModuleProperty))
									{
										ret = false;
									}
								}
								if (!UC_Cabinet.AddCabinet(cabinetProp))
								{
									ret = false;
								}
							}
							// Both lists are refreshed only on full success, because the import
							// changes the module table as well as the cabinet table.
							if (ret)
							{
								UC_Module.RefreshModuleInfo();
								UC_Cabinet.RefreshCabinetInfo();
                                strMessage = GetLanguageInfo("inputCabinetOK");
                                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
                                return;
							}
						}
						else
						{
							// Cancel returns silently, with no failure message.
							return;
						}
						}
					}
					else
					{
						// Item 0 could not be read from a file that did load.
						ret = false;
					}
				}
				// This covers every failure: file not loaded, item not read, or a module or
				// cabinet add that failed.
				if (!ret ||!ready)
				{
                    strMessage = GetLanguageInfo("inputCabinetFail");
                    CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				}
			}
		}

		/// <summary>
		/// 导出箱体
		/// </summary>
		private void ToolStripMenuItem_OutputCabinet_Click(object sender, System.EventArgs e)
		{
            // Export mirrors the module export: guard, select tab 1, then one file or the bulk
            // dialog.
            string strMessage = "";
            string strTip = GetLanguageInfo("Tip");
            if (!_moduleCabinetDataBse.IsOpenDataBase)
			{

                strMessage = GetLanguageInfo("DataBaseNotOpen");
                CustomMessageBox.ShowCustomMessageBox(this, strMessage);
				return;
			}
			tabControl.SelectedIndex = 1;

			// The cabinet control fills the list from the current selection; a null list ends the
			// method without output.
			List<ICabinetProperty> listCabinet;
			UC_Cabinet.GetSelectCabinetInfo(out listCabinet);
			bool ret = false;
			if (listCabinet != null)
			{
				// Exactly one selected cabinet is written to a .cabinet file; any other count,
				// zero included, goes to the bulk export dialog.
				if (listCabinet.Count == 1)
				{
					SaveFileDialog saveDialog = new SaveFileDialog();
					saveDialog.CheckPathExists = true;
					saveDialog.AddExtension = true;
					saveDialog.DefaultExt = ".cabinet";
					saveDialog.FileName = "CabinetFile";
					saveDialog.Filter = "(箱体文件)*.cabinet|*.cabinet";

                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Save mode; ret reports whether the file is ready for writing.
                        SyveTra.GigabitSystem.Files.CabinetXml cabinetXml = new SyveTra.GigabitSystem.Files.CabinetXml(saveDialog.FileName, Nova.Xml.XmlFile.XmlFileFlag.save, out ret);
                        if (ret)
                        {
                            // CabinetVersion is written as the file's Tag before the cabinet item
                            // is added.
                            cabinetXml.Tag = CabinetVersion;
                            if (cabinetXml.AddCabinetItem(listCabinet[0]))
                            {
                                return;
                            }
                        }
                        strMessage = GetLanguageInfo("outputSelectCabinetFail");
                        CustomMessageBox.ShowCustomMessageBox(this, "导出选中箱体信息失败");
                        return;
                    }
                }
                else
                {
                    // The bulk dialog gets the whole selection and is disposed after ShowDialog
                    // returns.
                    Form_OutputCabinetInfo outputModule = new Form_OutputCabinetInfo();
                    outputModule.UpdateLanguage();
                    outputModule.InitiDataGirdView();
                    outputModule.SetSelectOutputInfo(listCabinet);
                    outputModule.ShowDialog();
                    outputModule.Dispose();
                }
            }
		}

		#endregion
		/// <summary>
		/// 切换Tab页时响应
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// When the tab changes, the shared toolbar buttons take the label set for the new tab
			// and that tab's list is reloaded. Indices other than 0 or 1 change nothing.
			if (tabControl.SelectedIndex == 0)
			{
                toolStripButton_Refresh.Text = ModuleText[0];
                toolStripButton_Delete.Text = ModuleText[1];
                toolStripButton_Clear.Text = ModuleText[2];
                toolStripButton_Output.Text = ModuleText[3];
                toolStripButton_Input.Text = ModuleText[4];

				UC_Module.RefreshModuleInfo();
			}
			else if(tabControl.SelectedIndex == 1)
			{
                toolStripButton_Refresh.Text = CabinetText[0];
                toolStripButton_Delete.Text = CabinetText[1];
                toolStripButton_Clear.Text = CabinetText[2];
                toolStripButton_Output.Text = CabinetText[3];
                toolStripButton_Input.Text = CabinetText[4];

				UC_Cabinet.RefreshCabinetInfo();
			}
		}

        /// <summary>
        /// 点击刷新按钮时响应
        /// </summary>
        private void toolStripButton_Refresh_Click(object sender, EventArgs e)
        {
            // The toolbar buttons have no handlers of their own. Each forwards to the menu handler
            // for the current tab with null sender and args, which those handlers never read.
            if (tabControl.SelectedIndex == 0)
            {
                ToolStripMenuItem_RefreshModule_Click(null, null);
            }
            else if(tabControl.SelectedIndex == 1)
            {
                ToolStripMenuItem_RefreshCabinet_Click(null, null);
            }
           
        }

        /// <summary>
        /// 点击删除按钮时响应
        /// </summary>
        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            
            // Forwards to the delete handler for the visible tab, so the toolbar and the menu
            // follow the same guard and confirmation path.
            if (tabControl.SelectedIndex == 0)
            {
                ToolStripMenuItem_DeleteSelectModule_Click(null,null);
            }
            else if (tabControl.SelectedIndex == 1)
            {
                ToolStripMenuItem_DelectCabinet_Click(null,null);
            }
        }

        /// <summary>
        /// 点击清空按钮时响应
        /// </summary>
        private void toolStripButton_Clear_Click(object sender, EventArgs e)
        {
            // Forwards to the clear handler for the visible tab.
            if (tabControl.SelectedIndex == 0)
            {
                ToolStripMenuItem_ClearModule_Click(null, null);
            }
            else if (tabControl.SelectedIndex == 1)
            {
                ToolStripMenuItem_ClearCabinet_Click(null, null);
            }
        }

        /// <summary>
        /// 点击导入按钮时响应
        /// </summary>
        private void toolStripButton_Input_Click(object sender, EventArgs e)
        {
            // Forwards to the import handler for the visible tab.
            if (tabControl.SelectedIndex == 0)
            {
                ToolStripMenuItem_InputModule_Click(null, null);
            }
            else if (tabControl.SelectedIndex == 1)
            {
                ToolStripMenuItem_InputCabinet_Click(null, null);
            }
        }

        /// <summary>
        /// 点击导出按钮时响应
        /// </summary>
        private void toolStripButton_Output_Click(object sender, EventArgs e)
        {
            // Forwards to the export handler for the visible tab.
            if (tabControl.SelectedIndex == 0)
            {
                ToolStripMenuItem_OutputModule_Click(null, null);
            }
            else if (tabControl.SelectedIndex == 1)
            {
                ToolStripMenuItem_OutputCabinet_Click(null, null);
            }
        }
		#endregion

        /// <summary>
        /// Builds the layout as a four-row table: a 30-pixel menu row, a 52-pixel toolbar row, the
        /// tab control filling the remaining height, and a 26-pixel status row. The database menu
        /// and both Add items are created with Visible set to false. The module page is added first
        /// and the cabinet page second, which gives the indices 0 and 1 that the handlers rely on.
        /// Both user controls start with a null database until Load or an open assigns one.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ModuleCabinet));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Input = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Output = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Clear = new System.Windows.Forms.ToolStripButton();
            this.tabPage_Module = new System.Windows.Forms.TabPage();
            this.UC_Module = new Nova.Control.ModuleCabinetControl.UC_Module();
            this.TableLayoutPanel_Main = new Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Current = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Info = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Cabinet = new System.Windows.Forms.TabPage();
            this.UC_Cabinet = new Nova.Control.ModuleCabinetControl.UC_Cabinet();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_Access = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_OpenAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_NewCreatAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ColseAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Module = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_InputModule = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_OutputModule = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddModule = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RefreshModule = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_DeleteSelectModule = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ClearModule = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Cabient = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_InputCabinet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_OutputCabinet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddCabinet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RefreshCabinet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_DelectCabinet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ClearCabinet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            this.tabPage_Module.SuspendLayout();
            this.TableLayoutPanel_Main.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage_Cabinet.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Input,
            this.toolStripButton_Output,
            this.toolStripSeparator1,
            this.toolStripButton_Refresh,
            this.toolStripButton_Delete,
            this.toolStripButton_Clear});
            this.toolStrip.Location = new System.Drawing.Point(0, 30);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(801, 52);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripButton_Input
            // 
            this.toolStripButton_Input.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Input.Image")));
            this.toolStripButton_Input.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Input.Name = "toolStripButton_Input";
            this.toolStripButton_Input.Size = new System.Drawing.Size(34, 49);
            this.toolStripButton_Input.Text = "导入";
            this.toolStripButton_Input.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Input.Click += new System.EventHandler(this.toolStripButton_Input_Click);
            // 
            // toolStripButton_Output
            // 
            this.toolStripButton_Output.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Output.Image")));
            this.toolStripButton_Output.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Output.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Output.Name = "toolStripButton_Output";
            this.toolStripButton_Output.Size = new System.Drawing.Size(36, 49);
            this.toolStripButton_Output.Text = "导出";
            this.toolStripButton_Output.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Output.Click += new System.EventHandler(this.toolStripButton_Output_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_Refresh
            // 
            this.toolStripButton_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Refresh.Image")));
            this.toolStripButton_Refresh.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton_Refresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Refresh.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton_Refresh.Name = "toolStripButton_Refresh";
            this.toolStripButton_Refresh.Size = new System.Drawing.Size(36, 49);
            this.toolStripButton_Refresh.Text = "刷新";
            this.toolStripButton_Refresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Refresh.Click += new System.EventHandler(this.toolStripButton_Refresh_Click);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Delete.Image")));
            this.toolStripButton_Delete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton_Delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Delete.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Size = new System.Drawing.Size(36, 49);
            this.toolStripButton_Delete.Text = "删除";
            this.toolStripButton_Delete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Delete.Click += new System.EventHandler(this.toolStripButton_Delete_Click);
            // 
            // toolStripButton_Clear
            // 
            this.toolStripButton_Clear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Clear.Image")));
            this.toolStripButton_Clear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton_Clear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Clear.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton_Clear.Name = "toolStripButton_Clear";
            this.toolStripButton_Clear.Size = new System.Drawing.Size(36, 49);
            this.toolStripButton_Clear.Text = "清空";
            this.toolStripButton_Clear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_Clear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Clear.Click += new System.EventHandler(this.toolStripButton_Clear_Click);
            // 
            // tabPage_Module
            // 
            this.tabPage_Module.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_Module.Controls.Add(this.UC_Module);
            this.tabPage_Module.Location = new System.Drawing.Point(4, 21);
            this.tabPage_Module.Name = "tabPage_Module";
            this.tabPage_Module.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Module.Size = new System.Drawing.Size(787, 437);
            this.tabPage_Module.TabIndex = 0;
            this.tabPage_Module.Text = "灯板";
            // 
            // UC_Module
            // 
            this.UC_Module.BackColor = System.Drawing.Color.AliceBlue;
            this.UC_Module.CustomSearch = null;
            this.UC_Module.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UC_Module.IsCustomSearch = false;
            this.UC_Module.IsSupportMoreSelect = true;
            this.UC_Module.Location = new System.Drawing.Point(3, 3);
            this.UC_Module.Margin = new System.Windows.Forms.Padding(0);
            this.UC_Module.ModuleCabinetDataBase = null;
            this.UC_Module.Name = "UC_Module";
            this.UC_Module.Size = new System.Drawing.Size(781, 431);
            this.UC_Module.TabIndex = 0;
            // 
            // TableLayoutPanel_Main
            // 
            this.TableLayoutPanel_Main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TableLayoutPanel_Main.ColumnCount = 1;
            this.TableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel_Main.Controls.Add(this.statusStrip, 0, 3);
            this.TableLayoutPanel_Main.Controls.Add(this.tabControl, 0, 2);
            this.TableLayoutPanel_Main.Controls.Add(this.menuStrip, 0, 0);
            this.TableLayoutPanel_Main.Controls.Add(this.toolStrip, 0, 1);
            this.TableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel_Main.Name = "TableLayoutPanel_Main";
            this.TableLayoutPanel_Main.RowCount = 4;
            this.TableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.TableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TableLayoutPanel_Main.Size = new System.Drawing.Size(801, 576);
            this.TableLayoutPanel_Main.TabIndex = 1;
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.FromArgb(((byte)(203)), ((byte)(225)), ((byte)(252)));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Current,
            this.toolStripStatusLabel_Info});
            this.statusStrip.Location = new System.Drawing.Point(0, 554);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(801, 22);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_Current
            // 
            this.toolStripStatusLabel_Current.Name = "toolStripStatusLabel_Current";
            this.toolStripStatusLabel_Current.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel_Current.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel_Info
            // 
            this.toolStripStatusLabel_Info.Name = "toolStripStatusLabel_Info";
            this.toolStripStatusLabel_Info.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_Module);
            this.tabControl.Controls.Add(this.tabPage_Cabinet);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 85);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(795, 462);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage_Cabinet
            // 
            this.tabPage_Cabinet.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_Cabinet.Controls.Add(this.UC_Cabinet);
            this.tabPage_Cabinet.Location = new System.Drawing.Point(4, 21);
            this.tabPage_Cabinet.Name = "tabPage_Cabinet";
            this.tabPage_Cabinet.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Cabinet.Size = new System.Drawing.Size(787, 437);
            this.tabPage_Cabinet.TabIndex = 1;
            this.tabPage_Cabinet.Text = "箱体";
            // 
            // UC_Cabinet
            // 
            this.UC_Cabinet.BackColor = System.Drawing.Color.AliceBlue;
            this.UC_Cabinet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UC_Cabinet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UC_Cabinet.IsSupportMoreSelect = true;
            this.UC_Cabinet.Location = new System.Drawing.Point(3, 3);
            this.UC_Cabinet.Margin = new System.Windows.Forms.Padding(0);
            this.UC_Cabinet.ModuleCabinetDataBase = null;
            this.UC_Cabinet.Name = "UC_Cabinet";
            this.UC_Cabinet.Size = new System.Drawing.Size(781, 431);
            this.UC_Cabinet.TabIndex = 0;
            // 
            // menuStrip
            // 
            this.menuStrip.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Access,
            this.ToolStripMenuItem_Module,
            this.ToolStripMenuItem_Cabient});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(801, 30);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip1";
            // 
            // ToolStripMenuItem_Access
            // 
            this.ToolStripMenuItem_Access.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_OpenAccess,
            this.ToolStripMenuItem_NewCreatAccess,
            this.ToolStripMenuItem_ColseAccess});
            this.ToolStripMenuItem_Access.Name = "ToolStripMenuItem_Access";
            this.ToolStripMenuItem_Access.Size = new System.Drawing.Size(53, 26);
            this.ToolStripMenuItem_Access.Text = "数据库";
            this.ToolStripMenuItem_Access.Visible = false;
            // 
            // ToolStripMenuItem_OpenAccess
            // 
            this.ToolStripMenuItem_OpenAccess.Name = "ToolStripMenuItem_OpenAccess";
            this.ToolStripMenuItem_OpenAccess.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_OpenAccess.Text = "打开";
            this.ToolStripMenuItem_OpenAccess.Click += new System.EventHandler(this.ToolStripMenuItem_OpenAccess_Click);
            // 
            // ToolStripMenuItem_NewCreatAccess
            // 
            this.ToolStripMenuItem_NewCreatAccess.Name = "ToolStripMenuItem_NewCreatAccess";
            this.ToolStripMenuItem_NewCreatAccess.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_NewCreatAccess.Text = "新建";
            this.ToolStripMenuItem_NewCreatAccess.Click += new System.EventHandler(this.ToolStripMenuItem_NewCreatAccess_Click);
            // 
            // ToolStripMenuItem_ColseAccess
            // 
            this.ToolStripMenuItem_ColseAccess.Name = "ToolStripMenuItem_ColseAccess";
            this.ToolStripMenuItem_ColseAccess.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_ColseAccess.Text = "关闭";
            this.ToolStripMenuItem_ColseAccess.Click += new System.EventHandler(this.ToolStripMenuItem_ColseAccess_Click);
            // 
            // ToolStripMenuItem_Module
            // 
            this.ToolStripMenuItem_Module.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_InputModule,
            this.ToolStripMenuItem_OutputModule,
            this.ToolStripMenuItem_AddModule,
            this.ToolStripMenuItem_RefreshModule,
            this.ToolStripMenuItem_DeleteSelectModule,
            this.ToolStripMenuItem_ClearModule});
            this.ToolStripMenuItem_Module.Name = "ToolStripMenuItem_Module";
            this.ToolStripMenuItem_Module.Size = new System.Drawing.Size(65, 26);
            this.ToolStripMenuItem_Module.Text = "灯板操作";
            // 
            // ToolStripMenuItem_InputModule
            // 
            this.ToolStripMenuItem_InputModule.Name = "ToolStripMenuItem_InputModule";
            this.ToolStripMenuItem_InputModule.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_InputModule.Text = "导入";
            this.ToolStripMenuItem_InputModule.Click += new System.EventHandler(this.ToolStripMenuItem_InputModule_Click);
            // 
            // ToolStripMenuItem_OutputModule
            // 
            this.ToolStripMenuItem_OutputModule.Name = "ToolStripMenuItem_OutputModule";
            this.ToolStripMenuItem_OutputModule.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_OutputModule.Text = "导出";
            this.ToolStripMenuItem_OutputModule.Click += new System.EventHandler(this.ToolStripMenuItem_OutputModule_Click);
            // 
            // ToolStripMenuItem_AddModule
            // 
            this.ToolStripMenuItem_AddModule.Name = "ToolStripMenuItem_AddModule";
            this.ToolStripMenuItem_AddModule.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_AddModule.Text = "添加";
            this.ToolStripMenuItem_AddModule.Visible = false;
            this.ToolStripMenuItem_AddModule.Click += new System.EventHandler(this.ToolStripMenuItem_AddModule_Click);
            // 
            // ToolStripMenuItem_RefreshModule
            // 
            this.ToolStripMenuItem_RefreshModule.Name = "ToolStripMenuItem_RefreshModule";
            this.ToolStripMenuItem_RefreshModule.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_RefreshModule.Text = "刷新";
            this.ToolStripMenuItem_RefreshModule.Click += new System.EventHandler(this.ToolStripMenuItem_RefreshModule_Click);
            // 
            // ToolStripMenuItem_DeleteSelectModule
            // 
            this.ToolStripMenuItem_DeleteSelectModule.Name = "ToolStripMenuItem_DeleteSelectModule";
            this.ToolStripMenuItem_DeleteSelectModule.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_DeleteSelectModule.Text = "删除";
            this.ToolStripMenuItem_DeleteSelectModule.Click += new System.EventHandler(this.ToolStripMenuItem_DeleteSelectModule_Click);
            // 
            // ToolStripMenuItem_ClearModule
            // 
            this.ToolStripMenuItem_ClearModule.Name = "ToolStripMenuItem_ClearModule";
            this.ToolStripMenuItem_ClearModule.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_ClearModule.Text = "清空";
            this.ToolStripMenuItem_ClearModule.Click += new System.EventHandler(this.ToolStripMenuItem_ClearModule_Click);
            // 
            // ToolStripMenuItem_Cabient
            // 
            this.ToolStripMenuItem_Cabient.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_InputCabinet,
            this.ToolStripMenuItem_OutputCabinet,
            this.ToolStripMenuItem_AddCabinet,
            this.ToolStripMenuItem_RefreshCabinet,
            this.ToolStripMenuItem_DelectCabinet,
            this.ToolStripMenuItem_ClearCabinet});
            this.ToolStripMenuItem_Cabient.Name = "ToolStripMenuItem_Cabient";
            this.ToolStripMenuItem_Cabient.Size = new System.Drawing.Size(65, 26);
            this.ToolStripMenuItem_Cabient.Text = "箱体操作";
            // 
            // ToolStripMenuItem_InputCabinet
            // 
            this.ToolStripMenuItem_InputCabinet.Name = "ToolStripMenuItem_InputCabinet";
            this.ToolStripMenuItem_InputCabinet.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_InputCabinet.Text = "导入";
            this.ToolStripMenuItem_InputCabinet.Click += new System.EventHandler(this.ToolStripMenuItem_InputCabinet_Click);
            // 
            // ToolStripMenuItem_OutputCabinet
            // 
            this.ToolStripMenuItem_OutputCabinet.Name = "ToolStripMenuItem_OutputCabinet";
            this.ToolStripMenuItem_OutputCabinet.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_OutputCabinet.Text = "导出";
            this.ToolStripMenuItem_OutputCabinet.Click += new System.EventHandler(this.ToolStripMenuItem_OutputCabinet_Click);
            // 
            // ToolStripMenuItem_AddCabinet
            // 
            this.ToolStripMenuItem_AddCabinet.Name = "ToolStripMenuItem_AddCabinet";
            this.ToolStripMenuItem_AddCabinet.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_AddCabinet.Text = "添加";
            this.ToolStripMenuItem_AddCabinet.Visible = false;
            this.ToolStripMenuItem_AddCabinet.Click += new System.EventHandler(this.ToolStripMenuItem_AddCabinet_Click);
            // 
            // ToolStripMenuItem_RefreshCabinet
            // 
            this.ToolStripMenuItem_RefreshCabinet.Name = "ToolStripMenuItem_RefreshCabinet";
            this.ToolStripMenuItem_RefreshCabinet.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_RefreshCabinet.Text = "刷新";
            this.ToolStripMenuItem_RefreshCabinet.Click += new System.EventHandler(this.ToolStripMenuItem_RefreshCabinet_Click);
            // 
            // ToolStripMenuItem_DelectCabinet
            // 
            this.ToolStripMenuItem_DelectCabinet.Name = "ToolStripMenuItem_DelectCabinet";
            this.ToolStripMenuItem_DelectCabinet.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_DelectCabinet.Text = "删除";
            this.ToolStripMenuItem_DelectCabinet.Click += new System.EventHandler(this.ToolStripMenuItem_DelectCabinet_Click);
            // 
            // ToolStripMenuItem_ClearCabinet
            // 
            this.ToolStripMenuItem_ClearCabinet.Name = "ToolStripMenuItem_ClearCabinet";
            this.ToolStripMenuItem_ClearCabinet.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_ClearCabinet.Text = "清空";
            this.ToolStripMenuItem_ClearCabinet.Click += new System.EventHandler(this.ToolStripMenuItem_ClearCabinet_Click);
            // 
            // Form_ModuleCabinet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(801, 576);
            this.Controls.Add(this.TableLayoutPanel_Main);
            this.Name = "Form_ModuleCabinet";
            this.ShowInTaskbar = true;
            this.Text = "灯板箱体数据操作窗口";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_ModuleCabinet_FormClosed);
            this.Load += new System.EventHandler(this.Form_ModuleCabinet_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabPage_Module.ResumeLayout(false);
            this.TableLayoutPanel_Main.ResumeLayout(false);
            this.TableLayoutPanel_Main.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage_Cabinet.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
