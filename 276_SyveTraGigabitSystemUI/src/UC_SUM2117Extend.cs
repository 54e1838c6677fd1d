/*
 * Edits the extended settings of a SUM2117 driver chip through combo boxes bound to an
 * extension-property object, plus an advanced panel of six hex byte boxes for red, green and blue
 * register values. On Load the language table is read, InitPar fills each combo's BindingSource
 * and binds its SelectedValue to _extendProperty so a selection is written back at once, and
 * EnabledControl shows the panel if advanced mode is already on. Clicking the mode button flips
 * IsAdvancedMode. Entering the mode computes register bytes from a clone of the scan-board
 * settings and shows them; leaving it parses the boxes back through the chip register config into
 * ExtendProperty and the board gains. ScanBdProp must be assigned before advanced mode is shown,
 * and GetDataFromUI lets a caller pull the box values into ExtendProperty directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
	/// <summary>
	/// SUM2117芯片扩展属性使用界面
	/// </summary>
	public partial class UC_SUM2117Extend : UserControl
	{
		/// <summary>
		/// 避免首次进入切换导致展开第一组寄存器状态出错
		/// </summary>
		bool _isClick;

		/// <summary>
		/// Language lookup table read from Form_LEDScreenConfig at Load; every text lookup below
		/// falls back to a built-in string when GetLanguageString returns false.
		/// </summary>
		Hashtable _hsTable;
		#region 芯片属性扩展内容
		/// <summary>
		/// Target object of all combo bindings made in InitPar; the bindings keep the object held
		/// here when InitPar runs, so assigning ExtendProperty later does not redirect them.
		/// </summary>
		ChipSUM2117ExtendProperty _extendProperty = new ChipSUM2117ExtendProperty();

		/// <summary>
		/// SUM2117芯片扩展属性封装类
		/// </summary>
		public ChipSUM2117ExtendProperty ExtendProperty
		{
			set { _extendProperty = value; }
			get { return _extendProperty; }
		}

		/// <summary>
		/// Scan-board settings the register config is built from; GetConfigData and GetFormToBytes
		/// clone and read it, so it has to be assigned before advanced mode is shown.
		/// </summary>
		private ScanBoardProperty _scanBdProp;
		/// <summary>
		/// 扫描板属性的封装类
		/// </summary>
		public ScanBoardProperty ScanBdProp
		{
			get
			{
				return _scanBdProp;
			}
			set
			{
				_scanBdProp = value;
			}
		}
		/// <summary>
		/// 红色、绿色、蓝色消影补偿公用数据源
		/// </summary>
		private BindingSource _redVanishingCompensation = new BindingSource();
		private BindingSource _greenVanishingCompensation = new BindingSource();
		private BindingSource _blueVanishingCompensation = new BindingSource();
		/// <summary>
		/// 红、绿、蓝消隐等级通用数据源
		/// </summary>
		private BindingSource _redSetVanishing = new BindingSource();
		private BindingSource _greenSetVanishing = new BindingSource();
		private BindingSource _blueSetVanishing = new BindingSource();

		/// <summary>
		/// 拐点数据源
		/// </summary>
		private BindingSource _inflectionCurrent = new BindingSource();
		/// <summary>
		/// 电流档位数据源
		/// </summary>
		private BindingSource _setCurrentPosition = new BindingSource();
		/// <summary>
		/// 数据输出模式数据源
		/// </summary>
		private BindingSource _setDataInput = new BindingSource();

		/// <summary>
		/// 消隐设定的枚举
		/// </summary>
		private enum BlankingSetting
		{
			/// <summary>
			/// Enum.GetValues yields these in ascending value order, so InitPar's running index and
			/// GetValue agree: Grade3 gets index 3 and value 3.
			/// </summary>
			Grade0,  //第0档
			Grade1,  //第1档
			Grade2,  //第2档
			Grade3,  //第3档
			Grade4,  //第4档
			Grade5,  //第5档
			Grade6,  //第6档
			Grade7,  //第7档
		}
		#endregion
		public UC_SUM2117Extend()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}



		#region 事件方法
		/// <summary>
		/// 加载用户控件触发事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UC_SUM2117Extend_Load( object sender, EventArgs e )
		{
			// The table must be in place before InitPar and EnabledControl, which look up display
			// text in it.
			_hsTable = Form_LEDScreenConfig.HsLangTable;
			InitPar();

			// isInitial is true here, so if advanced mode is already on the boxes show the stored
			// register values, and no write-back happens because _isClick is still false.
			EnabledControl( ExtendProperty.IsAdvancedMode, true );
		}

		/// <summary>
		/// 获取消隐设定的值
		/// </summary>
		/// <param name="enumValue">枚举类型参数</param>
		/// <returns>在此枚举值下返回的数值</returns>
		private byte GetValue( BlankingSetting enumValue )
		{
			// Any value outside Grade0 to Grade7 returns 0.
			switch ( enumValue )
			{
				case BlankingSetting.Grade0:
					return 0;
				case BlankingSetting.Grade1:
					return 1;
				case BlankingSetting.Grade2:
					return 2;
				case BlankingSetting.Grade3:
					return 3;
				case BlankingSetting.Grade4:
					return 4;
				case BlankingSetting.Grade5:
					return 5;
				case BlankingSetting.Grade6:
					return 6;
				case BlankingSetting.Grade7:
					return 7;
				default:
					return 0;
			}
		}

		/// <summary>
		/// 初始化布局
		/// </summary>
		private void InitPar()
		{
			/* 消影补偿*/
			Binding currentBinding = null;
			int index = 0;
			foreach ( BlankingSetting blankingSetting in Enum.GetValues( typeof( BlankingSetting ) ) )
			{
				// Items are named "0" to "7" and carry the byte 0 to 7.
				string setVanishing = index.ToString();
				index++;
				byte tempVal = GetValue(blankingSetting);
				ComboBoxDataSet dataSet = new ComboBoxDataSet( setVanishing, tempVal );
				_redVanishingCompensation.Add( dataSet );
				// A fresh item per colour and a separate BindingSource per combo keep the three
				// selections independent; one shared BindingSource would move all three together
				// through its single current position.
				dataSet = new ComboBoxDataSet( setVanishing, tempVal );
				_greenVanishingCompensation.Add( dataSet );
				dataSet = new ComboBoxDataSet( setVanishing, tempVal );
				_blueVanishingCompensation.Add( dataSet );
			}

			// DisplayMember and ValueMember name ComboBoxDataSet properties, so SelectedValue is
			// the item's Data, and OnPropertyChanged writes it to the bound property as soon as
			// the selection changes.
			comboBox_RVanishingcompensation.DisplayMember = "Name";
			comboBox_RVanishingcompensation.ValueMember = "Data";
			comboBox_RVanishingcompensation.DataSource = _redVanishingCompensation;
			currentBinding = new Binding( "SelectedValue", _extendProperty, "RSetVanishingCompensation",
				false, DataSourceUpdateMode.OnPropertyChanged );
			comboBox_RVanishingcompensation.DataBindings.Add( currentBinding );

			comboBox_GVanishingcompensation.DisplayMember = "Name";
			comboBox_GVanishingcompensation.ValueMember = "Data";
			comboBox_GVanishingcompensation.DataSource = _greenVanishingCompensation;
			currentBinding = new Binding( "SelectedValue", _extendProperty, "GSetVanishingCompensation",
				false, DataSourceUpdateMode.OnPropertyChanged );
			comboBox_GVanishingcompensation.DataBindings.Add( currentBinding );

			comboBox_BVanishingcompensation.DisplayMember = "Name";
			comboBox_BVanishingcompensation.ValueMember = "Data";
			comboBox_BVanishingcompensation.DataSource = _blueVanishingCompensation;
			currentBinding = new Binding( "SelectedValue", _extendProperty, "BSetVanishingCompensation",
				false, DataSourceUpdateMode.OnPropertyChanged );
			comboBox_BVanishingcompensation.DataBindings.Add( currentBinding );

			/* 消隐设置 */
			for ( int index1 = 0; index1 < 8; index1++ )
			{
				// Skips 1, 2 and 3, so the blanking combos list only 0, 4, 5, 6 and 7.
				if ( index1 <= 3 && index1 != 0 )
				{
					continue;
				}
				string setVanishing = index1.ToString();
				ComboBoxDataSet dataSet = new ComboBoxDataSet( setVanishing, ( Byte )index1 );
				_redSetVanishing.Add( dataSet );
				dataSet = new ComboBoxDataSet( setVanishing, ( Byte )index1 );
				_greenSetVanishing.Add( dataSet );
				dataSet = new ComboBoxDataSet( setVanishing, ( Byte )index1 );
				_blueSetVanishing.Add( dataSet );
			}
			comboBox_RblankingSetting.DisplayMember = "Name";
			comboBox_RblankingSetting.ValueMember = "Data";
			comboBox_RblankingSetting.DataSource = _redSetVanishing;
			currentBinding = new Binding( "SelectedValue", _extendProperty, "RSetVanishing",
				false, DataSourceUpdateMode.OnPropertyChanged );
			comboBox_RblankingSetting.DataBindings.Add( currentBinding );

			comboBox_GblankingSetting.DisplayMember = "Name";
			comboBox_GblankingSetting.ValueMember = "Data";
			comboBox_GblankingSetting.DataSource = _greenSetVanishing;
			currentBinding = new Binding( "SelectedValue", _extendProperty, "GSetVanishing",
				false, DataSourceUpdateMode.OnPropertyChanged );
			comboBox_GblankingSetting.DataBindings.Add( currentBinding );

			comboBox_BblankingSetting.DisplayMember = "Name";
			comboBox_BblankingSetting.ValueMember = "Data";
			comboBox_BblankingSetting.DataSource = _blueSetVanishing;
			currentBinding = new Binding( "SelectedValue", _extendProperty, "BSetVanishing",
				false, DataSourceUpdateMode.OnPropertyChanged );
			comboBox_BblankingSetting.DataBindings.Add( currentBinding );

			/* 拐点和电流 */
			for ( int index2 = 0; index2 < 2; index2++ )
			{
				string value = "";
				if ( index2 == 0 )
				{
					// Index 0 shows 0.4V and index 1 shows 0.2V; the Data stored is the int index,
					// not a byte as in the combos above.
					value = "0.4V";
				}
				else
				{
					value = "0.2V";
				}
				ComboBoxDataSet dataSet = new ComboBoxDataSet( value, index2);
				_inflectionCurrent.Add( dataSet );
			}
			comboBox_Inflection.DisplayMember = "Name";
			comboBox_Inflection.ValueMember = "Data";
			comboBox_Inflection.DataSource = _inflectionCurrent;
			currentBinding = new Binding( "SelectedValue", _extendProperty, "InflectionCurrent",
				false, DataSourceUpdateMode.OnPropertyChanged );
			comboBox_Inflection.DataBindings.Add( currentBinding );

			/* 电流档位 */
			for ( int index3 = 0; index3 < 2; index3++ )
			{
				string value = "";
				if ( index3 == 0 )
				{
					// Falls back to the built-in text when the key is missing from the language
					// table.
					if ( !CustomTransform.GetLanguageString( "NotEnable2117", _hsTable, out value ) )
					{
						value = "不使能";
					}
				}
				else
				{
					if ( !CustomTransform.GetLanguageString( "Enable2117", _hsTable, out value ) )
					{
						value = "使能";
					}
				}
				ComboBoxDataSet dataSet = new ComboBoxDataSet( value, index3);
				_setCurrentPosition.Add( dataSet );
			}
			comboBox_CurrentStall.DisplayMember = "Name";
			comboBox_CurrentStall.ValueMember = "Data";
			comboBox_CurrentStall.DataSource = _setCurrentPosition;
			currentBinding = new Binding( "SelectedValue", _extendProperty, "SetCurrentPosition",
				false, DataSourceUpdateMode.OnPropertyChanged );
			comboBox_CurrentStall.DataBindings.Add( currentBinding );

			/* 数据输出模式 */
			for ( int index4 = 0; index4 < 2; index4++ )
			{
				string value = "";
				if ( index4 == 0 )
				{
					// Index 0 is double-edge and index 1 single-edge input.
					if ( !CustomTransform.GetLanguageString( "DoubleAlong", _hsTable, out value ) )
					{
						value = "双沿";
					}
				}
				else
				{
					if ( !CustomTransform.GetLanguageString( "SingleAlong", _hsTable, out value ) )
					{
						value = "单沿";
					}
				}
				ComboBoxDataSet dataSet = new ComboBoxDataSet( value, index4);
				_setDataInput.Add( dataSet );
			}
			comboBox_DataInput.DisplayMember = "Name";
			comboBox_DataInput.ValueMember = "Data";
			comboBox_DataInput.DataSource = _setDataInput;
			currentBinding = new Binding( "SelectedValue", _extendProperty, "SetDataInput",
				false, DataSourceUpdateMode.OnPropertyChanged );
			comboBox_DataInput.DataBindings.Add( currentBinding );
		}

		/// <summary>
		/// 高级模式按键单击触发事件
		/// </summary>
		/// <param name="o"></param>
		/// <param name="e"></param>
		private void crystalButton_expert_Click( Object o, EventArgs e )
		{
			// Marks a user toggle so EnabledControl writes the boxes back when leaving advanced
			// mode; the Load path leaves it false.
			_isClick = true;

			// Flipped before EnabledControl runs, so enable is the new mode.
			ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
			EnabledControl( ExtendProperty.IsAdvancedMode, false );
		}

		/// <summary>
		/// 控制高级模式UI的显示隐藏
		/// </summary>
		/// <param name="enable">高级模式确认标记</param>
		/// <param name="isInitial">用于辨别是高级模式点击进入还是初始化进入</param>
		private void EnabledControl( bool enable, bool isInitial )
		{
			string buttonName = string.Empty;
			if ( enable )
			{
				// The button is labelled with the mode a further click would switch to.
				if ( !CustomTransform.GetLanguageString( "OrdinaryMode", _hsTable, out buttonName ) )
				{
					buttonName = "普通模式";
				}
				this.crystalButton_expert.Text = buttonName;
				//显示 第一组寄存器
				groupBox_first.Visible = true;
				//界面数据初始化
				GetConfigData( isInitial );
			}
			else
			{
				if ( !CustomTransform.GetLanguageString( "AdvancedMode", _hsTable, out buttonName ) )
				{
					buttonName = "高级模式";
				}
				this.crystalButton_expert.Text = buttonName;
				//隐藏第一组寄存器
				groupBox_first.Visible = false;
				// Write-back happens only after a click, once per click; _isClick is reset so a
				// later call without a click cannot repeat it.
				if ( _isClick )
				{
					GetFormToBytes();
					_isClick = false;
				}
			}
		}
		#endregion

		#region  数据处理
		/// <summary>
		/// 界面数据初始化
		/// </summary>
		/// <param name="isInitial">是否是启动初始化</param>
		private void GetConfigData( bool isInitial )
		{
			// Cloning requires ScanBdProp to be set; the clone, not ScanBdProp, receives the
			// extension copy below.
			ScanBoardProperty tmp = ( ScanBoardProperty )ScanBdProp.Clone();
			//界面数据初始化，需要一组数据进行初始化
			//将目标芯片的扩展属性传入配置类内部，用于转换
			if ( !isInitial )
			{
				// On the click path IsAdvancedMode is cleared only while the extension is copied
				// into the clone and the config is built, and set back to true after the boxes are
				// filled; on the Load path it is left as it is.
				_extendProperty.IsAdvancedMode = false;
			}
			// The clone's chip property is cast with as, so the copy target is null unless it
			// holds a ChipSUM2117ExtendProperty.
			_extendProperty.CopyTo( tmp.ChipPropey as ChipSUM2117ExtendProperty );
			ChipRegistorConfigBase config = ChipRegistorConfigFactory.GetChipRegistorConfig( tmp );
			//配置寄存器属性
			config.RedGain = (byte)ScanBdProp.RedGain;
			config.GreenGain = (byte)ScanBdProp.GreenGain;
			config.BlueGain = (byte)ScanBdProp.BlueGain;
			config.VRedGain = (byte)ScanBdProp.VRedGain;
			byte[] tmpBytes = null;
			byte[] outBytes = config.ToBytes();

			// The mask array must be at least as long as outBytes for the loop below.
			config.GetMask( out tmpBytes );
			for ( int i = 0; i < outBytes.Length; i++ )
			{
				// Bytes 0 to 2 keep their mask values; from byte 3 on each mask byte is ORed with
				// the config byte, e.g. mask 0x10 with 0x05 gives 0x15.
				if ( i > 2 )//前三位数据无变化
				{
					tmpBytes[i] = ( byte )( tmpBytes[i] | outBytes[i] );
				}
			}
			// On the Load path EnabledFirst ignores these bytes and shows the stored values.
			EnabledFirst( tmpBytes, isInitial );
			if ( !isInitial )
			{
				_extendProperty.IsAdvancedMode = true;
			}
		}

		/// <summary>
		/// 将所有数据配置到界面
		/// </summary>
		/// <param name="firstRegData">第一组寄存器数据</param>
		/// <param name="isInitial">用于辨别是高级模式点击进入还是初始化进入</param>
		private void EnabledFirst( byte[] firstRegData, bool isInitial )
		{
			
			// Needs at least 9 bytes, though only emptiness is checked. Red comes from bytes 3 and
			// 4, green from 5 and 6, blue from 7 and 8, with the higher index shown in the high
			// box; GetFormToBytes writes each box back to the same position.
			if ( !isInitial && firstRegData != null && firstRegData.Length > 0 )
			{
				// Lowercase hex here, uppercase in the stored-value branch; Convert.ToByte with
				// base 16 reads either.
				this.textBox_redHighReg.Text = firstRegData[4].ToString( "x2" );
				this.textBox_redLowReg.Text = firstRegData[3].ToString( "x2" );
				this.textBox_greenHighReg.Text = firstRegData[6].ToString( "x2" );
				this.textBox_greenLowReg.Text = firstRegData[5].ToString( "x2" );
				this.textBox_blueHighReg.Text = firstRegData[8].ToString( "x2" );
				this.textBox_blueLowReg.Text = firstRegData[7].ToString( "x2" );
			}
			else
			{
				//第1组寄存器
				this.textBox_redHighReg.Text = ( ExtendProperty.RedRegValueConfigFirst >> 8 ).ToString( "X2" );
				// The shift gives the high byte and the byte cast the low 8 bits: a stored 0x1A2B
				// shows as 1A and 2B.
				this.textBox_redLowReg.Text = ( ( byte )ExtendProperty.RedRegValueConfigFirst ).ToString( "X2" );
				this.textBox_greenHighReg.Text = ( ExtendProperty.GreenRegValueConfigFirst >> 8 ).ToString( "X2" );
				this.textBox_greenLowReg.Text = ( ( byte )ExtendProperty.GreenRegValueConfigFirst ).ToString( "X2" );
				this.textBox_blueHighReg.Text = ( ExtendProperty.BlueRegValueConfigFirst >> 8 ).ToString( "X2" );
				this.textBox_blueLowReg.Text = ( ( byte )ExtendProperty.BlueRegValueConfigFirst ).ToString( "X2" );
			}
		}
		

		/// <summary>
		/// 获取界面数据
		/// </summary>
		/// <returns></returns>
		public bool GetDataFromUI()
		{
			// The high box is shifted left 8 and added to the low box: "1A" and "2B" give 0x1A2B
			// (6699). Text that is not hex makes Convert.ToByte throw, so the method returns true
			// or throws, never false.
			ExtendProperty.RedRegValueConfigFirst = ( ushort )( ( Convert.ToByte( textBox_redHighReg.Text, 16 ) << 8 ) + Convert.ToByte( textBox_redLowReg.Text, 16 ) );
			ExtendProperty.GreenRegValueConfigFirst = ( ushort )( ( Convert.ToByte( textBox_greenHighReg.Text, 16 ) << 8 ) + Convert.ToByte( textBox_greenLowReg.Text, 16 ) );
			ExtendProperty.BlueRegValueConfigFirst = ( ushort )( ( Convert.ToByte( textBox_blueHighReg.Text, 16 ) << 8 ) + Convert.ToByte( textBox_blueLowReg.Text, 16 ) );
			// VRed takes the red boxes, matching bytes 9 and 10 in GetFormToBytes.
			ExtendProperty.VRedRegValueConfigFirst = ( ushort )( ( Convert.ToByte( textBox_redHighReg.Text, 16 ) << 8 ) + Convert.ToByte( textBox_redLowReg.Text, 16 ) );
			return true;
		}

		/// <summary>
		/// 将UI的所选的设置内容全部获取转换到output_bytes的ushort对应的两个byte位置。
		/// outputBytes内容为：byte0 -- 芯片类型   byte1 -- reserved
		/// byte2 -- 第一组寄存器数据个数   byte3 -- 数据[15:8]  byte4 -- 数据[7:0]
		/// byte5 -- 数据[15:8]   byte6 -- 数据[7:0]
		/// byte7 -- 数据[15:8]   byte8 -- 数据[7:0]
		/// byte9 -- 数据[15:8]   byte10 -- 数据[7:0]
		/// </summary>
		private void GetFormToBytes()
		{
			// Bytes 1 and 2 stay 0, including the register-count byte described above.
			Byte[] _bytesGroup = new Byte[11];

			_bytesGroup[0] = ( byte )ScanBdProp.StandardLedModuleProp.DriverChipType;

			// Each low box goes to the odd index and its high box to the even index after it, the
			// same positions EnabledFirst reads.
			_bytesGroup[3] = Convert.ToByte( textBox_redLowReg.Text, 16 );
			_bytesGroup[4] = Convert.ToByte( textBox_redHighReg.Text, 16 );
			_bytesGroup[5] = Convert.ToByte( textBox_greenLowReg.Text, 16 );
			_bytesGroup[6] = Convert.ToByte( textBox_greenHighReg.Text, 16 );
			_bytesGroup[7] = Convert.ToByte( textBox_blueLowReg.Text, 16 );
			_bytesGroup[8] = Convert.ToByte( textBox_blueHighReg.Text, 16 );
			// Bytes 9 and 10 repeat the red pair.
			_bytesGroup[9] = Convert.ToByte( textBox_redLowReg.Text, 16 );
			_bytesGroup[10] = Convert.ToByte( textBox_redHighReg.Text, 16 );

			ScanBoardProperty tmp = ( ScanBoardProperty )ScanBdProp.Clone();
			ChipRegistorConfigBase config = ChipRegistorConfigFactory.GetChipRegistorConfig( tmp );
			// Decoding runs on a fresh config from another clone; only a ChipSUM2117RegistorConfig
			// result is copied back, and any other type leaves ExtendProperty and the gains
			// unchanged.
			config.FromBytes( _bytesGroup );
			if ( config is ChipSUM2117RegistorConfig )
			{
				ChipSUM2117RegistorConfig configSUM2117 = config as ChipSUM2117RegistorConfig;

				// Advanced mode is cleared on the decoded extension before the copy, so
				// ExtendProperty ends up with it off, as the click already set it.
				configSUM2117.Extend.IsAdvancedMode = false;
				configSUM2117.Extend.CopyTo( ExtendProperty );
				if ( ScanBdProp != null )
				{
					ScanBdProp.RedGain = configSUM2117.RedGain;
					ScanBdProp.GreenGain = configSUM2117.GreenGain;
					ScanBdProp.BlueGain = configSUM2117.BlueGain;

				}
			}
		}
		#endregion

		#region 限制文本框输入
		/// <summary>
		/// 限制文本框输入条件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox_redHighReg_Validating( object sender, CancelEventArgs e )
		{
			// Shared by all six hex boxes; setting e.Cancel keeps focus in the box after its text
			// is reset to 00.
			if ( sender is TextBox )
			{
				TextBox tbx = ( TextBox )sender;
				string tos = string.Empty;
				if ( !CustomTransform.GetLanguageString( "InputDataFormat", _hsTable, out tos ) )
				{
					tos = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
				}
				// More than two characters is rejected before parsing: "100" fails here, "1G"
				// fails the parse below, while "ff" and "0A" pass.
				if ( tbx.Text.Length > 2 )
				{
					CustomMessageBox.ShowCustomMessageBox( ParentForm, tos, "", MessageBoxButtons.OK,
						MessageBoxIconType.Warning );
					tbx.Text = 0.ToString( "x2" );
					e.Cancel = true;
				}
				else
				{
					try
					{
						Convert.ToByte( tbx.Text, 16 );
					}
					catch ( Exception exception )
					{
						// The exception only signals a bad parse; the message shown is the same as
						// for overlong text.
						exception.ToString();
						CustomMessageBox.ShowCustomMessageBox( ParentForm, tos, "", MessageBoxButtons.OK,
							MessageBoxIconType.Warning );
						tbx.Text = 0.ToString( "x2" );
						e.Cancel = true;
					}
				}
			}
		}
		#endregion
	}
}
