/*
 * Edits the extended register settings of one LED driver chip model for the red, green and blue
 * channels. It offers a normal panel of per-channel controls and an expert grid of raw 16-bit
 * registers. The host hands in a ScanBoardProperty through ScanBdProp, whose chip property is
 * cloned into _extendProperty. Both panels read from and write back to that one object, and a mode
 * switch first copies values out of the panel being left. Send calls SaveDataParam, packs the
 * registers into bytes and writes them to hardware. The reply comes back through
 * CompleteRequestDealing, while the bad-point command waits synchronously for its own callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.Drawing;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Windows.Forms;
using Nova.Control;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    using IO = Nova.IO;
    using Message = Nova.Message; // the page names Nova.Message.Common and Nova.IO.Port relative to Nova
	/// <summary>
	/// Exported through MEF under the base type, so a host composing UC_ChipExtendBase parts can
	/// find this editor without referencing the class directly.
	/// </summary>
	[Export(typeof(UC_ChipExtendBase))] 
    public class UC_MBI6353Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Column headers for the register grid: index, red, green and blue. Translate overwrites
        /// these entries in place, so it must run before InitRegistorList reads them.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Set only by the mode button so that UpDataMode copies values out of the panel being
        /// left; UpDataMode clears it again after use. The switch done at load leaves it false and
        /// so copies nothing.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True only while UpDataMode runs, so the button's TextChanged handler does not rewrite a
        /// label that UpDataMode is setting itself.
        /// </summary>
        private bool _isInitUI = false;
        /// <summary>
        /// Scan-board settings shared with the host. SaveDataParam and the default-value handler
        /// copy its scan type, sub-fields, gray depth and clock P/M/N into the chip property.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Working copy of the chip registers that both panels edit. It stays null until ScanBdProp
        /// is assigned, and the load path reads it without a null check, so the host must assign
        /// ScanBdProp before Load fires.
        /// </summary>
        private ChipMBI6353RGBVExtendProperty _extendProperty;

        private CrystalButton crystalButton_DefalutValue;
        private CrystalButton crystalButton_Send;
        private CrystalButton crystalButton_Advance;
        private Label labelR;
        private Label labelG;
        private Label labelB;
        private Label label_VL;
        private NumericUpDown numUD_RCurrentSetting;
        private NumericUpDown numUD_GCurrentSetting;
        private NumericUpDown numUD_BCurrentSetting;
        private Label label_CurrentSetting;
        private Label lb_Ghost;
        private NumericUpDown numUD_RGhost;
        private NumericUpDown numUD_GGhost;
        private Label lb_CurrentDec;
        private NumericUpDown numUD_RCurrentDec;
        private NumericUpDown numUD_GCurrentDec;
        private NumericUpDown numUD_BCurrentDec;
        private Label label_GhostSave;
		private Panel panel_Normal;
		private Label label_VH;
		private Label label_FboSenseLocation;
		private NumericUpDown numUD_BCurrentAsc;
		private NumericUpDown numUD_GCurrentAsc;
		private NumericUpDown numUD_RCurrentAsc;
		private Label lb_CurrentAsc;
		private NumericUpDown numUD_RReplaceFre;
		private NumericUpDown numUD_GReplaceFre;
		private NumericUpDown numUD_BReplaceFre;
		private Label lb_ReplaceFre;
		private Label lb_VanLevel;
		private Label lb_VanTime;
		private NumericUpDown numUD_BGhost;
		private Label lb_FirstLineLevel;
		private Label lb_CoupEnhan;
        private DataGridView dataGridView_RegistorList;
		private Panel panel_Expert;
		private Label lb_LGreyOrderOpt2;
        private CrystalButton crystalButton_SetConfig;
		private CheckBox checkBox_SetConfig;
		private CheckBox checkBox_RGhostSave;
		private CheckBox checkBox_BGhostSave;
		private CheckBox checkBox_GGhostSave;
		private ComboBox comboBox_BVL;
		private ComboBox comboBox_GVL;
		private ComboBox comboBox_RVL;
		private ComboBox comboBox_BVH;
		private ComboBox comboBox_GVH;
		private ComboBox comboBox_RVH;
		private ComboBox comboBox_BFboSenseLocation;
		private ComboBox comboBox_GFboSenseLocation;
		private ComboBox comboBox_RFboSenseLocation;
		private CheckBox checkBox_FboFunction;
		private Label labe_FboSettingMax;
		private NumericUpDown numericUpDown_BFboSettingMax;
		private NumericUpDown numericUpDown_GFboSettingMax;
		private NumericUpDown numericUpDown_RFboSettingMax;
		private Label label_FboSettingMax;
		private Label label_FboSetting;
		private NumericUpDown numericUpDown_BFboSetting;
		private NumericUpDown numericUpDown_GFboSetting;
		private NumericUpDown numericUpDown_RFboSetting;
		private Label label_FboFunction;
        private Label lb_FboSetting;
		private Label label_BCurrent;
		private Label label_GCurrent;
		private Label label_RCurrent;

        #region 共有接口
        public UC_MBI6353Extend()
        {
            // Sets the chip type identifier from the base class before the designer builds the
            // controls.
            ChipType = new ChipType(0x11F);
            InitializeComponent();
        }


        /// <summary>
        /// ScanBoardProperty属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get 
            {
                // Pushes the current edits into the chip property object held by
                // _scanBoardProperty before returning it, so a caller always reads the latest
                // working values.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipMBI6353RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set 
            {
                // A chip property of any other type leaves _extendProperty untouched; only the
                // scan-board reference below is replaced.
                if (value.ChipPropey is ChipMBI6353RGBVExtendProperty)
                {
                    ChipMBI6353RGBVExtendProperty extendProperty = value.ChipPropey as ChipMBI6353RGBVExtendProperty;
                    // Works on a Clone() of the incoming chip property, so edits reach the
                    // caller's object only through the getter's CopyTo.
                    _extendProperty = (ChipMBI6353RGBVExtendProperty)extendProperty.Clone();
                    _scanBoardProperty.GclkFreqP = _extendProperty.P;
                    _scanBoardProperty.GclkFreqM = _extendProperty.Ms;
                    _scanBoardProperty.GclkFreqN = _extendProperty.Ns;
                }
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// 保存扩展参数列表数据到扩展参数属性类
        /// </summary>
        public override void SaveDataParam()
        {
			// Reads from whichever panel is active. The hidden panel may hold stale values,
			// because values are copied across only when the mode button is clicked.
			if (_extendProperty.IsAdvancedMode == false)
			{
				GetDataFromOrdinary();
			}
			else
			{
				GetDataFromAdvance();
			}
			// ScanType is an enum on the module property; it is cast to int and then narrowed to
			// byte for the register image.
			_extendProperty.ScanType = (byte)(int)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
            _extendProperty.GrayDepth = _scanBoardProperty.GrayDepth;
            _extendProperty.P = _scanBoardProperty.GclkFreqP;
            _extendProperty.Ms = _scanBoardProperty.GclkFreqM;
            _extendProperty.Ns = _scanBoardProperty.GclkFreqN;
        }
        #endregion

        #region UI相关
        // 窗体加载
        private void UC_MBI6353Extend_Load(object sender, EventArgs e)
        {
            //多语言
            Translate();
            // Translate must run before InitRegistorList, which builds the headers from
            // _strRegistor. InitialUC must fill the combo lists before UpDataMode sets
            // SelectedIndex on them.
            InitCurrentGain();
            //加载后的寄存器列表
            InitRegistorList();
			InitialUC();
			//根据当前模式变化显示
			UpDataMode(_extendProperty.IsAdvancedMode);
			// Both panels share the same spot, and visibility alone decides which one shows. Width
			// 688 cuts off the designer's 1397-pixel layout, where the expert panel sat to the
			// right.
			panel_Expert.Location = panel_Normal.Location;
			Size = new Size(688, Size.Height);
        }

		#region  按钮
		//切换模式
		private void crystalButton_Advance_Click(object sender, EventArgs e)
		{
			// Tells UpDataMode to copy values out of the panel being left before showing the other
			// one, so unsaved edits carry across the switch.
			_isClick = true;
			UpDataMode(!_extendProperty.IsAdvancedMode);
		}
        // 默认值
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Falls back to the Chinese prompt when the language table has no MessageBoxContent
            // entry.
            string strTemp = GetLangControlText(base.LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (result == DialogResult.OK)
            {
                // 默认值
                _extendProperty.SetChipRegisterDefaultValue();

				// The defaults overwrite every register. The scan-board-wide fields are stamped
				// back from _scanBoardProperty so they match the current board, as SaveDataParam
				// does.
				_extendProperty.ScanType = (byte)(int)_scanBoardProperty.StandardLedModuleProp.ScanType;
				_extendProperty.SubField = (byte)_scanBoardProperty.SubFields;
				_extendProperty.GrayDepth = _scanBoardProperty.GrayDepth;
				_extendProperty.P = _scanBoardProperty.GclkFreqP;
				_extendProperty.Ms = _scanBoardProperty.GclkFreqM;
				_extendProperty.Ns = _scanBoardProperty.GclkFreqN;

                _scanBoardProperty.ChipPropey = _extendProperty;
                _extendProperty.CopyTo((ScanBdProp.ChipPropey as ChipMBI6353RGBVExtendProperty));

				// Repaints only the visible panel from the reset values and keeps IsAdvancedMode
				// in step with it. The hidden panel picks them up on the next mode switch.
				if (panel_Expert.Visible == true)
				{
					_extendProperty.IsAdvancedMode = true;
					UpdateAdvanceUC();
				}
				else
				{
					_extendProperty.IsAdvancedMode = false;
					UpdateOrdinaryUI();
				}
				// A reset also turns bad-point removal off in both the property and the UI: the
				// checkbox is cleared and the button is disabled.
				crystalButton_SetConfig.Enabled = false;
                _extendProperty.OpenDetection = false;
                _extendProperty.RemoveBadPoint = false;
                checkBox_SetConfig.Checked = false;
            }
        }
        // 发送
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
           SendRegData();
        }
		#region 高级正常模式切换
		private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
		{
			// Any text change not made inside UpDataMode is replaced by the label that matches the
			// visible panel. For example, if the expert grid is showing, the button offers normal
			// mode.
			if (_isInitUI == false)
			{
				string tip = "高级模式";
				if (panel_Expert.Visible == true)
				{
					if (CustomTransform.GetLanguageString("CommonsMode", base.LanguageTable, out tip) == false)
					{
						tip = "普通模式";
					}
				}
				else
				{
					if (CustomTransform.GetLanguageString("SeniorSMode", base.LanguageTable, out tip) == false)
					{
						tip = "高级模式";
					}
				}
				crystalButton_Advance.Text = tip;
			}
		}
		#endregion
		//去除坏点
		private void crystalButton_SetConfig_Click(object sender, EventArgs e)
		{
			// Waits 50 ms and then broadcasts the single byte 0x02 to register address 0x0100009E.
			// SendSynchronizeCmd splits the address into 0x0100 and 0x009E.
			System.Threading.Thread.Sleep(50);
			SendSynchronizeCmd(0x0100009E, new byte[] { 0x02 });
        }
		//设定红绿蓝V电压上下限
		private void comboBox_RVL_SelectedIndexChanged(object sender, EventArgs e)
		{
		    // Rebuilds the high-voltage list when the low-voltage choice changes. Assigning a new
		    // DataSource replaces the list, so the high-voltage selection is reset.
		    comboBox_RVH.DataSource = InitKneeVoUp();
		}
		private void comboBox_GVL_SelectedIndexChanged(object sender, EventArgs e)
		{
			comboBox_GVH.DataSource = InitKneeVoUp();
		}
		private void comboBox_BVL_SelectedIndexChanged(object sender, EventArgs e)
		{
			comboBox_BVH.DataSource = InitKneeVoUp();
		}
		#endregion
		private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string str = string.Empty;

            // The column index is taken from the event, so only the edited cell is checked. Column
            // 0 is read-only and never reaches this handler by editing.
            int row = e.RowIndex;
            int col = e.ColumnIndex;
            
            if (CustomTransform.GetLanguageString("InputDataFormatError", base.LanguageTable, out str) == false)
            {
                str = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Parses the cell as hex. An empty cell throws on Value.ToString() and text that
                // is not hex throws in Convert, and both are caught below. For example, "1A2B"
                // passes, while "10000" gives 65536 and is reset to "0000".
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[row].Cells[col].Value.ToString(), 16);
                if (value < 0 || value > 0xFFFF)
                {
					// Out-of-range input is written back as "0000" rather than rejected, so
					// GetDataFromAdvance can always parse the grid as UInt16.
					dataGridView_RegistorList.Rows[row].Cells[col].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            catch
            {
				dataGridView_RegistorList.Rows[row].Cells[col].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        private void checkBox_FboFunction_CheckedChanged(object sender, EventArgs e)
        {
			// Enables or disables a batch of controls. The six FBO initial and maximum-value boxes
			// follow the checkbox, and the designer starts them disabled.
			Action<System.Windows.Forms.Control[], bool> EnableControlAction = (ctrs, flag) =>
			{
				foreach (System.Windows.Forms.Control ctr in ctrs)
				{
					ctr.Enabled = flag;
				}
			};
			EnableControlAction(new System.Windows.Forms.Control[] { numericUpDown_GFboSetting, numericUpDown_RFboSetting, numericUpDown_BFboSetting, numericUpDown_RFboSettingMax, numericUpDown_GFboSettingMax, numericUpDown_BFboSettingMax }, checkBox_FboFunction.Checked);
		}
		#region 初始化
		// 语言
		private void Translate()
        {
            // Each header falls back to its current Chinese text when the language table has no
            // entry for the key.
            _strRegistor[0] = GetLangControlText(base.LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(base.LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(base.LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(base.LanguageTable, "BlueChip", _strRegistor[3]);

            string str = "";
            if (CustomTransform.GetLanguageString("CurrentGainOfDecayingPoint", base.LanguageTable, out str) == false)
            {
                str = "去坏点电流增益";
            }
        }
        // 电流默认值
        private void InitCurrentGain()
        {
            if (_extendProperty == null)
            {
                return ;
            }
        }
        // 初始化列表
        private void InitRegistorList()
        {
			// Splits the space left after the row header into four equal columns. For example, a
			// 679-pixel grid with a 43-pixel header gives (679-43)/4 = 159 per column.
			int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4;
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
            textColumn.Name = "RegistorIndex";
            textColumn.HeaderText = _strRegistor[0];
            textColumn.DataPropertyName = "RegistorIndex";
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.ReadOnly = true;
			textColumn.Width = width;
			dataGridView_RegistorList.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.Name = "RedChipRegistor";
            textColumn.HeaderText = _strRegistor[1];
            textColumn.DataPropertyName = "RedChipRegistor";
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.ReadOnly = true;
			textColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.Name = "GreenChipRegistor";
            textColumn.HeaderText = _strRegistor[2];
            textColumn.DataPropertyName = "GreenChipRegistor";
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.ReadOnly = true;
			textColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textColumn);

            textColumn = new DataGridViewTextBoxColumn();
            textColumn.Name = "BlueChipRegistor";
            textColumn.HeaderText = _strRegistor[3];
            textColumn.DataPropertyName = "BlueChipRegistor";
            textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textColumn.ReadOnly = true;
			textColumn.Width = width;
            dataGridView_RegistorList.Columns.Add(textColumn);

			dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
			int index = 0;
            // One row per register, REG_LENGTH rows in all. Column 0 shows the 1-based register
            // number, and columns 1 to 3 show the red, green and blue register values as
            // four-digit hex.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 40;
                index = dataGridView_RegistorList.Rows.Add(row);
				dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
				dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
				dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
				dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
				dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
				dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
				dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
				dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
			}
		}
		//默认布局
		private void InitialUC()
		{
			// Each combo gets its own list instance. Combos bound to one shared list share a
			// currency manager in WinForms, and their selections would move together.
			comboBox_RVL.DataSource = InitKneeDown();
			comboBox_GVL.DataSource = InitKneeDown();
			comboBox_BVL.DataSource = InitKneeDown();
			comboBox_RVL.DisplayMember = comboBox_GVL.DisplayMember = comboBox_BVL.DisplayMember = "Name";

			comboBox_RVH.DataSource = InitKneeVoUp();
			comboBox_GVH.DataSource = InitKneeVoUp();
			comboBox_BVH.DataSource = InitKneeVoUp();
			comboBox_RVH.DisplayMember = comboBox_GVH.DisplayMember = comboBox_BVH.DisplayMember = "Name";

			comboBox_RFboSenseLocation.DataSource = InitFBOlocation();
			comboBox_GFboSenseLocation.DataSource = InitFBOlocation();
			comboBox_BFboSenseLocation.DataSource = InitFBOlocation();
			comboBox_RFboSenseLocation.DisplayMember = comboBox_GFboSenseLocation.DisplayMember = comboBox_BFboSenseLocation.DisplayMember = "Name";
		}
		// 下限电压
		private List<ComboBoxDataSet> InitKneeDown()
		{
			// The low-voltage choices step by 0.05 V from 0.3 V. The list index, 0 to 7, is the
			// value stored in VL and read back from SelectedIndex.
			List<ComboBoxDataSet> dataSources = new List<ComboBoxDataSet>();
			dataSources.Add(new ComboBoxDataSet("0.3V", 0));
			dataSources.Add(new ComboBoxDataSet("0.35V", 1));
			dataSources.Add(new ComboBoxDataSet("0.4V", 2));
			dataSources.Add(new ComboBoxDataSet("0.45V", 3));
			dataSources.Add(new ComboBoxDataSet("0.5V", 4));
			dataSources.Add(new ComboBoxDataSet("0.55V", 5));
			dataSources.Add(new ComboBoxDataSet("0.6V", 6));
			dataSources.Add(new ComboBoxDataSet("0.65V", 7));

			return dataSources;
		}
		// 上限电压
		private List<ComboBoxDataSet> InitKneeVoUp()
		{
			List<ComboBoxDataSet> dataSources = new List<ComboBoxDataSet>();
			// Each entry is built from comboBox_RVL's current index, whichever channel's list is
			// being built. For index i the first entry is i*0.5+0.4 V and each later one adds 0.1
			// V, so index 0 gives roughly 0.4 V up to 1.1 V. The index 0 to 7 is stored as VH.
			dataSources.Add(new ComboBoxDataSet((comboBox_RVL.SelectedIndex * 0.5 + 0.3 + 0.1).ToString() + "V", 0));
			dataSources.Add(new ComboBoxDataSet((comboBox_RVL.SelectedIndex * 0.5 + 0.3 + 0.2).ToString() + "V", 1));
			dataSources.Add(new ComboBoxDataSet((comboBox_RVL.SelectedIndex * 0.5 + 0.3 + 0.3).ToString() + "V", 2));
			dataSources.Add(new ComboBoxDataSet((comboBox_RVL.SelectedIndex * 0.5 + 0.3 + 0.4).ToString() + "V", 3));
			dataSources.Add(new ComboBoxDataSet((comboBox_RVL.SelectedIndex * 0.5 + 0.3 + 0.5).ToString() + "V", 4));
			dataSources.Add(new ComboBoxDataSet((comboBox_RVL.SelectedIndex * 0.5 + 0.3 + 0.6).ToString() + "V", 5));
			dataSources.Add(new ComboBoxDataSet((comboBox_RVL.SelectedIndex * 0.5 + 0.3 + 0.7).ToString() + "V", 6));
			dataSources.Add(new ComboBoxDataSet((comboBox_RVL.SelectedIndex * 0.5 + 0.3 + 0.8).ToString() + "V", 7));

			return dataSources;
		}
		// FBO侦测位置
		private List<ComboBoxDataSet> InitFBOlocation()
		{
			// Sixteen detection positions in GCLK periods. The list index, 0 to 15, is what
			// FboSenseLocation stores, not the period count shown.
			List<ComboBoxDataSet> dataSources = new List<ComboBoxDataSet>();
			dataSources.Add(new ComboBoxDataSet("1T GCLK", 0));
			dataSources.Add(new ComboBoxDataSet("3T GCLK", 1));
			dataSources.Add(new ComboBoxDataSet("5T GCLK", 2));
			dataSources.Add(new ComboBoxDataSet("7T GCLK", 3));
			dataSources.Add(new ComboBoxDataSet("9T GCLK", 4));
			dataSources.Add(new ComboBoxDataSet("10T GCLK", 5));
			dataSources.Add(new ComboBoxDataSet("30T GCLK", 6));
			dataSources.Add(new ComboBoxDataSet("50T GCLK", 7));
			dataSources.Add(new ComboBoxDataSet("70T GCLK", 8));
			dataSources.Add(new ComboBoxDataSet("100T GCLK", 9));
			dataSources.Add(new ComboBoxDataSet("150T GCLK", 10));
			dataSources.Add(new ComboBoxDataSet("200T GCLK", 11));
			dataSources.Add(new ComboBoxDataSet("250T GCLK", 12));
			dataSources.Add(new ComboBoxDataSet("300T GCLK", 13));
			dataSources.Add(new ComboBoxDataSet("350T GCLK", 14));
			dataSources.Add(new ComboBoxDataSet("400T GCLK", 15));

			return dataSources;
		}
		#endregion
		#region UI控件赋值    两种模式( 1.本地对象到UI控件赋值(_extendProperty->控件  成员) 2. UI控件赋值到输入源(控件->输入源))
		/// <summary>
		/// 切换高级/普通模式
		/// </summary>
		private void UpDataMode(bool enable)
		{
			// Keeps crystalButton_Advance_TextChanged from overriding the label set below while
			// the switch is in progress.
			_isInitUI = true;
			string text = "";
			if (enable)//true 高级模式
			{
				panel_Expert.Visible = true;
				if (CustomTransform.GetLanguageString("CommonsMode", base.LanguageTable, out text) == false)
				{
					text = "普通模式";
				}
				crystalButton_Advance.Text = text;
				// After a click, values in the normal panel are saved into _extendProperty first,
				// so the grid shows them when it is repainted. The switch done at load skips this.
				if (_isClick == true)
				{
					GetDataFromOrdinary();
					_isClick = false;
				}
				UpdateAdvanceUC();
			}
			else
			{
				panel_Expert.Visible = false;
				if (CustomTransform.GetLanguageString("SeniorSMode", base.LanguageTable, out text) == false)
				{
					text = "高级模式";
				}
				crystalButton_Advance.Text = text;
				if (_isClick == true)
				{
					GetDataFromAdvance();
					_isClick = false;
				}
				UpdateOrdinaryUI();
			}
			// The flag is updated only after both copies, because SaveDataParam later uses it to
			// decide which panel to read.
			_extendProperty.IsAdvancedMode = enable;
			_isInitUI = false;
		}
		// 更新高级UI
		private void UpdateAdvanceUC()
		{
			//显示
			for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
			{
				// Only the three colour columns are refreshed. The rows must already exist from
				// InitRegistorList, and the loop expects at least REG_LENGTH of them.
				dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
				dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
				dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4");
			}
		}
		// 获取高级的数据
		private void GetDataFromAdvance()
		{
			// Reads every grid row back into the register arrays by row index. The arrays must be
			// at least RowCount long, and every cell must hold hex text, which CellEndEdit keeps
			// up.
			if (dataGridView_RegistorList == null)
			{
				return;
			}
			// 赋值到输入源
			for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
			{
				DataGridViewRow row = dataGridView_RegistorList.Rows[i];
				// Hex text becomes UInt16. For example, "00FF" stores 255.
				_extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
				_extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
				_extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
			}
		}
		// 更新普通模式UI
		private void UpdateOrdinaryUI()
		{
			// 赋值到控件
			SetNumericUpDownControlValue(numUD_RCurrentSetting, _extendProperty.RedProperty.CurrentSetting);
			// SetNumericUpDownControlValue comes from the base class. Setting a current value here
			// raises ValueChanged, which refreshes the matching current label.
			SetNumericUpDownControlValue(numUD_GCurrentSetting, _extendProperty.GreenProperty.CurrentSetting);
			SetNumericUpDownControlValue(numUD_BCurrentSetting, _extendProperty.BlueProperty.CurrentSetting);

			SetNumericUpDownControlValue(numUD_RGhost, _extendProperty.RedProperty.Ghost);
			SetNumericUpDownControlValue(numUD_GGhost, _extendProperty.GreenProperty.Ghost);
			SetNumericUpDownControlValue(numUD_BGhost, _extendProperty.BlueProperty.Ghost);
			// One checkbox covers all channels but is stored only in RedProperty.FboFunction.
			// Setting it raises CheckedChanged, which enables or disables the FBO boxes.
			checkBox_FboFunction.Checked = _extendProperty.RedProperty.FboFunction;
			SetNumericUpDownControlValue(numUD_RCurrentDec, _extendProperty.RedProperty.CurrentDec);
			SetNumericUpDownControlValue(numUD_GCurrentDec, _extendProperty.GreenProperty.CurrentDec);
			SetNumericUpDownControlValue(numUD_BCurrentDec, _extendProperty.BlueProperty.CurrentDec);
			SetNumericUpDownControlValue(numUD_RCurrentAsc, _extendProperty.RedProperty.CurrentAsc);
			SetNumericUpDownControlValue(numUD_GCurrentAsc, _extendProperty.GreenProperty.CurrentAsc);
			SetNumericUpDownControlValue(numUD_BCurrentAsc, _extendProperty.BlueProperty.CurrentAsc);

			// The low-voltage indexes are set before the high ones. Each VL change rebuilds its VH
			// list, which would otherwise wipe a VH index that was already set.
			comboBox_RVL.SelectedIndex = _extendProperty.RedProperty.VL;
			comboBox_GVL.SelectedIndex = _extendProperty.GreenProperty.VL;
			comboBox_BVL.SelectedIndex = _extendProperty.BlueProperty.VL;
			comboBox_RVH.SelectedIndex = _extendProperty.RedProperty.VH;
			comboBox_GVH.SelectedIndex = _extendProperty.GreenProperty.VH;
			comboBox_BVH.SelectedIndex = _extendProperty.BlueProperty.VH;
			comboBox_RFboSenseLocation.SelectedIndex = _extendProperty.RedProperty.FboSenseLocation;
			comboBox_GFboSenseLocation.SelectedIndex = _extendProperty.GreenProperty.FboSenseLocation;
			comboBox_BFboSenseLocation.SelectedIndex = _extendProperty.BlueProperty.FboSenseLocation;
			SetNumericUpDownControlValue(numUD_RReplaceFre, _extendProperty.RedProperty.ReplaceFre);
			SetNumericUpDownControlValue(numUD_GReplaceFre, _extendProperty.GreenProperty.ReplaceFre);
			SetNumericUpDownControlValue(numUD_BReplaceFre, _extendProperty.BlueProperty.ReplaceFre);
			checkBox_RGhostSave.Checked = _extendProperty.RedProperty.GhostSave;
			checkBox_GGhostSave.Checked = _extendProperty.GreenProperty.GhostSave;
			checkBox_BGhostSave.Checked = _extendProperty.BlueProperty.GhostSave;
			SetNumericUpDownControlValue(numericUpDown_RFboSettingMax, _extendProperty.RedProperty.FboSettingMax);
			SetNumericUpDownControlValue(numericUpDown_GFboSettingMax, _extendProperty.GreenProperty.FboSettingMax);
			SetNumericUpDownControlValue(numericUpDown_BFboSettingMax, _extendProperty.BlueProperty.FboSettingMax);
			SetNumericUpDownControlValue(numericUpDown_RFboSetting, _extendProperty.RedProperty.FboSetting);
			SetNumericUpDownControlValue(numericUpDown_GFboSetting, _extendProperty.GreenProperty.FboSetting);
			SetNumericUpDownControlValue(numericUpDown_BFboSetting, _extendProperty.BlueProperty.FboSetting);
			// Bad-point removal can only be triggered while OpenDetection is on, so the button
			// follows the checkbox here.
			checkBox_SetConfig.Checked = _extendProperty.OpenDetection;
			crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
		}
		// 获取普通模式的数据
		private void GetDataFromOrdinary()
		{
			// The NumericUpDown maxima (255, 7 and 3) keep every value within byte range before
			// the cast.
			_extendProperty.RedProperty.CurrentSetting = (byte)numUD_RCurrentSetting.Value;
			_extendProperty.GreenProperty.CurrentSetting = (byte)numUD_GCurrentSetting.Value;
			_extendProperty.BlueProperty.CurrentSetting = (byte)numUD_BCurrentSetting.Value;

			_extendProperty.RedProperty.Ghost = (byte)numUD_RGhost.Value;
			_extendProperty.GreenProperty.Ghost = (byte)numUD_GGhost.Value;
			_extendProperty.BlueProperty.Ghost = (byte)numUD_BGhost.Value;
			// The shared FBO checkbox is saved only to the red channel, as in UpdateOrdinaryUI.
			_extendProperty.RedProperty.FboFunction = checkBox_FboFunction.Checked;
			_extendProperty.RedProperty.CurrentAsc = (byte)numUD_RCurrentAsc.Value;
			_extendProperty.GreenProperty.CurrentAsc = (byte)numUD_GCurrentAsc.Value;
			_extendProperty.BlueProperty.CurrentAsc = (byte)numUD_BCurrentAsc.Value;
			_extendProperty.RedProperty.CurrentDec = (byte)numUD_RCurrentDec.Value;
			_extendProperty.GreenProperty.CurrentDec = (byte)numUD_GCurrentDec.Value;
			_extendProperty.BlueProperty.CurrentDec = (byte)numUD_BCurrentDec.Value;
			_extendProperty.RedProperty.VL = (byte)comboBox_RVL.SelectedIndex;
			_extendProperty.GreenProperty.VL = (byte)comboBox_GVL.SelectedIndex;
			_extendProperty.BlueProperty.VL = (byte)comboBox_BVL.SelectedIndex;
			_extendProperty.RedProperty.VH = (byte)comboBox_RVH.SelectedIndex;
			_extendProperty.GreenProperty.VH = (byte)comboBox_GVH.SelectedIndex;
			_extendProperty.BlueProperty.VH = (byte)comboBox_BVH.SelectedIndex;
			_extendProperty.RedProperty.FboSenseLocation = (byte)comboBox_RFboSenseLocation.SelectedIndex;
			_extendProperty.GreenProperty.FboSenseLocation = (byte)comboBox_GFboSenseLocation.SelectedIndex;
			_extendProperty.BlueProperty.FboSenseLocation = (byte)comboBox_BFboSenseLocation.SelectedIndex;
			_extendProperty.RedProperty.ReplaceFre = (byte)numUD_RReplaceFre.Value;
			_extendProperty.GreenProperty.ReplaceFre = (byte)numUD_GReplaceFre.Value;
			_extendProperty.BlueProperty.ReplaceFre = (byte)numUD_BReplaceFre.Value;
			_extendProperty.RedProperty.FboSettingMax = (byte)numericUpDown_RFboSettingMax.Value;
			_extendProperty.GreenProperty.FboSettingMax = (byte)numericUpDown_GFboSettingMax.Value;
			_extendProperty.BlueProperty.FboSettingMax = (byte)numericUpDown_BFboSettingMax.Value;
			_extendProperty.RedProperty.GhostSave = checkBox_RGhostSave.Checked;
			_extendProperty.GreenProperty.GhostSave = checkBox_GGhostSave.Checked;
			_extendProperty.BlueProperty.GhostSave = checkBox_BGhostSave.Checked;

			_extendProperty.RedProperty.FboSetting = (byte)numericUpDown_RFboSetting.Value;
			_extendProperty.GreenProperty.FboSetting = (byte)numericUpDown_GFboSetting.Value;
			_extendProperty.BlueProperty.FboSetting = (byte)numericUpDown_BFboSetting.Value;
        }


        
        #endregion
        #region 通信交互函数,数据组包发送
        private void SendRegData()
        {
            // Nothing is sent before ScanBdProp has supplied a chip property.
            if (_extendProperty == null)
            {
                return ;
            }

            // Saves the active panel and the scan-board fields first, so the packed bytes match
            // what the user sees.
            SaveDataParam();
            byte[] bytes = _extendProperty.GetSpecialGroupBytes();
			if (bytes != null)
			{
				// The tag identifies this request in CompleteRequestDealing, which shows the
				// send-success message for it.
				SendRegDataToHW(0x1B000000, bytes, "SendRegistorDataToHW");
			}
        }

        protected override void CompleteRequestDealing(object sender, Message.Common.CompletePackageRequestEventArgs e)
        {
            // Completion can arrive off the UI thread. When it does, the else branch re-enters
            // this method through Invoke before any UI is touched.
            if (InvokeRequired == false)
            {
                String strTemp = string.Empty;
                // A request counts as successful only when all three hold: ack code zero,
                // communication success and package result ok.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == IO.Port.CommResults.Success) && (e.Request.PackResult == Message.Common.PackageResults.ok))
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (CustomTransform.GetLanguageString("SendExtendDataSuccessd", base.LanguageTable, out strTemp) == false)
                        {
                            strTemp = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Infomation);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        // For the bad-point tag, a message appears only when the option is
                        // unchecked, confirming it was turned off. When it is checked, nothing is
                        // shown.
                        if (!checkBox_SetConfig.Checked)
                        {
                            // 发送成功
                            if (CustomTransform.GetLanguageString("SetFunSuccessed", base.LanguageTable, out strTemp) == false)
                            {
                                strTemp = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Infomation);
                        }
                    }
                }
                else  //	Error
                {
                    // 发送错误
                    if (CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out strTemp) == false)
                    {
                        strTemp = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    return;
                }
            }
            else
            {
                // Re-dispatches the same sender and arguments onto the control's thread, and that
                // call takes the InvokeRequired == false branch.
                Message.Common.CompletePackageRequestEventHandler ed = new Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(ed, new object[] { sender, e });
            }
        }

        #region 同步命令组包函数
        /// <summary>
        /// 打开总控，执行去坏点等命令
        /// </summary>
        private bool SendSynchronizeCmd(UInt32 address, byte[] data)
        {
            // Written by the completion callback and read after the wait. The AutoResetEvent
            // orders the two, so the read sees the callback's value.
            bool isSuccess = false;
            System.Threading.AutoResetEvent mutex = new System.Threading.AutoResetEvent(false);
            // Builds a broadcast write to every sender, port and scan board on the selected port.
            // The 32-bit address is split into its high and low 16-bit halves.
            Message.Common.PackageRequestWriteData sendPack = new Message.Common.PackageRequestWriteData(
                base.SelectedPortName,
                0xFE,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                0x01,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (ushort)(address >> 16), (ushort)(address & 0xFFFF),
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null, false,
                data, data.Length,
                null,
                delegate(object sender, Message.Common.CompletePackageRequestEventArgs obj)
                {
                    isSuccess = false;
                    // Any one of the three conditions counts as success here, unlike
                    // CompleteRequestDealing, which requires all three.
                    if ((obj.Request.AckCode == 0) || (obj.Request.CommResult == IO.Port.CommResults.Success) || (obj.Request.PackResult == Message.Common.PackageResults.ok))
                    {
                        // 发送成功
                        isSuccess = true;
                    }
                    mutex.Set();
                });
            // Returns false right away if the proxy refuses the request, without waiting for a
            // callback.
            if (!ServerProxy.SendRequestWriteData(sendPack))
            {
                return false;
            }

            // Blocks the calling thread (the UI thread when called from the button) for up to 5000
            // ms. A callback that never comes gives false.
            if (!mutex.WaitOne(5000))
            {
                return false;
            }
            return isSuccess;
        }
        #endregion
		#endregion
		private void numUD_RCurrentSetting_ValueChanged(object sender, EventArgs e)
		{
			// Maps the 0 to 255 setting onto a 25 to 100 display using decimal arithmetic. The int
			// cast drops fractions before the integer division by 100. For example, 29 gives
			// 29/255*7500 ≈ 852.9, then 852, then 852/100 = 8, so the label shows 33.
			label_RCurrent.Text = (25 + (int)(numUD_RCurrentSetting.Value / 255 * 75 * 100) / 100).ToString();
		}

		private void numUD_GCurrentSetting_ValueChanged(object sender, EventArgs e)
		{
			label_GCurrent.Text = (25 + (int)(numUD_GCurrentSetting.Value / 255 * 75 * 100) / 100).ToString();
		}

		private void numUD_BCurrentSetting_ValueChanged(object sender, EventArgs e)
		{
			label_BCurrent.Text = (25 + (int)(numUD_BCurrentSetting.Value / 255 * 75 * 100) / 100).ToString();
		}
		#endregion

		#region Component Designer generated code
		protected override void Dispose(bool disposing) 
        {
            // Releases the designer's component container. The child controls are disposed by the
            // base Dispose.
            if(disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// Designer layout. The start values set here (for example, current settings 29, 25 and 23)
		/// are overwritten at load by UpdateOrdinaryUI from _extendProperty, and Load then moves
		/// panel_Expert on top of panel_Normal.
		/// </summary>
		private void InitializeComponent()
        {
			this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
			this.crystalButton_Send = new Nova.Control.CrystalButton();
			this.crystalButton_Advance = new Nova.Control.CrystalButton();
			this.labelR = new System.Windows.Forms.Label();
			this.labelG = new System.Windows.Forms.Label();
			this.labelB = new System.Windows.Forms.Label();
			this.label_VL = new System.Windows.Forms.Label();
			this.numUD_RCurrentSetting = new System.Windows.Forms.NumericUpDown();
			this.numUD_GCurrentSetting = new System.Windows.Forms.NumericUpDown();
			this.numUD_BCurrentSetting = new System.Windows.Forms.NumericUpDown();
			this.label_CurrentSetting = new System.Windows.Forms.Label();
			this.lb_Ghost = new System.Windows.Forms.Label();
			this.numUD_RGhost = new System.Windows.Forms.NumericUpDown();
			this.numUD_GGhost = new System.Windows.Forms.NumericUpDown();
			this.numUD_BGhost = new System.Windows.Forms.NumericUpDown();
			this.lb_CurrentDec = new System.Windows.Forms.Label();
			this.numUD_RCurrentDec = new System.Windows.Forms.NumericUpDown();
			this.numUD_GCurrentDec = new System.Windows.Forms.NumericUpDown();
			this.numUD_BCurrentDec = new System.Windows.Forms.NumericUpDown();
			this.label_GhostSave = new System.Windows.Forms.Label();
			this.panel_Normal = new System.Windows.Forms.Panel();
			this.label_BCurrent = new System.Windows.Forms.Label();
			this.label_GCurrent = new System.Windows.Forms.Label();
			this.label_RCurrent = new System.Windows.Forms.Label();
			this.labe_FboSettingMax = new System.Windows.Forms.Label();
			this.numericUpDown_BFboSettingMax = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GFboSettingMax = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RFboSettingMax = new System.Windows.Forms.NumericUpDown();
			this.label_FboSettingMax = new System.Windows.Forms.Label();
			this.label_FboSetting = new System.Windows.Forms.Label();
			this.numericUpDown_BFboSetting = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GFboSetting = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RFboSetting = new System.Windows.Forms.NumericUpDown();
			this.checkBox_FboFunction = new System.Windows.Forms.CheckBox();
			this.label_FboFunction = new System.Windows.Forms.Label();
			this.comboBox_BFboSenseLocation = new System.Windows.Forms.ComboBox();
			this.comboBox_GFboSenseLocation = new System.Windows.Forms.ComboBox();
			this.comboBox_RFboSenseLocation = new System.Windows.Forms.ComboBox();
			this.comboBox_BVH = new System.Windows.Forms.ComboBox();
			this.comboBox_GVH = new System.Windows.Forms.ComboBox();
			this.comboBox_RVH = new System.Windows.Forms.ComboBox();
			this.comboBox_BVL = new System.Windows.Forms.ComboBox();
			this.comboBox_GVL = new System.Windows.Forms.ComboBox();
			this.comboBox_RVL = new System.Windows.Forms.ComboBox();
			this.checkBox_BGhostSave = new System.Windows.Forms.CheckBox();
			this.checkBox_GGhostSave = new System.Windows.Forms.CheckBox();
			this.checkBox_RGhostSave = new System.Windows.Forms.CheckBox();
			this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
			this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
			this.lb_LGreyOrderOpt2 = new System.Windows.Forms.Label();
			this.lb_FirstLineLevel = new System.Windows.Forms.Label();
			this.lb_CoupEnhan = new System.Windows.Forms.Label();
			this.lb_VanTime = new System.Windows.Forms.Label();
			this.lb_VanLevel = new System.Windows.Forms.Label();
			this.numUD_RReplaceFre = new System.Windows.Forms.NumericUpDown();
			this.numUD_GReplaceFre = new System.Windows.Forms.NumericUpDown();
			this.numUD_BReplaceFre = new System.Windows.Forms.NumericUpDown();
			this.lb_ReplaceFre = new System.Windows.Forms.Label();
			this.numUD_BCurrentAsc = new System.Windows.Forms.NumericUpDown();
			this.numUD_GCurrentAsc = new System.Windows.Forms.NumericUpDown();
			this.numUD_RCurrentAsc = new System.Windows.Forms.NumericUpDown();
			this.lb_CurrentAsc = new System.Windows.Forms.Label();
			this.lb_FboSetting = new System.Windows.Forms.Label();
			this.label_VH = new System.Windows.Forms.Label();
			this.label_FboSenseLocation = new System.Windows.Forms.Label();
			this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
			this.panel_Expert = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RCurrentSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GCurrentSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_BCurrentSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RGhost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GGhost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_BGhost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RCurrentDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GCurrentDec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_BCurrentDec)).BeginInit();
			this.panel_Normal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFboSettingMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFboSettingMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFboSettingMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFboSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFboSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFboSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RReplaceFre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GReplaceFre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_BReplaceFre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_BCurrentAsc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GCurrentAsc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RCurrentAsc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
			this.panel_Expert.SuspendLayout();
			this.SuspendLayout();
			// 
			// crystalButton_DefalutValue
			// 
			this.crystalButton_DefalutValue.AutoEllipsis = true;
			this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
			this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_DefalutValue.IsButtonFoucs = false;
			this.crystalButton_DefalutValue.Location = new System.Drawing.Point(429, 637);
			this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
			this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 31);
			this.crystalButton_DefalutValue.TabIndex = 283;
			this.crystalButton_DefalutValue.Text = "默认设置";
			this.crystalButton_DefalutValue.Transparency = 50;
			this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
			this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
			// 
			// crystalButton_Send
			// 
			this.crystalButton_Send.AutoEllipsis = true;
			this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_Send.ButtonCornorRadius = 5;
			this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_Send.IsButtonFoucs = false;
			this.crystalButton_Send.Location = new System.Drawing.Point(563, 638);
			this.crystalButton_Send.Name = "crystalButton_Send";
			this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
			this.crystalButton_Send.TabIndex = 282;
			this.crystalButton_Send.Text = "发送";
			this.crystalButton_Send.Transparency = 50;
			this.crystalButton_Send.UseVisualStyleBackColor = false;
			this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
			// 
			// crystalButton_Advance
			// 
			this.crystalButton_Advance.AutoEllipsis = true;
			this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_Advance.ButtonCornorRadius = 5;
			this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_Advance.IsButtonFoucs = false;
			this.crystalButton_Advance.Location = new System.Drawing.Point(6, 637);
			this.crystalButton_Advance.Name = "crystalButton_Advance";
			this.crystalButton_Advance.Size = new System.Drawing.Size(103, 31);
			this.crystalButton_Advance.TabIndex = 281;
			this.crystalButton_Advance.Text = "高级模式";
			this.crystalButton_Advance.Transparency = 50;
			this.crystalButton_Advance.UseVisualStyleBackColor = false;
			this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_Advance_TextChanged);
			this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
			// 
			// labelR
			// 
			this.labelR.BackColor = System.Drawing.Color.Red;
			this.labelR.Location = new System.Drawing.Point(185, 14);
			this.labelR.Name = "labelR";
			this.labelR.Size = new System.Drawing.Size(29, 25);
			this.labelR.TabIndex = 213;
			this.labelR.Tag = "";
			this.labelR.Text = "R";
			this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelG
			// 
			this.labelG.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelG.BackColor = System.Drawing.Color.LimeGreen;
			this.labelG.Location = new System.Drawing.Point(332, 13);
			this.labelG.Name = "labelG";
			this.labelG.Size = new System.Drawing.Size(29, 25);
			this.labelG.TabIndex = 214;
			this.labelG.Tag = "";
			this.labelG.Text = "G";
			this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelB
			// 
			this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelB.Location = new System.Drawing.Point(490, 14);
			this.labelB.Name = "labelB";
			this.labelB.Size = new System.Drawing.Size(29, 25);
			this.labelB.TabIndex = 215;
			this.labelB.Tag = "";
			this.labelB.Text = "B";
			this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_VL
			// 
			this.label_VL.AutoEllipsis = true;
			this.label_VL.Location = new System.Drawing.Point(16, 199);
			this.label_VL.Name = "label_VL";
			this.label_VL.Size = new System.Drawing.Size(106, 17);
			this.label_VL.TabIndex = 478;
			this.label_VL.Text = "通道下限电压:";
			this.label_VL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numUD_RCurrentSetting
			// 
			this.numUD_RCurrentSetting.Location = new System.Drawing.Point(169, 54);
			this.numUD_RCurrentSetting.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numUD_RCurrentSetting.Name = "numUD_RCurrentSetting";
			this.numUD_RCurrentSetting.Size = new System.Drawing.Size(67, 21);
			this.numUD_RCurrentSetting.TabIndex = 506;
			this.numUD_RCurrentSetting.Value = new decimal(new int[] {
            29,
            0,
            0,
            0});
			this.numUD_RCurrentSetting.ValueChanged += new System.EventHandler(this.numUD_RCurrentSetting_ValueChanged);
			// 
			// numUD_GCurrentSetting
			// 
			this.numUD_GCurrentSetting.Location = new System.Drawing.Point(322, 54);
			this.numUD_GCurrentSetting.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numUD_GCurrentSetting.Name = "numUD_GCurrentSetting";
			this.numUD_GCurrentSetting.Size = new System.Drawing.Size(67, 21);
			this.numUD_GCurrentSetting.TabIndex = 505;
			this.numUD_GCurrentSetting.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.numUD_GCurrentSetting.ValueChanged += new System.EventHandler(this.numUD_GCurrentSetting_ValueChanged);
			// 
			// numUD_BCurrentSetting
			// 
			this.numUD_BCurrentSetting.Location = new System.Drawing.Point(473, 54);
			this.numUD_BCurrentSetting.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numUD_BCurrentSetting.Name = "numUD_BCurrentSetting";
			this.numUD_BCurrentSetting.Size = new System.Drawing.Size(67, 21);
			this.numUD_BCurrentSetting.TabIndex = 504;
			this.numUD_BCurrentSetting.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numUD_BCurrentSetting.ValueChanged += new System.EventHandler(this.numUD_BCurrentSetting_ValueChanged);
			// 
			// label_CurrentSetting
			// 
			this.label_CurrentSetting.Location = new System.Drawing.Point(16, 56);
			this.label_CurrentSetting.Name = "label_CurrentSetting";
			this.label_CurrentSetting.Size = new System.Drawing.Size(106, 17);
			this.label_CurrentSetting.TabIndex = 503;
			this.label_CurrentSetting.Text = "全局电流设置:";
			// 
			// lb_Ghost
			// 
			this.lb_Ghost.Location = new System.Drawing.Point(16, 83);
			this.lb_Ghost.Name = "lb_Ghost";
			this.lb_Ghost.Size = new System.Drawing.Size(106, 17);
			this.lb_Ghost.TabIndex = 507;
			this.lb_Ghost.Text = "解鬼影电流：";
			// 
			// numUD_RGhost
			// 
			this.numUD_RGhost.Location = new System.Drawing.Point(169, 81);
			this.numUD_RGhost.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numUD_RGhost.Name = "numUD_RGhost";
			this.numUD_RGhost.Size = new System.Drawing.Size(67, 21);
			this.numUD_RGhost.TabIndex = 508;
			this.numUD_RGhost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numUD_GGhost
			// 
			this.numUD_GGhost.Location = new System.Drawing.Point(322, 81);
			this.numUD_GGhost.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numUD_GGhost.Name = "numUD_GGhost";
			this.numUD_GGhost.Size = new System.Drawing.Size(67, 21);
			this.numUD_GGhost.TabIndex = 509;
			this.numUD_GGhost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numUD_BGhost
			// 
			this.numUD_BGhost.Location = new System.Drawing.Point(473, 81);
			this.numUD_BGhost.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numUD_BGhost.Name = "numUD_BGhost";
			this.numUD_BGhost.Size = new System.Drawing.Size(67, 21);
			this.numUD_BGhost.TabIndex = 510;
			this.numUD_BGhost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// lb_CurrentDec
			// 
			this.lb_CurrentDec.Location = new System.Drawing.Point(16, 140);
			this.lb_CurrentDec.Name = "lb_CurrentDec";
			this.lb_CurrentDec.Size = new System.Drawing.Size(127, 17);
			this.lb_CurrentDec.TabIndex = 511;
			this.lb_CurrentDec.Text = "通道电流下降斜率：";
			// 
			// numUD_RCurrentDec
			// 
			this.numUD_RCurrentDec.Location = new System.Drawing.Point(169, 137);
			this.numUD_RCurrentDec.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numUD_RCurrentDec.Name = "numUD_RCurrentDec";
			this.numUD_RCurrentDec.Size = new System.Drawing.Size(67, 21);
			this.numUD_RCurrentDec.TabIndex = 514;
			this.numUD_RCurrentDec.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
			// 
			// numUD_GCurrentDec
			// 
			this.numUD_GCurrentDec.Location = new System.Drawing.Point(322, 137);
			this.numUD_GCurrentDec.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numUD_GCurrentDec.Name = "numUD_GCurrentDec";
			this.numUD_GCurrentDec.Size = new System.Drawing.Size(67, 21);
			this.numUD_GCurrentDec.TabIndex = 513;
			this.numUD_GCurrentDec.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// numUD_BCurrentDec
			// 
			this.numUD_BCurrentDec.Location = new System.Drawing.Point(473, 137);
			this.numUD_BCurrentDec.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numUD_BCurrentDec.Name = "numUD_BCurrentDec";
			this.numUD_BCurrentDec.Size = new System.Drawing.Size(67, 21);
			this.numUD_BCurrentDec.TabIndex = 512;
			this.numUD_BCurrentDec.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// label_GhostSave
			// 
			this.label_GhostSave.Location = new System.Drawing.Point(16, 111);
			this.label_GhostSave.Name = "label_GhostSave";
			this.label_GhostSave.Size = new System.Drawing.Size(106, 17);
			this.label_GhostSave.TabIndex = 515;
			this.label_GhostSave.Text = "解鬼影开关：";
			// 
			// panel_Normal
			// 
			this.panel_Normal.AutoScroll = true;
			this.panel_Normal.Controls.Add(this.label_BCurrent);
			this.panel_Normal.Controls.Add(this.label_GCurrent);
			this.panel_Normal.Controls.Add(this.label_RCurrent);
			this.panel_Normal.Controls.Add(this.labe_FboSettingMax);
			this.panel_Normal.Controls.Add(this.numericUpDown_BFboSettingMax);
			this.panel_Normal.Controls.Add(this.numericUpDown_GFboSettingMax);
			this.panel_Normal.Controls.Add(this.numericUpDown_RFboSettingMax);
			this.panel_Normal.Controls.Add(this.label_FboSettingMax);
			this.panel_Normal.Controls.Add(this.label_FboSetting);
			this.panel_Normal.Controls.Add(this.numericUpDown_BFboSetting);
			this.panel_Normal.Controls.Add(this.numericUpDown_GFboSetting);
			this.panel_Normal.Controls.Add(this.numericUpDown_RFboSetting);
			this.panel_Normal.Controls.Add(this.checkBox_FboFunction);
			this.panel_Normal.Controls.Add(this.label_FboFunction);
			this.panel_Normal.Controls.Add(this.comboBox_BFboSenseLocation);
			this.panel_Normal.Controls.Add(this.comboBox_GFboSenseLocation);
			this.panel_Normal.Controls.Add(this.comboBox_RFboSenseLocation);
			this.panel_Normal.Controls.Add(this.comboBox_BVH);
			this.panel_Normal.Controls.Add(this.comboBox_GVH);
			this.panel_Normal.Controls.Add(this.comboBox_RVH);
			this.panel_Normal.Controls.Add(this.comboBox_BVL);
			this.panel_Normal.Controls.Add(this.comboBox_GVL);
			this.panel_Normal.Controls.Add(this.comboBox_RVL);
			this.panel_Normal.Controls.Add(this.checkBox_BGhostSave);
			this.panel_Normal.Controls.Add(this.checkBox_GGhostSave);
			this.panel_Normal.Controls.Add(this.checkBox_RGhostSave);
			this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
			this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
			this.panel_Normal.Controls.Add(this.lb_LGreyOrderOpt2);
			this.panel_Normal.Controls.Add(this.lb_FirstLineLevel);
			this.panel_Normal.Controls.Add(this.lb_CoupEnhan);
			this.panel_Normal.Controls.Add(this.lb_VanTime);
			this.panel_Normal.Controls.Add(this.lb_VanLevel);
			this.panel_Normal.Controls.Add(this.numUD_RReplaceFre);
			this.panel_Normal.Controls.Add(this.numUD_GReplaceFre);
			this.panel_Normal.Controls.Add(this.numUD_BReplaceFre);
			this.panel_Normal.Controls.Add(this.lb_ReplaceFre);
			this.panel_Normal.Controls.Add(this.numUD_BCurrentAsc);
			this.panel_Normal.Controls.Add(this.numUD_GCurrentAsc);
			this.panel_Normal.Controls.Add(this.numUD_RCurrentAsc);
			this.panel_Normal.Controls.Add(this.lb_CurrentAsc);
			this.panel_Normal.Controls.Add(this.lb_FboSetting);
			this.panel_Normal.Controls.Add(this.label_VH);
			this.panel_Normal.Controls.Add(this.label_FboSenseLocation);
			this.panel_Normal.Controls.Add(this.label_GhostSave);
			this.panel_Normal.Controls.Add(this.numUD_BCurrentDec);
			this.panel_Normal.Controls.Add(this.numUD_GCurrentDec);
			this.panel_Normal.Controls.Add(this.numUD_RCurrentDec);
			this.panel_Normal.Controls.Add(this.lb_CurrentDec);
			this.panel_Normal.Controls.Add(this.numUD_BGhost);
			this.panel_Normal.Controls.Add(this.numUD_GGhost);
			this.panel_Normal.Controls.Add(this.numUD_RGhost);
			this.panel_Normal.Controls.Add(this.lb_Ghost);
			this.panel_Normal.Controls.Add(this.label_CurrentSetting);
			this.panel_Normal.Controls.Add(this.numUD_BCurrentSetting);
			this.panel_Normal.Controls.Add(this.numUD_GCurrentSetting);
			this.panel_Normal.Controls.Add(this.numUD_RCurrentSetting);
			this.panel_Normal.Controls.Add(this.label_VL);
			this.panel_Normal.Controls.Add(this.labelB);
			this.panel_Normal.Controls.Add(this.labelG);
			this.panel_Normal.Controls.Add(this.labelR);
			this.panel_Normal.Location = new System.Drawing.Point(6, 9);
			this.panel_Normal.Name = "panel_Normal";
			this.panel_Normal.Size = new System.Drawing.Size(679, 443);
			this.panel_Normal.TabIndex = 284;
			// 
			// label_BCurrent
			// 
			this.label_BCurrent.AutoSize = true;
			this.label_BCurrent.Location = new System.Drawing.Point(543, 59);
			this.label_BCurrent.Name = "label_BCurrent";
			this.label_BCurrent.Size = new System.Drawing.Size(59, 12);
			this.label_BCurrent.TabIndex = 654;
			this.label_BCurrent.Text = "（0~255）";
			// 
			// label_GCurrent
			// 
			this.label_GCurrent.AutoSize = true;
			this.label_GCurrent.Location = new System.Drawing.Point(395, 59);
			this.label_GCurrent.Name = "label_GCurrent";
			this.label_GCurrent.Size = new System.Drawing.Size(59, 12);
			this.label_GCurrent.TabIndex = 653;
			this.label_GCurrent.Text = "（0~255）";
			// 
			// label_RCurrent
			// 
			this.label_RCurrent.AutoSize = true;
			this.label_RCurrent.Location = new System.Drawing.Point(242, 60);
			this.label_RCurrent.Name = "label_RCurrent";
			this.label_RCurrent.Size = new System.Drawing.Size(59, 12);
			this.label_RCurrent.TabIndex = 652;
			this.label_RCurrent.Text = "（0~255）";
			// 
			// labe_FboSettingMax
			// 
			this.labe_FboSettingMax.AutoSize = true;
			this.labe_FboSettingMax.Location = new System.Drawing.Point(541, 365);
			this.labe_FboSettingMax.Name = "labe_FboSettingMax";
			this.labe_FboSettingMax.Size = new System.Drawing.Size(59, 12);
			this.labe_FboSettingMax.TabIndex = 651;
			this.labe_FboSettingMax.Text = "（0~255）";
			// 
			// numericUpDown_BFboSettingMax
			// 
			this.numericUpDown_BFboSettingMax.Enabled = false;
			this.numericUpDown_BFboSettingMax.Location = new System.Drawing.Point(473, 360);
			this.numericUpDown_BFboSettingMax.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_BFboSettingMax.Name = "numericUpDown_BFboSettingMax";
			this.numericUpDown_BFboSettingMax.Size = new System.Drawing.Size(67, 21);
			this.numericUpDown_BFboSettingMax.TabIndex = 650;
			this.numericUpDown_BFboSettingMax.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numericUpDown_GFboSettingMax
			// 
			this.numericUpDown_GFboSettingMax.Enabled = false;
			this.numericUpDown_GFboSettingMax.Location = new System.Drawing.Point(321, 360);
			this.numericUpDown_GFboSettingMax.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_GFboSettingMax.Name = "numericUpDown_GFboSettingMax";
			this.numericUpDown_GFboSettingMax.Size = new System.Drawing.Size(67, 21);
			this.numericUpDown_GFboSettingMax.TabIndex = 649;
			this.numericUpDown_GFboSettingMax.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numericUpDown_RFboSettingMax
			// 
			this.numericUpDown_RFboSettingMax.Enabled = false;
			this.numericUpDown_RFboSettingMax.Location = new System.Drawing.Point(168, 360);
			this.numericUpDown_RFboSettingMax.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_RFboSettingMax.Name = "numericUpDown_RFboSettingMax";
			this.numericUpDown_RFboSettingMax.Size = new System.Drawing.Size(67, 21);
			this.numericUpDown_RFboSettingMax.TabIndex = 648;
			this.numericUpDown_RFboSettingMax.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// label_FboSettingMax
			// 
			this.label_FboSettingMax.Location = new System.Drawing.Point(15, 366);
			this.label_FboSettingMax.Name = "label_FboSettingMax";
			this.label_FboSettingMax.Size = new System.Drawing.Size(106, 17);
			this.label_FboSettingMax.TabIndex = 647;
			this.label_FboSettingMax.Text = "FBO最大值：";
			// 
			// label_FboSetting
			// 
			this.label_FboSetting.AutoSize = true;
			this.label_FboSetting.Location = new System.Drawing.Point(541, 338);
			this.label_FboSetting.Name = "label_FboSetting";
			this.label_FboSetting.Size = new System.Drawing.Size(59, 12);
			this.label_FboSetting.TabIndex = 646;
			this.label_FboSetting.Text = "（0~255）";
			// 
			// numericUpDown_BFboSetting
			// 
			this.numericUpDown_BFboSetting.Enabled = false;
			this.numericUpDown_BFboSetting.Location = new System.Drawing.Point(473, 333);
			this.numericUpDown_BFboSetting.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_BFboSetting.Name = "numericUpDown_BFboSetting";
			this.numericUpDown_BFboSetting.Size = new System.Drawing.Size(67, 21);
			this.numericUpDown_BFboSetting.TabIndex = 645;
			this.numericUpDown_BFboSetting.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numericUpDown_GFboSetting
			// 
			this.numericUpDown_GFboSetting.Enabled = false;
			this.numericUpDown_GFboSetting.Location = new System.Drawing.Point(321, 333);
			this.numericUpDown_GFboSetting.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_GFboSetting.Name = "numericUpDown_GFboSetting";
			this.numericUpDown_GFboSetting.Size = new System.Drawing.Size(67, 21);
			this.numericUpDown_GFboSetting.TabIndex = 644;
			this.numericUpDown_GFboSetting.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numericUpDown_RFboSetting
			// 
			this.numericUpDown_RFboSetting.Enabled = false;
			this.numericUpDown_RFboSetting.Location = new System.Drawing.Point(168, 333);
			this.numericUpDown_RFboSetting.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_RFboSetting.Name = "numericUpDown_RFboSetting";
			this.numericUpDown_RFboSetting.Size = new System.Drawing.Size(67, 21);
			this.numericUpDown_RFboSetting.TabIndex = 643;
			this.numericUpDown_RFboSetting.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// checkBox_FboFunction
			// 
			this.checkBox_FboFunction.AutoEllipsis = true;
			this.checkBox_FboFunction.Location = new System.Drawing.Point(169, 314);
			this.checkBox_FboFunction.Name = "checkBox_FboFunction";
			this.checkBox_FboFunction.Size = new System.Drawing.Size(58, 18);
			this.checkBox_FboFunction.TabIndex = 642;
			this.checkBox_FboFunction.UseVisualStyleBackColor = true;
			this.checkBox_FboFunction.CheckedChanged += new System.EventHandler(this.checkBox_FboFunction_CheckedChanged);
			// 
			// label_FboFunction
			// 
			this.label_FboFunction.Location = new System.Drawing.Point(16, 316);
			this.label_FboFunction.Name = "label_FboFunction";
			this.label_FboFunction.Size = new System.Drawing.Size(180, 17);
			this.label_FboFunction.TabIndex = 641;
			this.label_FboFunction.Text = "FBO初始和最大值设定使能：";
			// 
			// comboBox_BFboSenseLocation
			// 
			this.comboBox_BFboSenseLocation.FormattingEnabled = true;
			this.comboBox_BFboSenseLocation.Location = new System.Drawing.Point(473, 258);
			this.comboBox_BFboSenseLocation.Name = "comboBox_BFboSenseLocation";
			this.comboBox_BFboSenseLocation.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BFboSenseLocation.TabIndex = 640;
			// 
			// comboBox_GFboSenseLocation
			// 
			this.comboBox_GFboSenseLocation.FormattingEnabled = true;
			this.comboBox_GFboSenseLocation.Location = new System.Drawing.Point(320, 257);
			this.comboBox_GFboSenseLocation.Name = "comboBox_GFboSenseLocation";
			this.comboBox_GFboSenseLocation.Size = new System.Drawing.Size(68, 20);
			this.comboBox_GFboSenseLocation.TabIndex = 639;
			// 
			// comboBox_RFboSenseLocation
			// 
			this.comboBox_RFboSenseLocation.FormattingEnabled = true;
			this.comboBox_RFboSenseLocation.Location = new System.Drawing.Point(168, 258);
			this.comboBox_RFboSenseLocation.Name = "comboBox_RFboSenseLocation";
			this.comboBox_RFboSenseLocation.Size = new System.Drawing.Size(68, 20);
			this.comboBox_RFboSenseLocation.TabIndex = 638;
			// 
			// comboBox_BVH
			// 
			this.comboBox_BVH.FormattingEnabled = true;
			this.comboBox_BVH.Location = new System.Drawing.Point(473, 227);
			this.comboBox_BVH.Name = "comboBox_BVH";
			this.comboBox_BVH.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BVH.TabIndex = 637;
			// 
			// comboBox_GVH
			// 
			this.comboBox_GVH.FormattingEnabled = true;
			this.comboBox_GVH.Location = new System.Drawing.Point(321, 227);
			this.comboBox_GVH.Name = "comboBox_GVH";
			this.comboBox_GVH.Size = new System.Drawing.Size(68, 20);
			this.comboBox_GVH.TabIndex = 636;
			// 
			// comboBox_RVH
			// 
			this.comboBox_RVH.FormattingEnabled = true;
			this.comboBox_RVH.Location = new System.Drawing.Point(168, 228);
			this.comboBox_RVH.Name = "comboBox_RVH";
			this.comboBox_RVH.Size = new System.Drawing.Size(68, 20);
			this.comboBox_RVH.TabIndex = 635;
			// 
			// comboBox_BVL
			// 
			this.comboBox_BVL.FormattingEnabled = true;
			this.comboBox_BVL.Location = new System.Drawing.Point(473, 197);
			this.comboBox_BVL.Name = "comboBox_BVL";
			this.comboBox_BVL.Size = new System.Drawing.Size(68, 20);
			this.comboBox_BVL.TabIndex = 634;
			this.comboBox_BVL.SelectedIndexChanged += new System.EventHandler(this.comboBox_BVL_SelectedIndexChanged);
			// 
			// comboBox_GVL
			// 
			this.comboBox_GVL.FormattingEnabled = true;
			this.comboBox_GVL.Location = new System.Drawing.Point(321, 197);
			this.comboBox_GVL.Name = "comboBox_GVL";
			this.comboBox_GVL.Size = new System.Drawing.Size(68, 20);
			this.comboBox_GVL.TabIndex = 633;
			this.comboBox_GVL.SelectedIndexChanged += new System.EventHandler(this.comboBox_GVL_SelectedIndexChanged);
			// 
			// comboBox_RVL
			// 
			this.comboBox_RVL.FormattingEnabled = true;
			this.comboBox_RVL.Location = new System.Drawing.Point(168, 198);
			this.comboBox_RVL.Name = "comboBox_RVL";
			this.comboBox_RVL.Size = new System.Drawing.Size(68, 20);
			this.comboBox_RVL.TabIndex = 632;
			this.comboBox_RVL.SelectedIndexChanged += new System.EventHandler(this.comboBox_RVL_SelectedIndexChanged);
			// 
			// checkBox_BGhostSave
			// 
			this.checkBox_BGhostSave.AutoEllipsis = true;
			this.checkBox_BGhostSave.Location = new System.Drawing.Point(473, 111);
			this.checkBox_BGhostSave.Name = "checkBox_BGhostSave";
			this.checkBox_BGhostSave.Size = new System.Drawing.Size(58, 18);
			this.checkBox_BGhostSave.TabIndex = 629;
			this.checkBox_BGhostSave.UseVisualStyleBackColor = true;
			// 
			// checkBox_GGhostSave
			// 
			this.checkBox_GGhostSave.AutoEllipsis = true;
			this.checkBox_GGhostSave.Location = new System.Drawing.Point(322, 112);
			this.checkBox_GGhostSave.Name = "checkBox_GGhostSave";
			this.checkBox_GGhostSave.Size = new System.Drawing.Size(58, 18);
			this.checkBox_GGhostSave.TabIndex = 628;
			this.checkBox_GGhostSave.UseVisualStyleBackColor = true;
			// 
			// checkBox_RGhostSave
			// 
			this.checkBox_RGhostSave.AutoEllipsis = true;
			this.checkBox_RGhostSave.Location = new System.Drawing.Point(169, 110);
			this.checkBox_RGhostSave.Name = "checkBox_RGhostSave";
			this.checkBox_RGhostSave.Size = new System.Drawing.Size(58, 18);
			this.checkBox_RGhostSave.TabIndex = 627;
			this.checkBox_RGhostSave.UseVisualStyleBackColor = true;
			// 
			// crystalButton_SetConfig
			// 
			this.crystalButton_SetConfig.AutoEllipsis = true;
			this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_SetConfig.ButtonCornorRadius = 5;
			this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_SetConfig.Enabled = false;
			this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_SetConfig.IsButtonFoucs = false;
			this.crystalButton_SetConfig.Location = new System.Drawing.Point(154, 397);
			this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
			this.crystalButton_SetConfig.Size = new System.Drawing.Size(93, 28);
			this.crystalButton_SetConfig.TabIndex = 625;
			this.crystalButton_SetConfig.Text = "去除坏点";
			this.crystalButton_SetConfig.Transparency = 50;
			this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
			this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
			// 
			// checkBox_SetConfig
			// 
			this.checkBox_SetConfig.AutoEllipsis = true;
			this.checkBox_SetConfig.Location = new System.Drawing.Point(11, 402);
			this.checkBox_SetConfig.Name = "checkBox_SetConfig";
			this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 25);
			this.checkBox_SetConfig.TabIndex = 624;
			this.checkBox_SetConfig.Text = "启用去除坏点";
			this.checkBox_SetConfig.UseVisualStyleBackColor = true;
			// 
			// lb_LGreyOrderOpt2
			// 
			this.lb_LGreyOrderOpt2.AutoSize = true;
			this.lb_LGreyOrderOpt2.Location = new System.Drawing.Point(546, 173);
			this.lb_LGreyOrderOpt2.Name = "lb_LGreyOrderOpt2";
			this.lb_LGreyOrderOpt2.Size = new System.Drawing.Size(47, 12);
			this.lb_LGreyOrderOpt2.TabIndex = 561;
			this.lb_LGreyOrderOpt2.Text = "（0~7）";
			// 
			// lb_FirstLineLevel
			// 
			this.lb_FirstLineLevel.AutoSize = true;
			this.lb_FirstLineLevel.Location = new System.Drawing.Point(544, 141);
			this.lb_FirstLineLevel.Name = "lb_FirstLineLevel";
			this.lb_FirstLineLevel.Size = new System.Drawing.Size(47, 12);
			this.lb_FirstLineLevel.TabIndex = 561;
			this.lb_FirstLineLevel.Text = "（0~7）";
			// 
			// lb_CoupEnhan
			// 
			this.lb_CoupEnhan.AutoEllipsis = true;
			this.lb_CoupEnhan.Location = new System.Drawing.Point(546, 290);
			this.lb_CoupEnhan.Name = "lb_CoupEnhan";
			this.lb_CoupEnhan.Size = new System.Drawing.Size(60, 18);
			this.lb_CoupEnhan.TabIndex = 561;
			this.lb_CoupEnhan.Text = "（0~3）";
			// 
			// lb_VanTime
			// 
			this.lb_VanTime.AutoSize = true;
			this.lb_VanTime.Location = new System.Drawing.Point(545, 83);
			this.lb_VanTime.Name = "lb_VanTime";
			this.lb_VanTime.Size = new System.Drawing.Size(47, 12);
			this.lb_VanTime.TabIndex = 560;
			this.lb_VanTime.Text = "（0~7）";
			// 
			// lb_VanLevel
			// 
			this.lb_VanLevel.AutoSize = true;
			this.lb_VanLevel.Location = new System.Drawing.Point(597, 59);
			this.lb_VanLevel.Name = "lb_VanLevel";
			this.lb_VanLevel.Size = new System.Drawing.Size(59, 12);
			this.lb_VanLevel.TabIndex = 559;
			this.lb_VanLevel.Text = "（0~255）";
			// 
			// numUD_RReplaceFre
			// 
			this.numUD_RReplaceFre.Location = new System.Drawing.Point(169, 287);
			this.numUD_RReplaceFre.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numUD_RReplaceFre.Name = "numUD_RReplaceFre";
			this.numUD_RReplaceFre.Size = new System.Drawing.Size(67, 21);
			this.numUD_RReplaceFre.TabIndex = 549;
			this.numUD_RReplaceFre.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numUD_GReplaceFre
			// 
			this.numUD_GReplaceFre.Location = new System.Drawing.Point(322, 287);
			this.numUD_GReplaceFre.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numUD_GReplaceFre.Name = "numUD_GReplaceFre";
			this.numUD_GReplaceFre.Size = new System.Drawing.Size(67, 21);
			this.numUD_GReplaceFre.TabIndex = 550;
			this.numUD_GReplaceFre.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numUD_BReplaceFre
			// 
			this.numUD_BReplaceFre.Location = new System.Drawing.Point(473, 287);
			this.numUD_BReplaceFre.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numUD_BReplaceFre.Name = "numUD_BReplaceFre";
			this.numUD_BReplaceFre.Size = new System.Drawing.Size(67, 21);
			this.numUD_BReplaceFre.TabIndex = 551;
			this.numUD_BReplaceFre.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// lb_ReplaceFre
			// 
			this.lb_ReplaceFre.Location = new System.Drawing.Point(16, 289);
			this.lb_ReplaceFre.Name = "lb_ReplaceFre";
			this.lb_ReplaceFre.Size = new System.Drawing.Size(106, 17);
			this.lb_ReplaceFre.TabIndex = 552;
			this.lb_ReplaceFre.Text = "FBO更新频率：";
			// 
			// numUD_BCurrentAsc
			// 
			this.numUD_BCurrentAsc.Location = new System.Drawing.Point(473, 168);
			this.numUD_BCurrentAsc.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numUD_BCurrentAsc.Name = "numUD_BCurrentAsc";
			this.numUD_BCurrentAsc.Size = new System.Drawing.Size(67, 21);
			this.numUD_BCurrentAsc.TabIndex = 535;
			this.numUD_BCurrentAsc.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numUD_GCurrentAsc
			// 
			this.numUD_GCurrentAsc.Location = new System.Drawing.Point(322, 167);
			this.numUD_GCurrentAsc.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numUD_GCurrentAsc.Name = "numUD_GCurrentAsc";
			this.numUD_GCurrentAsc.Size = new System.Drawing.Size(67, 21);
			this.numUD_GCurrentAsc.TabIndex = 536;
			this.numUD_GCurrentAsc.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// numUD_RCurrentAsc
			// 
			this.numUD_RCurrentAsc.Location = new System.Drawing.Point(169, 168);
			this.numUD_RCurrentAsc.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numUD_RCurrentAsc.Name = "numUD_RCurrentAsc";
			this.numUD_RCurrentAsc.Size = new System.Drawing.Size(67, 21);
			this.numUD_RCurrentAsc.TabIndex = 537;
			this.numUD_RCurrentAsc.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// lb_CurrentAsc
			// 
			this.lb_CurrentAsc.Location = new System.Drawing.Point(16, 172);
			this.lb_CurrentAsc.Name = "lb_CurrentAsc";
			this.lb_CurrentAsc.Size = new System.Drawing.Size(127, 17);
			this.lb_CurrentAsc.TabIndex = 534;
			this.lb_CurrentAsc.Text = "通道电流上升斜率：";
			// 
			// lb_FboSetting
			// 
			this.lb_FboSetting.Location = new System.Drawing.Point(15, 339);
			this.lb_FboSetting.Name = "lb_FboSetting";
			this.lb_FboSetting.Size = new System.Drawing.Size(106, 17);
			this.lb_FboSetting.TabIndex = 530;
			this.lb_FboSetting.Text = "FBO初始值：";
			// 
			// label_VH
			// 
			this.label_VH.Location = new System.Drawing.Point(16, 229);
			this.label_VH.Name = "label_VH";
			this.label_VH.Size = new System.Drawing.Size(106, 17);
			this.label_VH.TabIndex = 519;
			this.label_VH.Text = "通道上限电压：";
			// 
			// label_FboSenseLocation
			// 
			this.label_FboSenseLocation.Location = new System.Drawing.Point(16, 260);
			this.label_FboSenseLocation.Name = "label_FboSenseLocation";
			this.label_FboSenseLocation.Size = new System.Drawing.Size(106, 17);
			this.label_FboSenseLocation.TabIndex = 524;
			this.label_FboSenseLocation.Text = "FBO侦测位置：";
			// 
			// dataGridView_RegistorList
			// 
			this.dataGridView_RegistorList.AllowUserToAddRows = false;
			this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
			this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Top;
			this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
			this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
			this.dataGridView_RegistorList.RowTemplate.Height = 23;
			this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridView_RegistorList.Size = new System.Drawing.Size(679, 617);
			this.dataGridView_RegistorList.TabIndex = 285;
			this.dataGridView_RegistorList.TabStop = false;
			this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
			// 
			// panel_Expert
			// 
			this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
			this.panel_Expert.Location = new System.Drawing.Point(693, 9);
			this.panel_Expert.Name = "panel_Expert";
			this.panel_Expert.Size = new System.Drawing.Size(679, 620);
			this.panel_Expert.TabIndex = 285;
			// 
			// UC_MBI6353Extend
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panel_Expert);
			this.Controls.Add(this.panel_Normal);
			this.Controls.Add(this.crystalButton_DefalutValue);
			this.Controls.Add(this.crystalButton_Send);
			this.Controls.Add(this.crystalButton_Advance);
			this.Name = "UC_MBI6353Extend";
			this.Size = new System.Drawing.Size(1397, 692);
			this.Load += new System.EventHandler(this.UC_MBI6353Extend_Load);
			((System.ComponentModel.ISupportInitialize)(this.numUD_RCurrentSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GCurrentSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_BCurrentSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RGhost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GGhost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_BGhost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RCurrentDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GCurrentDec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_BCurrentDec)).EndInit();
			this.panel_Normal.ResumeLayout(false);
			this.panel_Normal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFboSettingMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFboSettingMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFboSettingMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFboSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFboSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFboSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RReplaceFre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GReplaceFre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_BReplaceFre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_BCurrentAsc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GCurrentAsc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RCurrentAsc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
			this.panel_Expert.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion
	}
}
