/*
 * Edits the chip-specific extend settings of an SM16207S scan board and sends the resulting
 * register mask to the hardware. On load the control binds twelve numeric boxes to ExtendPropty
 * and shows or hides an advanced panel whose six hex text boxes hold the high and low register
 * bytes for red, green and blue. Values move between those boxes and the extend property through
 * ChipRegistorConfigFactory: the property is copied into a clone of ScanBdProp, and the factory's
 * config either yields a mask (GetMask) that fills the boxes or parses an 11-byte array built from
 * the boxes (FromBytes) back into the property. The host must set ScanBdProp before the control
 * loads, and ServerProxy and SelectedPortName before Send is clicked. The send reply is handled in
 * a callback that moves itself onto the UI thread before showing a message.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
	/// <summary>
	/// User control for one chip type; its state is the bound extend property plus the scan board
	/// it is copied into and read back from.
	/// </summary>
	public class UC_SM16207SExtend : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Language lookup table, taken from Form_LEDScreenConfig in Load; every caption lookup
		/// falls back to a built-in Chinese string when a key is missing.
		/// </summary>
		private System.Collections.Hashtable _hsTable;
		/// <summary>
		/// False after Load and true after the first mode toggle, so leaving advanced mode
		/// re-parses the text boxes only when the user switched modes, not on the initial load.
		/// </summary>
		private bool _isClick;
		/// <summary>
		/// Data source for all twelve numeric bindings; the bindings are created in Load against
		/// whatever instance this field holds then.
		/// </summary>
		private ChipSM16207SExtendProperty _extendPropty = new ChipSM16207SExtendProperty();
		/// <summary>
		/// Must be set before Load: UpdateUI in advanced mode, and every byte conversion,
		/// dereference it.
		/// </summary>
		private ScanBoardProperty _scanBdProp;
		private ILCTServerBaseProxy _serverProxy;
		private string _selectedPortName;
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox_first;
		private TextBox textBox_SM16207SGreenHighReg;
		private TextBox textBox_SM16207SBlueLowReg;
		private Label label_SM16207SLowByte;
		private TextBox textBox_SM16207SGreenLowReg;
		private Label label_SM16207SHightByte;
		private TextBox textBox_SM16207SRedHighReg;
		private Label label_SM16207SBlue;
		private TextBox textBox_SM16207SRedLowReg;
		private Label label_SM16207SGreen;
		private Label label_SM16207SRed;
		private TextBox textBox_SM16207SBlueHighReg;
		private Label label_UnderEliminateGhostingEnhancedMode1;
		private Label label_UnderEliminateGhostingEnhancedMode2;
		private Label label_LowAshImprovement;
		private Label label_firstLineCompensation;
		private Label label_red;
		private Label label_green;
		private Label label_blues;
		private NumericUpDown numericUpDown_REliminateAfterLow1;
		private NumericUpDown numericUpDown_GEliminateAfterLow1;
		private NumericUpDown numericUpDown_BEliminateAfterLow1;
		private NumericUpDown numericUpDown_REliminateAfterLow2;
		private NumericUpDown numericUpDown_GEliminateAfterLow2;
		private NumericUpDown numericUpDown_BEliminateAfterLow2;
		private NumericUpDown numericUpDown_RLowAshImprovement;
		private NumericUpDown numericUpDown_GLowAshImprovement;
		private NumericUpDown numericUpDown_BLowAshImprovement;
		private NumericUpDown numericUpDown_RDimCompensation;
		private NumericUpDown numericUpDown_GDimCompensation;
		private NumericUpDown numericUpDown_BDimCompensation;
		private Panel panel_Advance;
		private Nova.Control.CrystalButton crystalButton_expert;
		private Nova.Control.CrystalButton crystalButton_SewndData;
		#region 属性成员

		/// <summary>
		/// 组态芯片特有的属性
		/// </summary>
		public ChipSM16207SExtendProperty ExtendPropty
		{
			// Bindings made in BindData keep pointing at the instance present at Load, so
			// replacing it later leaves the numeric boxes editing the old object.
			get{ return _extendPropty; }
			set{_extendPropty = value;}
		}

        /// <summary>
        /// ScanBd信息
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            set { _scanBdProp = value; }
            get { return _scanBdProp; }
        }

		/// <summary>
		/// ServerProxy
		/// </summary>
		public ILCTServerBaseProxy ServerProxy
		{
			get{ return _serverProxy; }
			set{ _serverProxy = value;}
		}

		/// <summary>
		/// 选择的端口
		/// </summary>
		public string SelectedPortName
		{
			get{ return _selectedPortName;}
			set{_selectedPortName = value;}
		}

		#endregion
		/// <summary>
		/// UC_SM16207SExtend的构造函数

		/// </summary>
		public UC_SM16207SExtend()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		#region 事件处理

		/// <summary>
		/// The order matters: the language table must be loaded before UpdateUI reads captions, and
		/// the bindings exist before any mode switch copies the property.
		/// </summary>
		private void UC_SM16207SExtend_Load(object sender, System.EventArgs e)
		{
			// 更新语言
			this.UpdateLanguage();

			// Numeric values reach _extendPropty as soon as they change (OnPropertyChanged), so
			// later CopyTo calls see the current UI values.
			this.BindData();
            
			// Cleared before UpdateUI so a control that opens in normal mode does not parse the
			// still-empty hex boxes.
			this._isClick = false;
			
			// 根据配置显示扩展功能
			this.UpdateUI(this._extendPropty.IsAdvancedMode);

		}
		#endregion

		#region 语言转换

		/// <summary>
		/// 更新语言

		/// </summary>
		private void UpdateLanguage()
		{            
			// 获得语言哈希表

			this._hsTable = SyveTra.GigabitSystem.UI.Form_LEDScreenConfig.HsLangTable;
		}
		#endregion

		#region 绑定属性
		
		#region 绑定
		/// <summary>
		/// 绑定数据
		/// </summary>
		private void BindData()
		{
			// Each of the twelve boxes binds its Value to the property of the same name; the
			// designer limits them to 0–7.
			Binding objBinding = null;
			//高级模式
			objBinding = new Binding("Value",this._extendPropty,"REliminateAfterLow1",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_REliminateAfterLow1.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"GEliminateAfterLow1",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_GEliminateAfterLow1.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"BEliminateAfterLow1",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_BEliminateAfterLow1.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"REliminateAfterLow2",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_REliminateAfterLow2.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"GEliminateAfterLow2",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_GEliminateAfterLow2.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"BEliminateAfterLow2",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_BEliminateAfterLow2.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"RLowAshImprovement",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_RLowAshImprovement.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"GLowAshImprovement",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_GLowAshImprovement.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"BLowAshImprovement",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_BLowAshImprovement.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"RDimCompensation",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_RDimCompensation.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"GDimCompensation",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_GDimCompensation.DataBindings.Add(objBinding);

			objBinding = new Binding("Value",this._extendPropty,"BDimCompensation",false,DataSourceUpdateMode.OnPropertyChanged);
			this.numericUpDown_BDimCompensation.DataBindings.Add(objBinding);
				
		}
		#endregion

		#region 私有方法
        /// <summary>
        /// 从UI界面将寄存器数据转为扩展属性数据
        /// </summary>
        public void GetFormToBytes()
        {
            // In normal mode nothing is converted and ExtendPropty keeps its bound values.
            if (ExtendPropty.IsAdvancedMode)
            {
                // Layout used by the register config: byte 0 is the driver chip type, bytes 1 and
                // 2 stay zero, bytes 3–8 are red, green and blue low/high pairs, and bytes 9–10
                // repeat the red pair.
                byte[] tempData = new byte[11];
                tempData[0] = (byte)(ScanBdProp.StandardLedModuleProp.DriverChipType);

                // Convert.ToByte with base 16 throws on text it cannot parse, so the boxes must
                // hold valid hex, as textBox_Validating enforces.
                tempData[3] = Convert.ToByte(textBox_SM16207SRedLowReg.Text, 16);
                tempData[4] = Convert.ToByte(textBox_SM16207SRedHighReg.Text, 16);
                tempData[5] = Convert.ToByte(textBox_SM16207SGreenLowReg.Text, 16);
                tempData[6] = Convert.ToByte(textBox_SM16207SGreenHighReg.Text, 16);
                tempData[7] = Convert.ToByte(textBox_SM16207SBlueLowReg.Text, 16);
                tempData[8] = Convert.ToByte(textBox_SM16207SBlueHighReg.Text, 16);
                tempData[9] = Convert.ToByte(textBox_SM16207SRedLowReg.Text, 16);
                tempData[10] = Convert.ToByte(textBox_SM16207SRedHighReg.Text, 16);

                // The clone is filled from the scan board's current chip property, not from
                // ExtendPropty, so FromBytes decodes against the stored board state.
                ScanBoardProperty temp = (ScanBoardProperty)ScanBdProp.Clone();

                (ScanBdProp.ChipPropey as ChipSM16207SExtendProperty).CopyTo(temp.ChipPropey as ChipSM16207SExtendProperty);

                ChipRegistorConfigBase objRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(temp);

                objRegistorConfig.FromBytes(tempData);
                // Only an SM16207S config exposes ExtendProperty; any other config type leaves
                // ExtendPropty unchanged.
                if (objRegistorConfig is ChipSM16207SRegistorConfig)
                {
                    (objRegistorConfig as ChipSM16207SRegistorConfig).ExtendProperty.CopyTo(ExtendPropty);
                }
            }
        }

		/// <summary>
		/// 获取UI的配置数据
		/// </summary>
		private void GetConfigData()
		{
            // Works on a clone so building the mask does not alter ScanBdProp.
            ScanBoardProperty property = (ScanBoardProperty)ScanBdProp.Clone();
            (ExtendPropty).CopyTo(property.ChipPropey as ChipSM16207SExtendProperty);
			ChipRegistorConfigBase regCfg = ChipRegistorConfigFactory.GetChipRegistorConfig(property);
			
			byte[] lengthMask=null;

			byte[] regData = regCfg.ToBytes();
			regCfg.GetMask(out lengthMask);

			// From index 3 on, each data byte is ORed into the mask; for example mask 0x0F with
			// data 0x30 gives 0x3F. Indexes 0–2 keep the mask's own bytes, and the mask must be at
			// least as long as regData.
			if(null != regData && regData.Length != 0)
			{
				for(int i = 0; i < regData.Length ; i++)
				{
					if(i>2)
					{
						lengthMask[i] = (byte)(lengthMask[i] | regData[i]);
					}
				}
			}		

			Initialize(lengthMask);
		}

		/// <summary>
		/// 初始化界面状态
		/// </summary>
		private void Initialize(byte[] firstRegData)
		{
			// All three stored values at zero means nothing was configured yet, so the boxes show
			// the register bytes instead (lowercase hex).
			if(_extendPropty.RedRegValueConfigFirst == 0 && _extendPropty.GreenRegValueConfigFirst == 0
				&&_extendPropty.BlueRegValueConfigFirst == 0)
			{
				this.textBox_SM16207SRedHighReg.Text = (firstRegData[4]).ToString("x2");
				this.textBox_SM16207SRedLowReg.Text = (firstRegData[3]).ToString("x2");
				this.textBox_SM16207SGreenHighReg.Text = (firstRegData[6]).ToString("x2");
				this.textBox_SM16207SGreenLowReg.Text = (firstRegData[5]).ToString("x2");
				this.textBox_SM16207SBlueHighReg.Text = (firstRegData[8]).ToString("x2");
				this.textBox_SM16207SBlueLowReg.Text = (firstRegData[7]).ToString("x2");
			}
			else
			{
				// Splits each 16-bit value into bytes: 0x12AB shows "12" in the high box and "AB"
				// in the low box.
				this.textBox_SM16207SRedHighReg.Text = ((_extendPropty.RedRegValueConfigFirst >> 8)).ToString("X2");
				this.textBox_SM16207SRedLowReg.Text = ((byte)_extendPropty.RedRegValueConfigFirst).ToString("X2");
				this.textBox_SM16207SGreenHighReg.Text =((_extendPropty.GreenRegValueConfigFirst >> 8)).ToString("X2");
				this.textBox_SM16207SGreenLowReg.Text = ((byte)_extendPropty.GreenRegValueConfigFirst).ToString("X2");
				this.textBox_SM16207SBlueHighReg.Text = ((_extendPropty.BlueRegValueConfigFirst >> 8)).ToString("X2");
				this.textBox_SM16207SBlueLowReg.Text = ((byte)_extendPropty.BlueRegValueConfigFirst).ToString("X2");

			}
		}

		/// <summary>
		/// 获取UI输入的数据

		/// </summary>
		public void GetDataFromUI()
		{
			// Reverses the split in Initialize: high "12" and low "AB" give (0x12 << 8) + 0xAB =
			// 0x12AB. Outside advanced mode the stored values are kept.
			if(_extendPropty.IsAdvancedMode)
			{
				this._extendPropty.RedRegValueConfigFirst=(ushort)((Convert.ToByte(this.textBox_SM16207SRedHighReg.Text.ToString(),16)<<8)
					+Convert.ToByte(this.textBox_SM16207SRedLowReg.Text.ToString(),16));
				this._extendPropty.GreenRegValueConfigFirst= (ushort)((Convert.ToByte(this.textBox_SM16207SGreenHighReg.Text.ToString(),16)<<8)
					+ Convert.ToByte(this.textBox_SM16207SGreenLowReg.Text.ToString(),16));
				this._extendPropty.BlueRegValueConfigFirst= (ushort)((Convert.ToByte(this.textBox_SM16207SBlueHighReg.Text.ToString(),16)<<8)
					+Convert.ToByte(this.textBox_SM16207SBlueLowReg.Text.ToString(),16));
				// The V red value is filled from the same red boxes as RedRegValueConfigFirst.
				this._extendPropty.VRedRegValueConfigFirst=(ushort)((Convert.ToByte(this.textBox_SM16207SRedHighReg.Text.ToString(),16)<<8)
					+Convert.ToByte(this.textBox_SM16207SRedLowReg.Text.ToString(),16));
			}

            // Runs in both modes so the scan board always receives the current bound values before
            // a mask is built from it.
            _extendPropty.CopyTo(ScanBdProp.ChipPropey as ChipSM16207SExtendProperty);

		}
		#endregion

		#region 事件
		/// <summary>
		/// 高级/普通切换
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crystalButton_expert_Click(object sender, System.EventArgs e)
		{
			// Marks a user toggle so UpdateUI may run UpDateNormalUI when returning to normal
			// mode.
			this._isClick=true;
			this._extendPropty.IsAdvancedMode = !this._extendPropty.IsAdvancedMode;
			this.UpdateUI(this._extendPropty.IsAdvancedMode);
		}
		#endregion

		#region UI的管理
		/// <summary>
		/// The button shows the mode it would switch to: "OrdinaryMode" while advanced,
		/// "AdvancedMode" while normal.
		/// </summary>
		private void UpdateUI(bool isAdvanceMode)
		{				
			string tempString = String.Empty;
			if (isAdvanceMode)
			{
				if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out tempString))
				{
					tempString = "普通模式";
				}
				this.crystalButton_expert.Text = tempString;
				this.panel_Advance.Visible = true;
				UpDateAdvanceUI();
			}
			else
			{
				if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out tempString))
				{
					tempString = "高级模式";
				}
				this.crystalButton_expert.Text = tempString;
				this.panel_Advance.Visible = false;
				// Leaving advanced mode after a user toggle parses the hex boxes back into the
				// extend property; on initial load this step is skipped.
				if(_isClick)
					UpDateNormalUI();
			}
				
		}
		/// <summary>
		/// Called only with advanced mode on; the flag is inverted while the property is copied and
		/// the mask is taken, so GetMask sees the non-advanced state, then it is inverted again.
		/// </summary>
		private void UpDateAdvanceUI()
		{
			_extendPropty.IsAdvancedMode = !_extendPropty.IsAdvancedMode;
			_extendPropty.CopyTo(_scanBdProp.ChipPropey);
			byte[] regData;
			ChipRegistorConfigBase owner = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
			owner.GetMask(out regData);
			_extendPropty.IsAdvancedMode = !_extendPropty.IsAdvancedMode;
			// Bytes 3–8 of the mask fill the boxes in uppercase hex, in the same byte order
			// GetFormToBytes reads them.
			this.textBox_SM16207SRedHighReg.Text = regData[4].ToString("X2");
			this.textBox_SM16207SRedLowReg.Text = regData[3].ToString("X2");
			this.textBox_SM16207SGreenHighReg.Text = regData[6].ToString("X2");
			this.textBox_SM16207SGreenLowReg.Text = regData[5].ToString("X2");
			this.textBox_SM16207SBlueHighReg.Text = regData[8].ToString("X2");
			this.textBox_SM16207SBlueLowReg.Text = regData[7].ToString("X2");
		}
		/// <summary>
		/// Same 11-byte layout as GetFormToBytes, but it starts from a clone of _extendPropty and
		/// writes the decoded result to both ExtendPropty and the scan board's chip property.
		/// </summary>
		private void UpDateNormalUI()
		{
			byte[] regData=new byte[11];
            regData[0] = (byte)(ScanBdProp.StandardLedModuleProp.DriverChipType);
			regData[3]=Convert.ToByte(this.textBox_SM16207SRedLowReg.Text,16);
			regData[4]=Convert.ToByte(this.textBox_SM16207SRedHighReg.Text,16);
			regData[5]=Convert.ToByte(this.textBox_SM16207SGreenLowReg.Text,16);
			regData[6]=Convert.ToByte(this.textBox_SM16207SGreenHighReg.Text,16);
			regData[7]=Convert.ToByte(this.textBox_SM16207SBlueLowReg.Text,16);
			regData[8]=Convert.ToByte(this.textBox_SM16207SBlueHighReg.Text,16);
			// Bytes 9 and 10 take the red low and high bytes, the same as in GetFormToBytes.
			regData[9]=regData[3];
			regData[10]=regData[4];
            ScanBoardProperty temp = (ScanBoardProperty)_scanBdProp.Clone();
            ((ChipSM16207SExtendProperty)this._extendPropty.Clone()).CopyTo(temp.ChipPropey as ChipSM16207SExtendProperty);


			ChipRegistorConfigBase objRegistorConfig=ChipRegistorConfigFactory.GetChipRegistorConfig(temp);
			objRegistorConfig.FromBytes(regData);
			if(objRegistorConfig is ChipSM16207SRegistorConfig)
			{
				ChipSM16207SRegistorConfig objConfig=objRegistorConfig as ChipSM16207SRegistorConfig;
				objConfig.ExtendProperty.CopyTo(this.ExtendPropty);
				objConfig.ExtendProperty.CopyTo(this.ScanBdProp.ChipPropey);
				
			}	

		}


		/// <summary>
		/// Stores UI values into ScanBdProp first, so the mask is built from what the user sees.
		/// </summary>
		private void crystalButton_SewndData_Click(object sender, System.EventArgs e)
		{
			GetDataFromUI();
			ChipRegistorConfigBase regCfg = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
			byte[] mask;
			regCfg.GetMask(out mask);		
            
			// Broadcast addresses send the mask to every sender, port and scan board; the tag is
			// checked in the reply handler.
			PackageRequestWriteData request = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegister(
				this.SelectedPortName, 
				SystemAddress.SENDER_BROADCAST_ADDRESS, 
				SystemAddress.PORT_BROADCAST_ADDRESS, 
				SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
				CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
				"SetConfigRegister",  
				false, 
				mask, 
				null, 
				new CompletePackageRequestEventHandler( this.CompleteRequestSendExtendData ));
			// Returns before the reply; CompleteRequestSendExtendData handles the result.
			this._serverProxy.SendRequestWriteData( request );
		}

		/// <summary>
		/// request 请求的回传处理
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">参数</param>
		private void CompleteRequestSendExtendData( object sender, CompletePackageRequestEventArgs e )
		{
			//处理多线程问题
			if( !InvokeRequired )
			{
				//弹出信息框
				string tempString = string.Empty;

				// Success needs all three: an ACK code of zero, a successful port result and a
				// well-formed package; any other outcome shows the failure message.
				if((e.Request.AckCode == 0x00) && (e.Request.CommResult == Nova.IO.Port.CommResults.Success) &&(e.Request.PackResult==PackageResults.ok))
				{
					if(e.Request.Tag == "SetConfigRegister")
					{
						if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out tempString))
						{
							tempString = "发送成功！";
						}							

						CustomMessageBox.ShowCustomMessageBox(this.ParentForm,tempString);
					}
				}
				else
				{
					if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out tempString))
					{
						tempString = "发送失败！";
					}						
					
					CustomMessageBox.ShowCustomMessageBox(this.ParentForm,tempString,"",MessageBoxButtons.OK,MessageBoxIconType.Error);
				}

                // The Send button is enabled again after every reply, success or failure.
                this.crystalButton_SewndData.Enabled = true;
				return;
			}
			// On a worker thread the handler re-invokes itself on the UI thread, where
			// InvokeRequired is false and the branch above runs.
			CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler( CompleteRequestSendExtendData );
			this.Invoke( method , new object[]{ sender, e } );
		}


		private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBox tbTemp = (TextBox)sender;
			string tempString = String.Empty;
			if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("InputDataFormat", this._hsTable, out tempString))
			{
				tempString = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
			}
			// Length is checked before trimming, so " A " (three characters) is rejected even
			// though it holds one hex digit.
			if (0x02 < tbTemp.Text.Length) //输入超过两位Hex
			{
				Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm,tempString,"",MessageBoxButtons.OK,MessageBoxIconType.Error);
			
				e.Cancel =true;
				return;
			}

			try 
			{
				byte lineData = Convert.ToByte(tbTemp.Text.Trim(), 16);
				// Normalises accepted input to two uppercase digits, e.g. "a" becomes "0A".
				tbTemp.Text = lineData.ToString("X2");
			}
			catch(Exception err)
			{
				err.ToString();
				
				Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm,tempString,"",MessageBoxButtons.OK,MessageBoxIconType.Error);
				// Cancelling keeps focus in the box until it holds valid hex.
				e.Cancel =true;
			}
			
		}
		#endregion

		#region 组件设计器生成的代码
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Layout only: every numeric box ranges 0–7, with defaults 5 for both ghosting rows, 0 for
		/// low-grey and 3 for dim compensation; the advanced panel starts hidden, and all six hex
		/// boxes share textBox_Validating.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_SM16207SGreenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_SM16207SBlueLowReg = new System.Windows.Forms.TextBox();
            this.label_SM16207SLowByte = new System.Windows.Forms.Label();
            this.textBox_SM16207SGreenLowReg = new System.Windows.Forms.TextBox();
            this.label_SM16207SHightByte = new System.Windows.Forms.Label();
            this.textBox_SM16207SRedHighReg = new System.Windows.Forms.TextBox();
            this.label_SM16207SBlue = new System.Windows.Forms.Label();
            this.textBox_SM16207SRedLowReg = new System.Windows.Forms.TextBox();
            this.label_SM16207SGreen = new System.Windows.Forms.Label();
            this.label_SM16207SRed = new System.Windows.Forms.Label();
            this.textBox_SM16207SBlueHighReg = new System.Windows.Forms.TextBox();
            this.label_UnderEliminateGhostingEnhancedMode1 = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhostingEnhancedMode2 = new System.Windows.Forms.Label();
            this.label_LowAshImprovement = new System.Windows.Forms.Label();
            this.label_firstLineCompensation = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.label_green = new System.Windows.Forms.Label();
            this.label_blues = new System.Windows.Forms.Label();
            this.numericUpDown_REliminateAfterLow1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEliminateAfterLow1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEliminateAfterLow1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REliminateAfterLow2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEliminateAfterLow2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEliminateAfterLow2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshImprovement = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshImprovement = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshImprovement = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RDimCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDimCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BDimCompensation = new System.Windows.Forms.NumericUpDown();
            this.panel_Advance = new System.Windows.Forms.Panel();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.groupBox_first.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateAfterLow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateAfterLow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateAfterLow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateAfterLow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateAfterLow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateAfterLow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshImprovement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshImprovement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshImprovement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDimCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDimCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDimCompensation)).BeginInit();
            this.panel_Advance.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_SM16207SGreenHighReg);
            this.groupBox_first.Controls.Add(this.textBox_SM16207SBlueLowReg);
            this.groupBox_first.Controls.Add(this.label_SM16207SLowByte);
            this.groupBox_first.Controls.Add(this.textBox_SM16207SGreenLowReg);
            this.groupBox_first.Controls.Add(this.label_SM16207SHightByte);
            this.groupBox_first.Controls.Add(this.textBox_SM16207SRedHighReg);
            this.groupBox_first.Controls.Add(this.label_SM16207SBlue);
            this.groupBox_first.Controls.Add(this.textBox_SM16207SRedLowReg);
            this.groupBox_first.Controls.Add(this.label_SM16207SGreen);
            this.groupBox_first.Controls.Add(this.label_SM16207SRed);
            this.groupBox_first.Controls.Add(this.textBox_SM16207SBlueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(9, 9);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(490, 229);
            this.groupBox_first.TabIndex = 8;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_SM16207SGreenHighReg
            // 
            this.textBox_SM16207SGreenHighReg.Location = new System.Drawing.Point(150, 117);
            this.textBox_SM16207SGreenHighReg.Name = "textBox_SM16207SGreenHighReg";
            this.textBox_SM16207SGreenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SM16207SGreenHighReg.TabIndex = 3;
            this.textBox_SM16207SGreenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_SM16207SBlueLowReg
            // 
            this.textBox_SM16207SBlueLowReg.Location = new System.Drawing.Point(341, 180);
            this.textBox_SM16207SBlueLowReg.Name = "textBox_SM16207SBlueLowReg";
            this.textBox_SM16207SBlueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SM16207SBlueLowReg.TabIndex = 6;
            this.textBox_SM16207SBlueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_SM16207SLowByte
            // 
            this.label_SM16207SLowByte.AutoEllipsis = true;
            this.label_SM16207SLowByte.Location = new System.Drawing.Point(339, 17);
            this.label_SM16207SLowByte.Name = "label_SM16207SLowByte";
            this.label_SM16207SLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_SM16207SLowByte.TabIndex = 5;
            this.label_SM16207SLowByte.Text = "低字节(Hex)";
            // 
            // textBox_SM16207SGreenLowReg
            // 
            this.textBox_SM16207SGreenLowReg.Location = new System.Drawing.Point(341, 117);
            this.textBox_SM16207SGreenLowReg.Name = "textBox_SM16207SGreenLowReg";
            this.textBox_SM16207SGreenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SM16207SGreenLowReg.TabIndex = 4;
            this.textBox_SM16207SGreenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_SM16207SHightByte
            // 
            this.label_SM16207SHightByte.AutoEllipsis = true;
            this.label_SM16207SHightByte.Location = new System.Drawing.Point(150, 17);
            this.label_SM16207SHightByte.Name = "label_SM16207SHightByte";
            this.label_SM16207SHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_SM16207SHightByte.TabIndex = 4;
            this.label_SM16207SHightByte.Text = "高字节(Hex)";
            // 
            // textBox_SM16207SRedHighReg
            // 
            this.textBox_SM16207SRedHighReg.Location = new System.Drawing.Point(150, 51);
            this.textBox_SM16207SRedHighReg.Name = "textBox_SM16207SRedHighReg";
            this.textBox_SM16207SRedHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SM16207SRedHighReg.TabIndex = 1;
            this.textBox_SM16207SRedHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_SM16207SBlue
            // 
            this.label_SM16207SBlue.AutoEllipsis = true;
            this.label_SM16207SBlue.Location = new System.Drawing.Point(36, 183);
            this.label_SM16207SBlue.Name = "label_SM16207SBlue";
            this.label_SM16207SBlue.Size = new System.Drawing.Size(99, 20);
            this.label_SM16207SBlue.TabIndex = 3;
            this.label_SM16207SBlue.Text = "蓝芯片：";
            // 
            // textBox_SM16207SRedLowReg
            // 
            this.textBox_SM16207SRedLowReg.Location = new System.Drawing.Point(341, 51);
            this.textBox_SM16207SRedLowReg.Name = "textBox_SM16207SRedLowReg";
            this.textBox_SM16207SRedLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_SM16207SRedLowReg.TabIndex = 2;
            this.textBox_SM16207SRedLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_SM16207SGreen
            // 
            this.label_SM16207SGreen.AutoEllipsis = true;
            this.label_SM16207SGreen.Location = new System.Drawing.Point(36, 120);
            this.label_SM16207SGreen.Name = "label_SM16207SGreen";
            this.label_SM16207SGreen.Size = new System.Drawing.Size(99, 20);
            this.label_SM16207SGreen.TabIndex = 2;
            this.label_SM16207SGreen.Text = "绿芯片：";
            // 
            // label_SM16207SRed
            // 
            this.label_SM16207SRed.AutoEllipsis = true;
            this.label_SM16207SRed.Location = new System.Drawing.Point(36, 54);
            this.label_SM16207SRed.Name = "label_SM16207SRed";
            this.label_SM16207SRed.Size = new System.Drawing.Size(99, 20);
            this.label_SM16207SRed.TabIndex = 1;
            this.label_SM16207SRed.Text = "红芯片：";
            // 
            // textBox_SM16207SBlueHighReg
            // 
            this.textBox_SM16207SBlueHighReg.Location = new System.Drawing.Point(150, 180);
            this.textBox_SM16207SBlueHighReg.Name = "textBox_SM16207SBlueHighReg";
            this.textBox_SM16207SBlueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_SM16207SBlueHighReg.TabIndex = 5;
            this.textBox_SM16207SBlueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_UnderEliminateGhostingEnhancedMode1
            // 
            this.label_UnderEliminateGhostingEnhancedMode1.AutoEllipsis = true;
            this.label_UnderEliminateGhostingEnhancedMode1.Location = new System.Drawing.Point(38, 53);
            this.label_UnderEliminateGhostingEnhancedMode1.Name = "label_UnderEliminateGhostingEnhancedMode1";
            this.label_UnderEliminateGhostingEnhancedMode1.Size = new System.Drawing.Size(107, 24);
            this.label_UnderEliminateGhostingEnhancedMode1.TabIndex = 1;
            this.label_UnderEliminateGhostingEnhancedMode1.Text = "下鬼影消除模式1：";
            this.label_UnderEliminateGhostingEnhancedMode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UnderEliminateGhostingEnhancedMode2
            // 
            this.label_UnderEliminateGhostingEnhancedMode2.AutoEllipsis = true;
            this.label_UnderEliminateGhostingEnhancedMode2.Location = new System.Drawing.Point(38, 106);
            this.label_UnderEliminateGhostingEnhancedMode2.Name = "label_UnderEliminateGhostingEnhancedMode2";
            this.label_UnderEliminateGhostingEnhancedMode2.Size = new System.Drawing.Size(107, 24);
            this.label_UnderEliminateGhostingEnhancedMode2.TabIndex = 2;
            this.label_UnderEliminateGhostingEnhancedMode2.Text = "下鬼影消除模式2：";
            this.label_UnderEliminateGhostingEnhancedMode2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowAshImprovement
            // 
            this.label_LowAshImprovement.AutoEllipsis = true;
            this.label_LowAshImprovement.Location = new System.Drawing.Point(38, 160);
            this.label_LowAshImprovement.Name = "label_LowAshImprovement";
            this.label_LowAshImprovement.Size = new System.Drawing.Size(89, 24);
            this.label_LowAshImprovement.TabIndex = 3;
            this.label_LowAshImprovement.Text = "低灰补偿选择：";
            this.label_LowAshImprovement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_firstLineCompensation
            // 
            this.label_firstLineCompensation.AutoEllipsis = true;
            this.label_firstLineCompensation.Location = new System.Drawing.Point(38, 213);
            this.label_firstLineCompensation.Name = "label_firstLineCompensation";
            this.label_firstLineCompensation.Size = new System.Drawing.Size(101, 24);
            this.label_firstLineCompensation.TabIndex = 4;
            this.label_firstLineCompensation.Text = "第一扫偏暗补偿：";
            this.label_firstLineCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_red
            // 
            this.label_red.BackColor = System.Drawing.Color.Red;
            this.label_red.Location = new System.Drawing.Point(170, 13);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(57, 23);
            this.label_red.TabIndex = 5;
            this.label_red.Text = "红芯片：";
            this.label_red.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_green
            // 
            this.label_green.BackColor = System.Drawing.Color.Green;
            this.label_green.Location = new System.Drawing.Point(284, 13);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(57, 23);
            this.label_green.TabIndex = 6;
            this.label_green.Text = "绿芯片：";
            this.label_green.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blues
            // 
            this.label_blues.BackColor = System.Drawing.Color.Blue;
            this.label_blues.Location = new System.Drawing.Point(398, 13);
            this.label_blues.Name = "label_blues";
            this.label_blues.Size = new System.Drawing.Size(57, 23);
            this.label_blues.TabIndex = 7;
            this.label_blues.Text = "蓝芯片：";
            this.label_blues.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_REliminateAfterLow1
            // 
            this.numericUpDown_REliminateAfterLow1.Location = new System.Drawing.Point(171, 52);
            this.numericUpDown_REliminateAfterLow1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_REliminateAfterLow1.Name = "numericUpDown_REliminateAfterLow1";
            this.numericUpDown_REliminateAfterLow1.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_REliminateAfterLow1.TabIndex = 170;
            this.numericUpDown_REliminateAfterLow1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDown_GEliminateAfterLow1
            // 
            this.numericUpDown_GEliminateAfterLow1.Location = new System.Drawing.Point(284, 52);
            this.numericUpDown_GEliminateAfterLow1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GEliminateAfterLow1.Name = "numericUpDown_GEliminateAfterLow1";
            this.numericUpDown_GEliminateAfterLow1.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_GEliminateAfterLow1.TabIndex = 171;
            this.numericUpDown_GEliminateAfterLow1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDown_BEliminateAfterLow1
            // 
            this.numericUpDown_BEliminateAfterLow1.Location = new System.Drawing.Point(403, 52);
            this.numericUpDown_BEliminateAfterLow1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BEliminateAfterLow1.Name = "numericUpDown_BEliminateAfterLow1";
            this.numericUpDown_BEliminateAfterLow1.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_BEliminateAfterLow1.TabIndex = 172;
            this.numericUpDown_BEliminateAfterLow1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDown_REliminateAfterLow2
            // 
            this.numericUpDown_REliminateAfterLow2.Location = new System.Drawing.Point(171, 106);
            this.numericUpDown_REliminateAfterLow2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_REliminateAfterLow2.Name = "numericUpDown_REliminateAfterLow2";
            this.numericUpDown_REliminateAfterLow2.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_REliminateAfterLow2.TabIndex = 173;
            this.numericUpDown_REliminateAfterLow2.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDown_GEliminateAfterLow2
            // 
            this.numericUpDown_GEliminateAfterLow2.Location = new System.Drawing.Point(284, 106);
            this.numericUpDown_GEliminateAfterLow2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GEliminateAfterLow2.Name = "numericUpDown_GEliminateAfterLow2";
            this.numericUpDown_GEliminateAfterLow2.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_GEliminateAfterLow2.TabIndex = 174;
            this.numericUpDown_GEliminateAfterLow2.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDown_BEliminateAfterLow2
            // 
            this.numericUpDown_BEliminateAfterLow2.Location = new System.Drawing.Point(403, 106);
            this.numericUpDown_BEliminateAfterLow2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BEliminateAfterLow2.Name = "numericUpDown_BEliminateAfterLow2";
            this.numericUpDown_BEliminateAfterLow2.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_BEliminateAfterLow2.TabIndex = 175;
            this.numericUpDown_BEliminateAfterLow2.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshImprovement
            // 
            this.numericUpDown_RLowAshImprovement.Location = new System.Drawing.Point(171, 160);
            this.numericUpDown_RLowAshImprovement.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RLowAshImprovement.Name = "numericUpDown_RLowAshImprovement";
            this.numericUpDown_RLowAshImprovement.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_RLowAshImprovement.TabIndex = 176;
            // 
            // numericUpDown_GLowAshImprovement
            // 
            this.numericUpDown_GLowAshImprovement.Location = new System.Drawing.Point(284, 160);
            this.numericUpDown_GLowAshImprovement.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GLowAshImprovement.Name = "numericUpDown_GLowAshImprovement";
            this.numericUpDown_GLowAshImprovement.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_GLowAshImprovement.TabIndex = 177;
            // 
            // numericUpDown_BLowAshImprovement
            // 
            this.numericUpDown_BLowAshImprovement.Location = new System.Drawing.Point(403, 160);
            this.numericUpDown_BLowAshImprovement.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BLowAshImprovement.Name = "numericUpDown_BLowAshImprovement";
            this.numericUpDown_BLowAshImprovement.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_BLowAshImprovement.TabIndex = 178;
            // 
            // numericUpDown_RDimCompensation
            // 
            this.numericUpDown_RDimCompensation.Location = new System.Drawing.Point(171, 213);
            this.numericUpDown_RDimCompensation.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RDimCompensation.Name = "numericUpDown_RDimCompensation";
            this.numericUpDown_RDimCompensation.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_RDimCompensation.TabIndex = 179;
            this.numericUpDown_RDimCompensation.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_GDimCompensation
            // 
            this.numericUpDown_GDimCompensation.Location = new System.Drawing.Point(284, 213);
            this.numericUpDown_GDimCompensation.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GDimCompensation.Name = "numericUpDown_GDimCompensation";
            this.numericUpDown_GDimCompensation.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_GDimCompensation.TabIndex = 180;
            this.numericUpDown_GDimCompensation.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_BDimCompensation
            // 
            this.numericUpDown_BDimCompensation.Location = new System.Drawing.Point(403, 213);
            this.numericUpDown_BDimCompensation.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BDimCompensation.Name = "numericUpDown_BDimCompensation";
            this.numericUpDown_BDimCompensation.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_BDimCompensation.TabIndex = 181;
            this.numericUpDown_BDimCompensation.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // panel_Advance
            // 
            this.panel_Advance.Controls.Add(this.groupBox_first);
            this.panel_Advance.Location = new System.Drawing.Point(18, 11);
            this.panel_Advance.Name = "panel_Advance";
            this.panel_Advance.Size = new System.Drawing.Size(508, 246);
            this.panel_Advance.TabIndex = 182;
            this.panel_Advance.Visible = false;
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(30, 279);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(67, 28);
            this.crystalButton_expert.TabIndex = 224;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(456, 279);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(67, 28);
            this.crystalButton_SewndData.TabIndex = 223;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // UC_SM16207SExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Advance);
            this.Controls.Add(this.numericUpDown_BDimCompensation);
            this.Controls.Add(this.numericUpDown_GDimCompensation);
            this.Controls.Add(this.numericUpDown_RDimCompensation);
            this.Controls.Add(this.numericUpDown_BLowAshImprovement);
            this.Controls.Add(this.numericUpDown_GLowAshImprovement);
            this.Controls.Add(this.numericUpDown_RLowAshImprovement);
            this.Controls.Add(this.numericUpDown_BEliminateAfterLow2);
            this.Controls.Add(this.numericUpDown_GEliminateAfterLow2);
            this.Controls.Add(this.numericUpDown_REliminateAfterLow2);
            this.Controls.Add(this.numericUpDown_BEliminateAfterLow1);
            this.Controls.Add(this.numericUpDown_GEliminateAfterLow1);
            this.Controls.Add(this.numericUpDown_REliminateAfterLow1);
            this.Controls.Add(this.label_blues);
            this.Controls.Add(this.label_green);
            this.Controls.Add(this.label_red);
            this.Controls.Add(this.label_firstLineCompensation);
            this.Controls.Add(this.label_LowAshImprovement);
            this.Controls.Add(this.label_UnderEliminateGhostingEnhancedMode2);
            this.Controls.Add(this.label_UnderEliminateGhostingEnhancedMode1);
            this.Name = "UC_SM16207SExtend";
            this.Size = new System.Drawing.Size(542, 320);
            this.Load += new System.EventHandler(this.UC_SM16207SExtend_Load);
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateAfterLow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateAfterLow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateAfterLow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateAfterLow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateAfterLow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateAfterLow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshImprovement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshImprovement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshImprovement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDimCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDimCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDimCompensation)).EndInit();
            this.panel_Advance.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#endregion

	}
}
