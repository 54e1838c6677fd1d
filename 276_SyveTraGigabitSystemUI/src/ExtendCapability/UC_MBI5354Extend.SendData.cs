/*
 * Sends register, timing, LowAsh and gamma settings to every scan board through broadcast sender,
 * port and scan-board addresses, and reports the replies on the UI thread. On Apply,
 * SendExtendData gathers the UI and property values and builds the chip register config. It sends
 * a combined 32-byte block to 0x1B000000 through the wait-form command template, then queues a
 * series of write requests whose replies go to CompleteRequestSendExtendData, ending with the
 * gamma file. The gamma preset buttons and the manual dialog only choose the table kept in
 * _gammaTable; it reaches the board on the next Apply. A separate chain in CompleteRequestDealing
 * handles the SwipErrorPoint setting: a reply tagged SetConfigSwipErrorPointWrite0 queues the
 * Write1 write plus a second write, and the Write1 reply removes dead pixels and shows success.
 * _isSendData is shared with the gain scroll handlers so they stay idle while Apply runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Nova.Equipment.Protocol.TGProtocol;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.ChipCommon;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability {
	// The command template (Global.AsyncCommandTemplateMethod) takes Nova.Lct.Framework.Common results, not the correction ResultData of SyveTra.GigabitSystem.UI.
	using ResultData = Nova.Lct.Framework.Common.ResultData;
	public partial class UC_MBI5354Extend : UserControl {
		/// <summary>
		/// 写扫描板寄存器数据的方式消息.  
		/// 具体消息类型参照相关协议
		/// </summary>
		/// <param name="data">要发送的寄存器数据</param>
		private void SendData(byte[] data, string tag)
				{
					// Only queues the request; the reply arrives later at CompleteRequestDealing,
					// where the tag passed here decides the next step.
					PackageRequestWriteData request = TGProtocolParser.SetEnSwipErrorPoint(
						  SelectedPortName,
						  SystemAddress.SENDER_BROADCAST_ADDRESS,
						  SystemAddress.PORT_BROADCAST_ADDRESS,
						  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
						  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
						  tag,
						  false,
						  data,
						  null,
				CompleteRequestDealing);

					_serverProxy.SendRequestWriteData(request);
				}

		/// <summary>
		/// Same broadcast write as SendData but through Set16259EnSwipErrorPoint and with a null
		/// tag, so its reply matches none of the tag branches in CompleteRequestDealing; on success
		/// it only re-enables crystalButton_SetConfig, and a failed reply still shows the failure
		/// box.
		/// </summary>
		private void SendNewData(byte[] data)
		{
			PackageRequestWriteData request = TGProtocolParser.Set16259EnSwipErrorPoint(
				  SelectedPortName,
				  SystemAddress.SENDER_BROADCAST_ADDRESS,
				  SystemAddress.PORT_BROADCAST_ADDRESS,
				  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
				  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
				  null,
				  false,
				  data,
				  null,
		CompleteRequestDealing);

			_serverProxy.SendRequestWriteData(request);
		}

		/// <summary>
		/// Writes data through the special-register command with the caller's tag, reporting to
		/// CompleteRequestDealing rather than to CompleteRequestSendExtendData.
		/// </summary>
		private void SendDataSpecial(byte[] data, string tag)
		{
			PackageRequestWriteData request = TGProtocolParser.SetConfigSpecialRegisterWrite(
				SelectedPortName,
				SystemAddress.SENDER_BROADCAST_ADDRESS,
				SystemAddress.PORT_BROADCAST_ADDRESS,
				SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
				CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
				tag,
				false,
				data,
				null,
				CompleteRequestDealing);

			_serverProxy.SendRequestWriteData(request);
		}
		/// <summary>
		/// 处理完成请求时 .
		/// </summary>
		/// <param name="sender">发送对象</param>
		/// <param name="e">完成请求的事件参数</param>
		private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
		{
			//线程访问解决方法   
			//判断调用线程是不是创建则不是，如果不是则invokeRequired为true .
			if (!this.InvokeRequired) {
				//将回读的消息转换为string对象 .
				string agstring = string.Empty;
				//如果成功接收到扫描板回读的消息应答码为0 .
				if (e.Request.AckCode == 0 &&
					e.Request.CommResult == Nova.IO.Port.CommResults.OK &&
					e.Request.PackResult == Nova.Message.Common.PackageResults.OK) {
					// This branch runs on the UI thread. EnableSwipErrorPoint0 only refreshes the
					// check box, SetConfigSwipErrorPointWrite0 starts the follow-up writes, and
					// SetConfigSwipErrorPointWrite1 ends the chain; any other tag just falls
					// through to re-enabling the button.
					if (e.Request.Tag == "EnableSwipErrorPoint0") {
						// Shows the value already held in the scan-board chip properties, not one
						// taken from the reply.
						checkBox_SetConfig.Checked = (_scanBdProp.ChipPropey as Chip5354RGBVExtendPropey).FailureLEDElimination;
					} else if (e.Request.Tag == "SetConfigSwipErrorPointWrite1") {
						// A successful Write1 reply sends the dead-pixel removal command on the
						// same port before the success box; checkBox_SetConfig is re-enabled only
						// on this path.
						DeadPixels.SendRemoveDeadPixels(SelectedPortName, _serverProxy);
						//取得hsTable中文本为"SetDataSuccessd"即"设置成功"给字符串变量agstring .
						if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out agstring)) {
							// The built-in text is used only when _hsTable has no entry for the
							// key.
							agstring = "去除成功！";
						}
						//显示 .
						CustomMessageBox.ShowCustomMessageBox(
							this.ParentForm,
							agstring,
							String.Empty,
							MessageBoxButtons.OK, MessageBoxIconType.Info);
						checkBox_SetConfig.Enabled = true;
					} else if (e.Request.Tag == "SetConfigSwipErrorPointWrite0") {
						// Because this runs on the UI thread, the whole control pauses for 50 ms
						// before the follow-up writes are queued.
						System.Threading.Thread.Sleep(50);

						// IsStarSwipPoint is cleared before ChipRegistorConfigFactory reads
						// ScanBdProp, and is then set again below to match the check box.
						ScanBdProp.IsStarSwipPoint = false;
						ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);


						byte[] data = new byte[1];
						byte[] data2 = new byte[1];
						// Checked sends 0x05 through SendData and 0x02 through SendNewData;
						// unchecked sends 0x00 to both. The SendData write carries the Write1 tag,
						// so its reply comes back to the branch above.
						if (checkBox_SetConfig.Checked) {
							data[0] = 0x05; data2[0] = 0x02;
							ScanBdProp.IsStarSwipPoint = true;
						} else {
							data[0] = 0x00; data2[0] = 0x00;
							ScanBdProp.IsStarSwipPoint = false;
						}

						_extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;
						SendData(data, "SetConfigSwipErrorPointWrite1");
						SendNewData(data2);
					}

				} else {
					// Any failed reply, whatever its tag, still sends the dead-pixel removal
					// command and then shows the failure text, so each failed request shows its
					// own box.
					DeadPixels.SendRemoveDeadPixels(SelectedPortName, _serverProxy);
					//如果没有收到应答、则取hsTable中文本为"SetDataFault"即"设置失败" .
					if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out agstring)) {
						agstring = "去除失败！";
					}
					//显示 .
					CustomMessageBox.ShowCustomMessageBox(
						this.ParentForm,
						agstring,
						String.Empty,
						MessageBoxButtons.OK, MessageBoxIconType.Error);
				}
				//设置属性按钮 .
				crystalButton_SetConfig.Enabled = true;
			} else {
				//创建该控件的主线程直接更新信息，否则在主线程中调用invoke更新信息 .
				CompletePackageRequestEventHandler eventHandler = CompleteRequestDealing;
				// Invoke is synchronous, so the worker thread waits while this handler runs again
				// on the UI thread, where the controls may be changed.
				this.Invoke(eventHandler, new object[] { sender, e });
			}
		}

		/// <summary>
		/// A类值单击. 
		/// 加载A类伽马表文件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void popButton_AType_Click(object sender, EventArgs e)
		{
			// Each preset button reads its named file under COMMONDATA_PATH, converts it with
			// GetGammaTableValue, and keeps the result in _gammaTable and ScanBdProp.RedGammaTable
			// before passing the button to AllowSenderSingleRidge. Nothing reaches the board until
			// SendExtendData saves _gammaTable to TEMP_GAMMA_FILE.
			int[] gammaValue = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH +GammaTableInfo.AGAMMANAME);
			_gammaTable = GammaTableInfo.GetGammaTableValue(gammaValue);
			ScanBdProp.RedGammaTable = _gammaTable;
			AllowSenderSingleRidge(popButton_AType);
		}

		/// <summary>
		/// B类值单击. 
		/// 加载B类伽马表文件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void popButton_BType_Click(object sender, EventArgs e)
		{
			// Same steps as the A preset, with the B file.
			int[] gammaValue = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.BGAMMANAME);
			_gammaTable = GammaTableInfo.GetGammaTableValue(gammaValue);
			ScanBdProp.RedGammaTable = _gammaTable;
			AllowSenderSingleRidge(popButton_BType);
		}

		/// <summary>
		/// C类值单击. 
		/// 加载C类伽马表文件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void popButton_CType_Click(object sender, EventArgs e)
		{
			// Same steps as the A preset, with the C file.
			int[] gammaValue = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.CGAMMANAME);
			_gammaTable = GammaTableInfo.GetGammaTableValue(gammaValue);
			ScanBdProp.RedGammaTable = _gammaTable;
			AllowSenderSingleRidge(popButton_CType);
		}

		/// <summary>
		/// D类值单击. 
		/// 加载D类伽马表文件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void popButton_DType_Click(object sender, EventArgs e)
		{
			// Same steps as the A preset, with the D file.
			int[] gammaValue = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME);
			_gammaTable = GammaTableInfo.GetGammaTableValue(gammaValue);
			ScanBdProp.RedGammaTable = _gammaTable;
			AllowSenderSingleRidge(popButton_DType);
		}

		/// <summary>
		/// 手动设置值单击. 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void popButton_ManuallySet_Click(object sender, EventArgs e)
		{
			// The dialog starts from the current _gammaTable, and the using block disposes it on
			// every exit path.
			using (NewChip.Frm_SetCustomGammaTable frm = new NewChip.Frm_SetCustomGammaTable { GammaTable = _gammaTable }) {
				//字体显示在中间
				frm.StartPosition = FormStartPosition.CenterScreen;

				//显示选中数据
				if (frm.ShowDialog() != DialogResult.OK) {
					// On any result but OK the table is left as it was, and the previously stored
					// _popButton, if set, is passed back to AllowSenderSingleRidge.
					if (_popButton != null) {
						AllowSenderSingleRidge(_popButton);
					}
					return;
				}
				// Only an OK result replaces _gammaTable and ScanBdProp.RedGammaTable with the
				// edited table.
				_gammaTable = frm.GammaTable;
				ScanBdProp.RedGammaTable = _gammaTable;
				AllowSenderSingleRidge(popButton_ManuallySet);
			}
		}

		#region Public Methods

		/// <summary>
		/// 高级单击. 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crystalButton_expert_Click(object sender, EventArgs e)
		{
			_isClick = true;
            // Each click flips the mode. The mode decides whether GetScanBordData parses the
            // register text boxes and whether SendExtendData overwrites the built config's gains
            // with _sendGainInfo.
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
			EnabledControl(ExtendProperty.IsAdvancedMode, false);
		}

		/// <summary>
		/// 应用单击.
		/// 发送扩展能力信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void crystalButton_SewndData_Click(object sender, EventArgs e)
		{
			// SendExtendData sets _isSendData back to false at its end; until then the gain scroll
			// handlers skip GatGainFormUI.
			_isSendData = true;
			SendExtendData();
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// ORs bytes 3 to 10 of gain into reg1 in place, so the first register group that
		/// SendExtendData sends later carries these bits too. It then packs bytes 3 to 10 of reg1,
		/// reg2 and reg3 and bytes 3 to 8 of reg4 into one 32-byte block, leaving bytes 30 and 31
		/// zero. Example: reg1[3]=0x10 and gain[3]=0x03 give data[0]=0x13. reg1, reg2, reg3 and
		/// gain need at least 11 bytes and reg4 at least 9, or the copies throw.
		/// </summary>
		private void SendRegDataTo1B00(byte[] reg1, byte[] reg2, byte[] reg3, byte[] reg4, byte[] gain)
		{
			for (int i = 3; i <= 10; i++) {
				reg1[i] |= gain[i];
			}
			byte[] data = new byte[32];
			Array.Copy(reg1, 3, data, 0, 8);
			Array.Copy(reg2, 3, data, 8, 8);
			Array.Copy(reg3, 3, data, 16, 8);
			Array.Copy(reg4, 3, data, 24, 6);
			SendRegDataToScanBoard(0x1B000000, string.Empty, data);
		}
		private void SendRegDataToScanBoard(int Addr, string Tag, byte[] Data)
		{
			// The method group resolves to the SendData(object[]) overload, the only one that fits
			// Func<object[], ResultData>; func reduces its result to a single success flag.
			var funcList = new List<Func<object[], ResultData>> { SendData };
			var messageList = new List<string> { string.Empty };
			Func<ResultData, object[]> func = (res) => { return new object[] { res.ReplyPackageResult == ReplyPackageResult.Success }; };
			// SendData(object[]) reads Addr, Tag and Data at positions 2, 3 and 4, so this order
			// must be kept.
			var el = new object[] {
				ServerProxy,
				SelectedPortName,
				Addr,
				Tag,
				Data
			};
			Global.AsyncCommandTemplateMethod(new object[] { funcList, messageList, func, el, this.ParentForm, false }, AsyncCommandType.WithWaitForm);
		}
		/// <summary>
		/// Broadcasts one command to every scan board at Addr, using the control's own ServerProxy
		/// and SelectedPortName. A false return becomes a Fail result whose message is the tag
		/// followed by the enum name; an empty tag gives just "Fail".
		/// </summary>
		private ResultData SendData(object[] args)
		{
			int Addr = (int)args[2];
			string Tag = (string)args[3];
			byte[] Data = (byte[])args[4];
			if (CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.Scan, 
				new ScanBoardPosition { 
					SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, 
					PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, 
					ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS 
				}, Addr, Tag, Data) == false) {
				string info = Tag + ReplyPackageResult.Fail;
				return new ResultData { ReplyPackageResult = ReplyPackageResult.Fail, ResultMsg = info };
			}
			string succInfo = "SendData  " + Tag + " success: " + ReplyPackageResult.Success;
			return new ResultData { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = succInfo };
		}
		/// <summary>
		/// 从界面得到扫描板数据
		/// </summary>
		private void GetScanBordData()
		{
			//如果是高级模式、则从界面取寄存器值 .
			if (ExtendProperty.IsAdvancedMode) {
				// The return value is ignored. If any register box is empty, ExtendProperty keeps
				// its earlier register values, and those are copied below.
				GetDataFromUI();
                //将寄存器的其余属性数据赋给扫描板对象 .
                ExtendProperty.CopyTo(_scanBdProp.ChipPropey as Chip5354RGBVExtendPropey);
			} else {
                //否则、将寄存器的所有数据赋给扫描板对象 .
                ExtendProperty.CopyTo(_scanBdProp.ChipPropey as Chip5354RGBVExtendPropey);
			}
		}
		/// <summary>
		/// 发送扩展能力
		/// </summary>
		private void SendExtendData()
		{
			//从界面得到扫描板数据
			GetScanBordData();

			//得到扫描板低灰补偿值
			ScanBdProp.LowAshCompensationOne = (byte)numericUpDown_LowAshCompensationOne.Value;
			ScanBdProp.LowAshCompensationTwo = (byte)numericUpDown_LowAshCompensationTwo.Value;
			// The LowAsh values are stored from the spinners even when
			// checkBox_IsOpenLowAshCompensation is off, and IsLowAshOptimization is always set.
			// The bytes actually sent come from GetLowAshValue further down.
			ScanBdProp.IsLowAshOptimization = true;

			// The config is built from ScanBdProp; its ToBytes output and mask arrays feed every
			// register write that follows.
			ChipRegistorConfigBase chipRegistorConfigBase = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
			//如果扫描板高级属性没有被启动 .
			if (!ExtendProperty.IsAdvancedMode) {
				// Only in normal mode are the gains replaced with _sendGainInfo; in advanced mode
				// the config keeps the gains it was built with.
				chipRegistorConfigBase.RedGain = _sendGainInfo.RedGain;
				chipRegistorConfigBase.GreenGain = _sendGainInfo.GreenGain;
				chipRegistorConfigBase.BlueGain = _sendGainInfo.BlueGain;
				chipRegistorConfigBase.VRedGain = _sendGainInfo.VRedGain;
			}
			byte[] data = null, data2 = null, data3 = null, data4 = null;
			byte[] regData = chipRegistorConfigBase.ToBytes();
			chipRegistorConfigBase.GetMask(out data);
			chipRegistorConfigBase.GetMaskSecondReg(out data2);
			chipRegistorConfigBase.GetMaskThirdReg(out data3);
			chipRegistorConfigBase.GetMaskSpecialReg(out data4);
			// Must run before the first SetConfigRegister write, because it ORs regData bytes 3 to
			// 10 into data in place. It also sends the combined block to 0x1B000000 through the
			// wait-form template.
			SendRegDataTo1B00(data, data2, data3, data4, regData);
			//设置第一组寄存器（地址为0x030）信息 .
			PackageRequestWriteData writeData = TGProtocolParser.SetConfigRegister(
										SelectedPortName, 
										SystemAddress.SENDER_BROADCAST_ADDRESS,  
										SystemAddress.PORT_BROADCAST_ADDRESS,
										SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
										CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
										"SetConfigRegister", 
										false, 
										data, 
										null, 
										CompleteRequestSendExtendData);
			// The writes from here on are only queued. Each reply arrives at
			// CompleteRequestSendExtendData, and only the SetRedGammaTable reply shows the success
			// box.
			_serverProxy.SendRequestWriteData(writeData);

			//设置第二组寄存器（地址为0x400）信息 .
			writeData = TGProtocolParser.SetConfigRegister(
										SelectedPortName, 
										SystemAddress.SENDER_BROADCAST_ADDRESS,  
										SystemAddress.PORT_BROADCAST_ADDRESS,
										SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
										CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
										"SetConfigRegisterWriteType2",
										false, 
										regData, 
										null, 
										CompleteRequestSendExtendData);
			_serverProxy.SendRequestWriteData(writeData);

			//设置第三组寄存器（地址为0x050、0x0300）信息 .
			writeData = TGProtocolParser.SetConfigRegisterWrite3(
										SelectedPortName, 
										SystemAddress.SENDER_BROADCAST_ADDRESS,  
										SystemAddress.PORT_BROADCAST_ADDRESS,
										SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
										CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
										"SetConfigRegisterWrite3", 
										false, 
										data2, 
										null, 
										CompleteRequestSendExtendData);
			_serverProxy.SendRequestWriteData(writeData);

			//设置第四组寄存器（地址为0x0500）信息 .
			byte[] data_SecondReg = new byte[8];
			// Only bytes 3 to 10 of the third mask are sent, as an 8-byte payload, so data3 needs
			// at least 11 bytes.
			Array.Copy(data3, 3, data_SecondReg, 0, data_SecondReg.Length);
			writeData = TGProtocolParser.SetConfigRegisterWrite4(
										SelectedPortName, 
										SystemAddress.SENDER_BROADCAST_ADDRESS,  
										SystemAddress.PORT_BROADCAST_ADDRESS,
										SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
										CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
										"SetConfigRegisterWrite4",
										false, 
										data_SecondReg, 
										null, 
										CompleteRequestSendExtendData);
			_serverProxy.SendRequestWriteData(writeData);

			//设置第五组寄存器（地址为0x03700）信息 .
			byte[] dataRegSpecial = new byte[6];
			// Likewise only bytes 3 to 8 of the special mask are sent, as 6 bytes, so data4 needs
			// at least 9 bytes.
			Array.Copy(data4, 3, dataRegSpecial, 0, dataRegSpecial.Length);

			writeData = TGProtocolParser.SetConfigSpecialRegisterWrite(
									   SelectedPortName,
									   SystemAddress.SENDER_BROADCAST_ADDRESS,
									   SystemAddress.PORT_BROADCAST_ADDRESS,
									   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
									   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
									   "SetConfigSpecialRegisterWrite",
									   false,
									   dataRegSpecial,
									   null,
									   CompleteRequestSendExtendData);

			_serverProxy.SendRequestWriteData(writeData);

			//设置扩展能力的时间基值 .
			writeData = TGProtocolParser.SetDHTValue(
										SelectedPortName, 
										SystemAddress.SENDER_BROADCAST_ADDRESS,  
										SystemAddress.PORT_BROADCAST_ADDRESS,
										SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
										CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
										"SetDHTValue", 
										false, 
										_scanBdProp.MBI515xDhT, 
										null, 
										CompleteRequestSendExtendData);
			// MBI515xDhT here and RowChangePoint below are sent as already held in _scanBdProp;
			// this method does not change them.
			_serverProxy.SendRequestWriteData(writeData);

			//设置换行点 .
			writeData = TGProtocolParser.SetRowChangePoint(
										SelectedPortName, 
										SystemAddress.SENDER_BROADCAST_ADDRESS,  
										SystemAddress.PORT_BROADCAST_ADDRESS,
										SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
										CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
										"SetRowChangePoint", 
										false, 
										_scanBdProp.RowChangePoint, 
										null, 
										CompleteRequestSendExtendData);
			_serverProxy.SendRequestWriteData(writeData);

            // Reads the spinners again, and zeroes all three bytes when compensation is off.
            byte[] lowAshValue = GetLowAshValue();
            //设置扫描板低灰补偿值
            writeData = TGProtocolParser.SetLowAshCompensation(
                                        SelectedPortName,
                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        "SetLowAshCompensation",
                                        false,
                                        lowAshValue,
                                        null,
                                        CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(writeData);

            //应用伽马表到固件 .
            // A null table keeps the file already at TEMP_GAMMA_FILE (SaveGammaTableToFile returns
            // false for it), and that file is sent as before.
            if (!SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE) && _gammaTable != null) {
                // If saving a non-null table fails, the gamma send is skipped and the failure box
                // shows at once, so no success box follows for this Apply.
                string saveFault;
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out saveFault)) {
                    saveFault = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, saveFault, String.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
            } else {
			// The gamma file is the last request queued, and its successful reply is the only one
			// that shows the success message.
			PackageRequestWriteFile writeFile = TGProtocolParser.SetRedGammaTable(
				SelectedPortName, 
				SystemAddress.SENDER_BROADCAST_ADDRESS, 
				SystemAddress.PORT_BROADCAST_ADDRESS, 
				SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
				CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
				"SetRedGammaTable", 
				false, 
				ConstValue.TEMP_GAMMA_FILE, 
				0,
				null, 
				CompleteRequestSendExtendData);
			_serverProxy.SendRequestWriteFile(writeFile);
            }

			//将扩展能力的gain信息发送给布局文件中的gain信息 .
			_scanBdProp.BlueGain = _sendGainInfo.BlueGain;
			// _sendGainInfo is copied into _scanBdProp in both modes.
			_scanBdProp.RedGain = _sendGainInfo.RedGain;
			_scanBdProp.GreenGain = _sendGainInfo.GreenGain;
			_scanBdProp.VRedGain = _sendGainInfo.VRedGain;

			// regData is still the unmodified ToBytes output, because the OR in SendRegDataTo1B00
			// changed only data. _isSendData is cleared only after this call.
			GetGainFormByte(regData);
			_isSendData = false;
		}
		/// <summary>
		/// 从界面得到低灰补偿值
		/// </summary>
		/// <returns></returns>
		private byte[] GetLowAshValue()
        {
            // Example: spinners 12 and 30 with the box checked give {0x0C, 0x1E, 0xA0}; unchecked
            // gives {0, 0, 0} whatever the spinners hold.
            byte[] lowAshValue = new byte[3];
            lowAshValue[0] = (byte)numericUpDown_LowAshCompensationOne.Value;
            lowAshValue[1] = (byte)numericUpDown_LowAshCompensationTwo.Value;
            if (checkBox_IsOpenLowAshCompensation.Checked)
            {
                lowAshValue[2] = 0xA0;
            }
            else
            {
                lowAshValue[0] = 0x00;
                lowAshValue[1] = 0x00;
                lowAshValue[2] = 0x00;
            }
            return lowAshValue;
        }
        /// <summary>
        /// 处理完成请求时 .
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">完成请求的事件参数</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
		{
			//线程访问解决方法   
			//判断调用线程是不是创建则不是，如果不是则invokeRequired为true .
			if (!this.InvokeRequired) {
				//将回读的消息转换为string对象 .
				string agstring = string.Empty;
				//如果成功接收到扫描板回读的消息应答码为0 .
				if (e.Request.AckCode == 0 &&
					e.Request.CommResult == Nova.IO.Port.CommResults.OK && 
					e.Request.PackResult == Nova.Message.Common.PackageResults.OK) {
						//如果写请求的标记为应用Gamma表 .
						if (e.Request.Tag == "SetRedGammaTable") {
						//hsTable转为 命令发送成功 的文本为"SendExtendDataSuccessd" .
						if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out agstring)) {
							agstring = "发送成功！";
						}
						//显示 .
						CustomMessageBox.ShowCustomMessageBox(
							this.ParentForm, 
							agstring, 
							String.Empty, 
							MessageBoxButtons.OK, MessageBoxIconType.Info);
					}
				} else {
					//如果没有收到应答、则取hsTable中文本为"SendExtendDataFault"即"命令发送失败" .
					if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out agstring)) {
						// Every failed request of the Apply sequence shows its own failure box, so
						// several failures show several boxes. Successful replies other than the
						// gamma file only re-enable the button.
						agstring = "发送失败！";
					}
					//显示 .
					CustomMessageBox.ShowCustomMessageBox(
						this.ParentForm, 
						agstring, 
						String.Empty, 
						MessageBoxButtons.OK, MessageBoxIconType.Error);
				}
				//设置属性按钮 .
				crystalButton_SetConfig.Enabled = true;
			} else {
				//创建该控件的主线程直接更新信息，否则在主线程中调用invoke更新信息 .
				CompletePackageRequestEventHandler eventHandler = CompleteRequestSendExtendData;
				// A synchronous Invoke re-runs this handler on the UI thread, which owns the
				// message boxes and buttons.
				this.Invoke(eventHandler, new object[] { sender, e });
			}
		}
		/// <summary>
		/// 保存伽马表到文件
		/// </summary>
		/// <param name="gammaTable"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
		{
			// Returns true only after the whole table is written and the stream closed; a null
			// table writes nothing.
			if (gammaTable == null) {
				return false;
			}
			FileStream fileStream = null;
			try {
				// If fileName has no directory part, GetDirectoryName returns an empty string and
				// CreateDirectory throws; the catch turns that into false.
				if (!Directory.Exists(Path.GetDirectoryName(fileName))) {
					Directory.CreateDirectory(Path.GetDirectoryName(fileName));
				}
				// FileMode.Create truncates any earlier file, and FileShare.None keeps other
				// handles out during the write.
				fileStream = new System.IO.FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
				fileStream.Write(gammaTable, 0, gammaTable.Length);
				fileStream.Close();
				return true;
			} catch (Exception ex) {
				ex.ToString();
				// On an exception the stream is closed if it was opened and false is returned; a
				// partly written file can remain.
				if (fileStream != null) {
					fileStream.Close();
				}
			}
			return false;
		}

		/// <summary>
		/// 获得UI数据
		/// </summary>
		/// <returns></returns>
		public bool GetDataFromUI()
		{
			// Every register box is checked for empty. Text that is not hex or is over FF
			// makes Convert.ToByte throw.
			if (new TextBox[] { textBox_redHighReg, textBox_redLowReg, textBox_greenHighReg, textBox_greenLowReg,
					textBox_blueHighReg, textBox_blueLowReg,
					textBox_redHighRegs, textBox_redLowRegs, textBox_greenHighRegs, textBox_greenLowRegs,
					textBox_blueHighRegs, textBox_blueLowRegs,
					textBox_RthirdhightByte, textBox_RthirdlowByte, textBox_GthirdhightByte, textBox_GthirdLowByte,
					textBox_BthirdhightByte, textBox_BthirdLowByte,
					textBox_FirstGroupHigh, textBox_FirstGroupLow, textBox_SecondGroupHigh, textBox_SecondGroupLow,
					textBox_ThirdGroupHigh, textBox_ThirdGroupLow }.Any(t => string.IsNullOrEmpty(t.Text))) {
				// An empty box returns false before any property is changed.
				return false;
			}
            // Each register is the high byte shifted left 8 plus the low byte, both parsed as hex:
            // "1A" and "2B" give 0x1A2B, which is 6699. If a later conversion throws, the
            // registers already assigned keep their new values.
            ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) +
				Convert.ToByte(textBox_redLowReg.Text, 16));

            ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) +
				Convert.ToByte(textBox_greenLowReg.Text, 16));

            ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) +
				Convert.ToByte(textBox_blueLowReg.Text, 16));
            // The VRed value of every group is always copied from the Red value; it has no box of
            // its own.
            ExtendProperty.VRedRegValueConfigFirst = ExtendProperty.RedRegValueConfigFirst;

            ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_redHighRegs.Text, 16) << 8) +
				Convert.ToByte(textBox_redLowRegs.Text, 16));

            ExtendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_greenHighRegs.Text, 16) << 8) +
				Convert.ToByte(textBox_greenLowRegs.Text, 16));

            ExtendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_blueHighRegs.Text, 16) << 8) +
				Convert.ToByte(textBox_blueLowRegs.Text, 16));
            ExtendProperty.VRedRegValueConfigSecond = ExtendProperty.RedRegValueConfigSecond;


			ExtendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte(textBox_RthirdhightByte.Text, 16) << 8) +
				Convert.ToByte(textBox_RthirdlowByte.Text, 16));

			ExtendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte(textBox_GthirdhightByte.Text, 16) << 8) +
				Convert.ToByte(textBox_GthirdLowByte.Text, 16));

			ExtendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte(textBox_BthirdhightByte.Text, 16) << 8) +
				Convert.ToByte(textBox_BthirdLowByte.Text, 16));
			ExtendProperty.VRedRegValueConfigThird = ExtendProperty.RedRegValueConfigThird;

			ExtendProperty.RedRegValueConfigSpecial = (ushort)((Convert.ToByte(textBox_FirstGroupHigh.Text, 16) << 8) +
				Convert.ToByte(textBox_FirstGroupLow.Text, 16));

			ExtendProperty.GreenRegValueConfigSpecial = (ushort)((Convert.ToByte(textBox_SecondGroupHigh.Text, 16) << 8) +
				Convert.ToByte(textBox_SecondGroupLow.Text, 16));

			ExtendProperty.BlueRegValueConfigSpecial = (ushort)((Convert.ToByte(textBox_ThirdGroupHigh.Text, 16) << 8) +
				Convert.ToByte(textBox_ThirdGroupLow.Text, 16));
			ExtendProperty.VRedRegValueConfigSpecial = ExtendProperty.RedRegValueConfigSpecial;

			return true;
		}

		/// <summary>
		/// R_gain改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void hScrollBar_RGain_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// A false result from CaculateShowAndSendGainInfo ends the handler. GatGainFormUI runs
			// only when that call succeeds and no Apply is in progress.
			if (CaculateShowAndSendGainInfo((byte)hScrollBar_RGain.Value) == false) {
				return;
			}
			if (_isSendData) {
				return;
			}

			GatGainFormUI();
		}
		/// <summary>
		/// G_gain改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
		{
			// Same steps as the red scroll bar, using the green value.
			if (CaculateShowAndSendGainInfo((byte)hScrollBar_GGain.Value) == false) {
				return;
			}
			if (_isSendData) {
				return;
			}
			GatGainFormUI();
		}
		#endregion
	}
}
