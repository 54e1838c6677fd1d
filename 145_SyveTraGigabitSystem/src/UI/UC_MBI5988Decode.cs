/*
 * Provides a settings panel for one decode chip type. It keeps a private working copy of that
 * chip's decode parameters, shows it in check boxes, up-down boxes and four hex text boxes, writes
 * user edits back into it, and sends the register values out as write requests. ScanBdProp's
 * setter loads the working copy from a scan board property, and its getter copies the working copy
 * back into that board before returning it. Load fills the controls from the working copy, and the
 * click, value-change and validating handlers keep the two in step. SendData pulls the standard
 * controls into the working copy, then sends five one-byte writes in a fixed order, each waiting
 * for its reply.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
	/// <summary>
	/// Exported through MEF under the base panel type, so an importer of UC_DecodeMode_Base can
	/// receive this panel.
	/// </summary>
	[Export(typeof(UC_DecodeMode_Base))]
	public class UC_MBI5988Decode : UC_DecodeMode_Base
	{
		private BindingSource _ghostEliminationLevel = new BindingSource();

		/// <summary>
		/// Working copy that every handler edits; it reaches a scan board only when ScanBdProp is
		/// read.
		/// </summary>
		private ChipMBI5988DecodeParam _decodeChipProperty = new ChipMBI5988DecodeParam();

		private ScanBoardProperty _scanBdProp = null;

		private System.ComponentModel.IContainer components = null;
		
		public ChipMBI5988DecodeParam DecodeChipProperty
		{
			set
			{
				// Stores the result of Clone() rather than the caller's reference; the getter
				// returns the live working copy.
				_decodeChipProperty = (ChipMBI5988DecodeParam)value.Clone();
			}
			get
			{
				return _decodeChipProperty;
			}
		}

		/// <summary>
		/// 带空参的构造函数;创建窗体并初始化组件
		/// </summary>
		public UC_MBI5988Decode()
		{
			InitializeComponent();
			//标志该窗口对应的解码芯片类型
			this.DecodeType = DecodeType.Chip_MBI5988;
		}

		public override ScanBoardProperty ScanBdProp
		{
			set
			{
				// A null board is ignored and the previous board is kept.
				if (value != null)
				{
					// The working copy is replaced only when the board's extension object is this
					// chip's parameter type; otherwise the current working copy is kept but the
					// board is still adopted.
					if (value.DecodeChipParamExtendProp is ChipMBI5988DecodeParam)
					{
						ChipMBI5988DecodeParam tempDecodeProp = value.DecodeChipParamExtendProp as ChipMBI5988DecodeParam;
						_decodeChipProperty = (ChipMBI5988DecodeParam)tempDecodeProp.Clone();
					}
					_scanBdProp = value;
				}
			}
			get
			{
				// Each read pushes the working copy into the board's extension object, so callers
				// see edits made in this panel.
				_decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipMBI5988DecodeParam);
				return _scanBdProp;
			}
		}

		private void UC_MBI5988Decode_Load(object sender, EventArgs e)
		{
			// Standard controls are filled first; setting the level box can raise its ValueChanged
			// handler, which also refreshes the hex boxes.
			UpdateNormalUI();
			UpdateAdvancedUI();
		}

		/// <summary>
		/// Reads only the standard controls; the four register bytes reach the working copy through
		/// the hex boxes' Validating handlers instead.
		/// </summary>
		private void SaveAllRegistValue()
		{
			if (_decodeChipProperty != null)
			{
				_decodeChipProperty.EliminateShortCircuitLevel = (byte)this.numericUpDown_GhostEliminationLevel.Value;
				_decodeChipProperty.EliminateShortCircuit = this.checkBox_GhostElimination.Checked;
				_decodeChipProperty.Overheating = this.checkBox__Overheating.Checked;
                _decodeChipProperty.ICNumberEn = this.checkBox_ICNumber.Checked;
                _decodeChipProperty.ICNumber = (int)this.numericUpDown_ICNumber.Value;
            }
		}

        /// <summary>
		/// 保存当前驱动芯片的解码参数
		/// </summary>
		public override void SaveDecodeParam()
		{
			this.SaveAllRegistValue();
        }

		/// <summary>
		/// Click is raised by the user, not when UpdateNormalUI sets Checked, so loading does not
		/// pass through here.
		/// </summary>
		private void checkBox_GhostElimination_Click(object sender, EventArgs e)
		{
			if (_decodeChipProperty == null)
			{
				return;
			}

			_decodeChipProperty.EliminateShortCircuit = this.checkBox_GhostElimination.Checked;
			UpdateAdvancedUI();
			
		}

		private void checkBox__Overheating_Click(object sender, EventArgs e)
		{
			if (_decodeChipProperty == null)
			{
				return;
			}
			_decodeChipProperty.Overheating = this.checkBox__Overheating.Checked;
			UpdateAdvancedUI();
		}

		/// <summary>
		/// Unlike the check boxes, this also fires when SetNumericUpDownControlValue changes the
		/// value during loading; it then writes back the value just read.
		/// </summary>
		private void numericUpDown_GhostEliminationLevel_ValueChanged(object sender, EventArgs e)
		{
			if (_decodeChipProperty == null)
			{
				return;
			}
			_decodeChipProperty.EliminateShortCircuitLevel = (byte)this.numericUpDown_GhostEliminationLevel.Value;
			UpdateAdvancedUI();

		}
		/// <summary>
		/// 恢复默认设置按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
		{
			// Resets the working copy and redraws both control groups, then clears the IC-number
			// setting in the controls and the working copy; unchecking raises CheckedChanged,
			// which does nothing when unchecked.
			_decodeChipProperty.SetDecodeChipDefaultParam();
			UpdateAdvancedUI();
			UpdateNormalUI();

			this.checkBox_ICNumber.Checked = false;
			_decodeChipProperty.ICNumberEn = false;
			this.numericUpDown_ICNumber.Value = 0;
			_decodeChipProperty.ICNumber = 0;
		}
		/// <summary>
		/// Accepts at most two hex digits. Longer text is reset to "00" and focus stays; text that
		/// Convert.ToByte rejects, such as "1G", keeps its text and focus stays; text such as "7f"
		/// passes.
		/// </summary>
		private void textBox_registvalue1_Validating(object sender, CancelEventArgs e)
		{
			if(sender is TextBox)
			{
				TextBox txtBox = (TextBox)sender;

				string warningStr = string.Empty;
				// Uses the localized message when the key is found, otherwise the built-in text.
				if (!CustomTransform.GetLanguageString("InputDataFormat", this.LanguageTable, out warningStr))
				{
					warningStr = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
				}

				if (txtBox.Text.Length > 2)
				{
					//修改文本框
					CustomMessageBox.ShowCustomMessageBox(this.ParentForm, warningStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
					// 0 formatted with "x2" gives "00".
					txtBox.Text = 0.ToString("x2");
					e.Cancel = true;
				}
				else
				{
					try
					{
						Convert.ToByte(txtBox.Text, 16);
					}
					catch (Exception ex)
					{
						ex.ToString();
						//修改文本框
						CustomMessageBox.ShowCustomMessageBox(this.ParentForm, warningStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
						e.Cancel = true;
						return;
					}

					// Parses all four hex boxes, not just the sender, then redraws the standard
					// controls from the working copy.
					this.GetAdvancedFromUI();
					UpdateNormalUI();
				}
			}
		}

		/// <summary>
		/// Same checks and steps as the first register box.
		/// </summary>
		private void textBox_registvalue2_Validating(object sender, CancelEventArgs e)
		{
			if (sender is TextBox)
			{
				TextBox txtBox = (TextBox)sender;

				string warningStr = string.Empty;
				if (!CustomTransform.GetLanguageString("InputDataFormat", this.LanguageTable, out warningStr))
				{
					warningStr = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
				}

				if (txtBox.Text.Length > 2)
				{
					//修改文本框
					CustomMessageBox.ShowCustomMessageBox(this.ParentForm, warningStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
					txtBox.Text = 0.ToString("x2");
					e.Cancel = true;
				}
				else
				{
					try
					{
						Convert.ToByte(txtBox.Text, 16);
					}
					catch (Exception ex)
					{
						ex.ToString();
						//修改文本框
						CustomMessageBox.ShowCustomMessageBox(this.ParentForm, warningStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
						e.Cancel = true;
						return;
					}

					this.GetAdvancedFromUI();
					this.UpdateNormalUI();
				}
			}
		}

		/// <summary>
		/// Same checks and steps as the first register box.
		/// </summary>
		private void textBox_registvalue3_Validating(object sender, CancelEventArgs e)
		{
			if (sender is TextBox)
			{
				TextBox txtBox = (TextBox)sender;

				string warningStr = string.Empty;
				if (!CustomTransform.GetLanguageString("InputDataFormat", this.LanguageTable, out warningStr))
				{
					warningStr = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
				}

				if (txtBox.Text.Length > 2)
				{
					//修改文本框
					CustomMessageBox.ShowCustomMessageBox(this.ParentForm, warningStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
					txtBox.Text = 0.ToString("x2");
					e.Cancel = true;
				}
				else
				{
					try
					{
						Convert.ToByte(txtBox.Text, 16);
					}
					catch (Exception ex)
					{
						ex.ToString();
						//修改文本框
						CustomMessageBox.ShowCustomMessageBox(this.ParentForm, warningStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
						e.Cancel = true;
						return;
					}

					this.GetAdvancedFromUI();
					this.UpdateNormalUI();
				}
			}
		}

		/// <summary>
		/// Same checks and steps as the first register box.
		/// </summary>
		private void textBox_registvalue4_Validating(object sender, CancelEventArgs e)
		{
			if (sender is TextBox)
			{
				TextBox txtBox = (TextBox)sender;

				string warningStr = string.Empty;
				if (!CustomTransform.GetLanguageString("InputDataFormat", this.LanguageTable, out warningStr))
				{
					warningStr = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
				}

				if (txtBox.Text.Length > 2)
				{
					//修改文本框
					CustomMessageBox.ShowCustomMessageBox(this.ParentForm, warningStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
					txtBox.Text = 0.ToString("x2");
					e.Cancel = true;
				}
				else
				{
					try
					{
						Convert.ToByte(txtBox.Text, 16);
					}
					catch (Exception ex)
					{
						ex.ToString();
						//修改文本框
						CustomMessageBox.ShowCustomMessageBox(this.ParentForm, warningStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
						e.Cancel = true;
						return;
					}

					this.GetAdvancedFromUI();
					this.UpdateNormalUI();
				}
			}
		}

		private void UpdateAdvancedUI()
		{
			// "X2" gives two uppercase digits, e.g. 10 becomes "0A".
			textBox_registvalue1.Text = _decodeChipProperty.FirstRegValue.ToString("X2");
			textBox_registvalue2.Text = _decodeChipProperty.SecondRegValue.ToString("X2");
			textBox_registvalue3.Text = _decodeChipProperty.ThirdRegValue.ToString("X2");
			textBox_registvalue4.Text = _decodeChipProperty.FourthRegValue.ToString("X2");
		}

		private void GetAdvancedFromUI()
		{
			// Convert.ToByte with base 16 throws on text it cannot read as a byte.
			_decodeChipProperty.FirstRegValue = Convert.ToByte(textBox_registvalue1.Text, 16);
			_decodeChipProperty.SecondRegValue = Convert.ToByte(textBox_registvalue2.Text, 16);
			_decodeChipProperty.ThirdRegValue = Convert.ToByte(textBox_registvalue3.Text, 16);
			_decodeChipProperty.FourthRegValue = Convert.ToByte(textBox_registvalue4.Text, 16);
		}

		/// <summary>
		/// 更新标准界面控件
		/// </summary>
		private void UpdateNormalUI()
		{
			this.checkBox_GhostElimination.Checked = this._decodeChipProperty.EliminateShortCircuit;
			SetNumericUpDownControlValue(this.numericUpDown_GhostEliminationLevel, _decodeChipProperty.EliminateShortCircuitLevel);

			this.checkBox__Overheating.Checked = _decodeChipProperty.Overheating;

            this.checkBox_ICNumber.Checked = _decodeChipProperty.ICNumberEn;
            this.SetNumericUpDownControlValue(this.numericUpDown_ICNumber, _decodeChipProperty.ICNumber);

        }
		/// <summary>
		/// 设置NumericUPDown的Value和Text值为realValue
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="realValue"></param>
		public void SetNumericUpDownControlValue(Control ctrl, int realValue)
		{
			if (ctrl is NumericUpDown)
			{
				NumericUpDown numUpDwn = (NumericUpDown)ctrl;
				int minimum = (int)numUpDwn.Minimum;
				int maximum = (int)numUpDwn.Maximum;

				if (realValue < minimum)
				{
					numUpDwn.Value = minimum;
				}
				else if (realValue > maximum)
				{
					numUpDwn.Value = maximum;
				}
				else
				{
					numUpDwn.Value = realValue;
				}
				// Text is set as well, so the displayed text matches the value.
				numUpDwn.Text = numUpDwn.Value.ToString();
			}
		}

		private void crystalButton_SewndData_Click(object sender, EventArgs e)
		{
			SendData();
		}
		/// <summary>
		/// Does nothing without a working copy. The five writes go in a fixed order, each blocking
		/// the calling thread for up to five seconds; their results are ignored, so one failed
		/// write does not stop the later ones.
		/// </summary>
		private void SendData()
		{
			if(_decodeChipProperty == null)
			{
				return;
			}
			// The standard controls are saved first so the working copy reflects them before its
			// bytes are read.
			SaveAllRegistValue();

			byte[] dataByResiter0 = new byte[1] { (byte)_decodeChipProperty.FirstRegValue };
			if (dataByResiter0 != null)
			{
				this.SendSynchronizeCmd(0x0200018E, dataByResiter0);
			}

			byte[] dataByResiter1 = new byte[1] { (byte)_decodeChipProperty.SecondRegValue };
			if (dataByResiter1 != null)
			{
                this.SendSynchronizeCmd(0x02000060, dataByResiter1);
			}

			byte[] dataByResiter2 = new byte[1] { (byte)_decodeChipProperty.ThirdRegValue };
			if (dataByResiter2 != null)
			{
				this.SendSynchronizeCmd(0x0200018F, dataByResiter2);
			}

			byte[] dataByResiter3 = new byte[1] { (byte)_decodeChipProperty.FourthRegValue };
			if (dataByResiter3 != null)
			{
				this.SendSynchronizeCmd(0x02000190, dataByResiter3);
			}

			// The fifth write takes its byte from the working copy's MY5988ICNumber.
			byte[] dataByResiter4 = new byte[1] { (byte)_decodeChipProperty.MY5988ICNumber };
			if (dataByResiter4 != null)
			{
				this.SendSynchronizeCmd(0x020000D9, dataByResiter4);
			}
		}

		/// <summary>
		/// 同步发送解码芯片参数
		/// </summary>
		/// <param name="address"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		private bool SendSynchronizeCmd(uint address, byte[] data)
		{
			bool isSuccess = false;
			AutoResetEvent waiter = new AutoResetEvent(false);
			PackageRequestWriteData splitRequestToMsg = new PackageRequestWriteData(this.SelectedPortName, 254, SystemAddress.SENDER_BROADCAST_ADDRESS, 0x01, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, data, data.Length, null, (object sender, CompletePackageRequestEventArgs obj) =>
			{
				isSuccess = false;
				// By De Morgan this is true when the ack code or the communication result is
				// Success, or when the package result is ok.
				if (!((obj.Request.AckCode != AckCodes.Success) && (obj.Request.CommResult != CommResults.Success)) ||
					(obj.Request.PackResult == PackageResults.ok))
				{
					isSuccess = true;
				}
				// After a timeout the event is already disposed, so a late callback gets
				// ObjectDisposedException from Set, which is caught here.
				try
				{
					waiter.Set();
				}
				catch (ObjectDisposedException)
				{
				}
			});

			//打包成功并且发送成功
			if (!this.ServerProxy.SendRequestWriteData(splitRequestToMsg))
			{
				waiter.Dispose();
				return false;
			}

			// Blocks the calling thread until the callback signals or the wait times out.
			if (!waiter.WaitOne(5000))
			{
				waiter.Dispose();
				return false;
			}

			waiter.Dispose();
			return isSuccess;
		}

		/// <summary>
		/// Only checking the box changes the count; unchecking leaves the up-down value as it is.
		/// </summary>
		private void checkBox_ICNumber_CheckedChanged(object sender, EventArgs e)
        {
			//如果用户已将“重复驱动芯片个数能手动设置”选择框选中，重复IC个数 = Math.Ceiling(ScanType / 16.0)，向上取整；
			if (this.checkBox_ICNumber.Checked)
			{
				// Reading ScanBdProp here also copies the working copy into the board as a side
				// effect.
				float height = (int)ScanBdProp.StandardLedModuleProp.ScanType;

				// Rounds up, e.g. a scan type of 32 gives 2, and 20 gives ceiling(1.25) = 2.
				this.numericUpDown_ICNumber.Value = (int)Math.Ceiling(height / 16.0);
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer component container, if one was created, before the base
			// control is disposed.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label_GhostEliminationLevel = new System.Windows.Forms.Label();
			this.numericUpDown_GhostEliminationLevel = new System.Windows.Forms.NumericUpDown();
			this.checkBox_GhostElimination = new System.Windows.Forms.CheckBox();
			this.checkBox__Overheating = new System.Windows.Forms.CheckBox();
			this.crystalButton_SewndData = new Nova.Control.CrystalButton();
			this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
			this.textBox_registvalue1 = new System.Windows.Forms.TextBox();
			this.textBox_registvalue2 = new System.Windows.Forms.TextBox();
			this.textBox_registvalue3 = new System.Windows.Forms.TextBox();
			this.textBox_registvalue4 = new System.Windows.Forms.TextBox();
			this.label_RegisterDecode = new System.Windows.Forms.Label();
			this.label_Register_0_7 = new System.Windows.Forms.Label();
			this.label_Register_8_15 = new System.Windows.Forms.Label();
			this.label_Register_16_23 = new System.Windows.Forms.Label();
			this.label_Register_24_31 = new System.Windows.Forms.Label();
			this.checkBox_ICNumber = new System.Windows.Forms.CheckBox();
			this.numericUpDown_ICNumber = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostEliminationLevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// label_GhostEliminationLevel
			// 
			this.label_GhostEliminationLevel.Location = new System.Drawing.Point(23, 60);
			this.label_GhostEliminationLevel.Name = "label_GhostEliminationLevel";
			this.label_GhostEliminationLevel.Size = new System.Drawing.Size(111, 20);
			this.label_GhostEliminationLevel.TabIndex = 5;
			this.label_GhostEliminationLevel.Text = "上鬼影消除等级：";
			// 
			// numericUpDown_GhostEliminationLevel
			// 
			this.numericUpDown_GhostEliminationLevel.Location = new System.Drawing.Point(140, 58);
			this.numericUpDown_GhostEliminationLevel.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDown_GhostEliminationLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_GhostEliminationLevel.Name = "numericUpDown_GhostEliminationLevel";
			this.numericUpDown_GhostEliminationLevel.Size = new System.Drawing.Size(75, 21);
			this.numericUpDown_GhostEliminationLevel.TabIndex = 416;
			this.numericUpDown_GhostEliminationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_GhostEliminationLevel.ValueChanged += new System.EventHandler(this.numericUpDown_GhostEliminationLevel_ValueChanged);
			// 
			// checkBox_GhostElimination
			// 
			this.checkBox_GhostElimination.AutoSize = true;
			this.checkBox_GhostElimination.Location = new System.Drawing.Point(25, 26);
			this.checkBox_GhostElimination.Name = "checkBox_GhostElimination";
			this.checkBox_GhostElimination.Size = new System.Drawing.Size(84, 16);
			this.checkBox_GhostElimination.TabIndex = 417;
			this.checkBox_GhostElimination.Text = "上鬼影消除";
			this.checkBox_GhostElimination.UseVisualStyleBackColor = true;
			this.checkBox_GhostElimination.Click += new System.EventHandler(this.checkBox_GhostElimination_Click);
			// 
			// checkBox__Overheating
			// 
			this.checkBox__Overheating.AutoSize = true;
			this.checkBox__Overheating.Location = new System.Drawing.Point(25, 98);
			this.checkBox__Overheating.Name = "checkBox__Overheating";
			this.checkBox__Overheating.Size = new System.Drawing.Size(72, 16);
			this.checkBox__Overheating.TabIndex = 418;
			this.checkBox__Overheating.Text = "过热保护";
			this.checkBox__Overheating.UseVisualStyleBackColor = true;
			this.checkBox__Overheating.Click += new System.EventHandler(this.checkBox__Overheating_Click);
			// 
			// crystalButton_SewndData
			// 
			this.crystalButton_SewndData.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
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
			this.crystalButton_SewndData.Location = new System.Drawing.Point(327, 371);
			this.crystalButton_SewndData.Name = "crystalButton_SewndData";
			this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
			this.crystalButton_SewndData.TabIndex = 419;
			this.crystalButton_SewndData.Text = "发送";
			this.crystalButton_SewndData.Transparency = 50;
			this.crystalButton_SewndData.UseVisualStyleBackColor = false;
			this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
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
			this.crystalButton_DefalutValue.Location = new System.Drawing.Point(196, 373);
			this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
			this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
			this.crystalButton_DefalutValue.TabIndex = 421;
			this.crystalButton_DefalutValue.Text = "默认设置";
			this.crystalButton_DefalutValue.Transparency = 50;
			this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
			this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
			// 
			// textBox_registvalue1
			// 
			this.textBox_registvalue1.Location = new System.Drawing.Point(105, 194);
			this.textBox_registvalue1.Name = "textBox_registvalue1";
			this.textBox_registvalue1.Size = new System.Drawing.Size(100, 21);
			this.textBox_registvalue1.TabIndex = 422;
			this.textBox_registvalue1.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_registvalue1_Validating);
			// 
			// textBox_registvalue2
			// 
			this.textBox_registvalue2.Location = new System.Drawing.Point(105, 227);
			this.textBox_registvalue2.Name = "textBox_registvalue2";
			this.textBox_registvalue2.Size = new System.Drawing.Size(100, 21);
			this.textBox_registvalue2.TabIndex = 423;
			this.textBox_registvalue2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_registvalue2_Validating);
			// 
			// textBox_registvalue3
			// 
			this.textBox_registvalue3.Location = new System.Drawing.Point(105, 259);
			this.textBox_registvalue3.Name = "textBox_registvalue3";
			this.textBox_registvalue3.Size = new System.Drawing.Size(100, 21);
			this.textBox_registvalue3.TabIndex = 424;
			this.textBox_registvalue3.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_registvalue3_Validating);
			// 
			// textBox_registvalue4
			// 
			this.textBox_registvalue4.Location = new System.Drawing.Point(105, 291);
			this.textBox_registvalue4.Name = "textBox_registvalue4";
			this.textBox_registvalue4.Size = new System.Drawing.Size(100, 21);
			this.textBox_registvalue4.TabIndex = 425;
			this.textBox_registvalue4.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_registvalue4_Validating);
			// 
			// label_RegisterDecode
			// 
			this.label_RegisterDecode.Location = new System.Drawing.Point(23, 166);
			this.label_RegisterDecode.Name = "label_RegisterDecode";
			this.label_RegisterDecode.Size = new System.Drawing.Size(111, 20);
			this.label_RegisterDecode.TabIndex = 426;
			this.label_RegisterDecode.Text = "寄存器：";
			// 
			// label_Register_0_7
			// 
			this.label_Register_0_7.Location = new System.Drawing.Point(23, 197);
			this.label_Register_0_7.Name = "label_Register_0_7";
			this.label_Register_0_7.Size = new System.Drawing.Size(42, 20);
			this.label_Register_0_7.TabIndex = 427;
			this.label_Register_0_7.Text = "0-7";
			// 
			// label_Register_8_15
			// 
			this.label_Register_8_15.Location = new System.Drawing.Point(23, 230);
			this.label_Register_8_15.Name = "label_Register_8_15";
			this.label_Register_8_15.Size = new System.Drawing.Size(42, 20);
			this.label_Register_8_15.TabIndex = 428;
			this.label_Register_8_15.Text = "8-15";
			// 
			// label_Register_16_23
			// 
			this.label_Register_16_23.Location = new System.Drawing.Point(23, 259);
			this.label_Register_16_23.Name = "label_Register_16_23";
			this.label_Register_16_23.Size = new System.Drawing.Size(42, 20);
			this.label_Register_16_23.TabIndex = 429;
			this.label_Register_16_23.Text = "16-23";
			// 
			// label_Register_24_31
			// 
			this.label_Register_24_31.Location = new System.Drawing.Point(23, 291);
			this.label_Register_24_31.Name = "label_Register_24_31";
			this.label_Register_24_31.Size = new System.Drawing.Size(42, 20);
			this.label_Register_24_31.TabIndex = 430;
			this.label_Register_24_31.Text = "24-31";
			// 
			// checkBox_ICNumber
			// 
			this.checkBox_ICNumber.AutoSize = true;
			this.checkBox_ICNumber.Location = new System.Drawing.Point(25, 132);
			this.checkBox_ICNumber.Name = "checkBox_ICNumber";
			this.checkBox_ICNumber.Size = new System.Drawing.Size(84, 16);
			this.checkBox_ICNumber.TabIndex = 431;
			this.checkBox_ICNumber.Text = "重复IC个数";
			this.checkBox_ICNumber.UseVisualStyleBackColor = true;
			this.checkBox_ICNumber.CheckedChanged += new System.EventHandler(this.checkBox_ICNumber_CheckedChanged);
			// 
			// numericUpDown_ICNumber
			// 
			this.numericUpDown_ICNumber.Location = new System.Drawing.Point(140, 131);
			this.numericUpDown_ICNumber.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_ICNumber.Name = "numericUpDown_ICNumber";
			this.numericUpDown_ICNumber.Size = new System.Drawing.Size(75, 21);
			this.numericUpDown_ICNumber.TabIndex = 432;
			this.numericUpDown_ICNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// UC_MBI5988Decode
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.numericUpDown_ICNumber);
			this.Controls.Add(this.checkBox_ICNumber);
			this.Controls.Add(this.label_Register_24_31);
			this.Controls.Add(this.label_Register_16_23);
			this.Controls.Add(this.label_Register_8_15);
			this.Controls.Add(this.label_Register_0_7);
			this.Controls.Add(this.label_RegisterDecode);
			this.Controls.Add(this.textBox_registvalue4);
			this.Controls.Add(this.textBox_registvalue3);
			this.Controls.Add(this.textBox_registvalue2);
			this.Controls.Add(this.textBox_registvalue1);
			this.Controls.Add(this.crystalButton_DefalutValue);
			this.Controls.Add(this.crystalButton_SewndData);
			this.Controls.Add(this.checkBox__Overheating);
			this.Controls.Add(this.checkBox_GhostElimination);
			this.Controls.Add(this.numericUpDown_GhostEliminationLevel);
			this.Controls.Add(this.label_GhostEliminationLevel);
			this.Name = "UC_MBI5988Decode";
			this.Size = new System.Drawing.Size(427, 414);
			this.Load += new System.EventHandler(this.UC_MBI5988Decode_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostEliminationLevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumber)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// Controls created in InitializeComponent; the handlers above reach them through these
		/// fields.
		/// </summary>
		private System.Windows.Forms.Label label_GhostEliminationLevel;
		private System.Windows.Forms.NumericUpDown numericUpDown_GhostEliminationLevel;
		private System.Windows.Forms.CheckBox checkBox_GhostElimination;
		private System.Windows.Forms.CheckBox checkBox__Overheating;
		private Nova.Control.CrystalButton crystalButton_SewndData;
		private Nova.Control.CrystalButton crystalButton_DefalutValue;
		private System.Windows.Forms.TextBox textBox_registvalue1;
		private System.Windows.Forms.TextBox textBox_registvalue2;
		private System.Windows.Forms.TextBox textBox_registvalue3;
		private System.Windows.Forms.TextBox textBox_registvalue4;
		private System.Windows.Forms.Label label_RegisterDecode;
		private System.Windows.Forms.Label label_Register_0_7;
		private System.Windows.Forms.Label label_Register_8_15;
		private System.Windows.Forms.Label label_Register_16_23;
		private System.Windows.Forms.Label label_Register_24_31;
		private System.Windows.Forms.CheckBox checkBox_ICNumber;
		private System.Windows.Forms.NumericUpDown numericUpDown_ICNumber;
	}
}
