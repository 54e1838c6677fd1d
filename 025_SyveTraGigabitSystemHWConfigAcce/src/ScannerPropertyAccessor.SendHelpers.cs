/*
 * Builds and sends the write packets that load a scan board's configuration, and turns their
 * completion events into one result for the caller. Every write goes through SendRequestWritePack.
 * In record-no-send mode it only copies the packet's address and payload into
 * ScanBdRdNoSendParamsList. Otherwise it hands the packet to _serverProxy, and two large file
 * tables can take an accelerated path with their own register handshake. OnWriteCompleteRequest
 * reads each finished request's tag, sets the shared _bWriteFailed flag on any bad result, and
 * reports through InvokeCallBack. The flag is cleared only after the recalculate-complete step, so
 * one failed packet marks the whole sequence as failed.
 */
using Newtonsoft.Json;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using RSG;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using ScanBoardConfig;
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
	public partial class ScannerPropertyAccessor : HWConfigAccessorBase
	{
		/// <summary>
		/// Only boards whose driver chip is MBI5153, MBI5155 or MBI5252 get this write; other chips
		/// send nothing. It starts from the chip config's mask register bytes, overwrites bytes 1
		/// to 10 with fixed values, and copies byte 4 into bytes 6, 8 and 10. The returned array
		/// must therefore hold at least 11 bytes. Completion is routed to OnWriteCompleteRequest
		/// under the tag "SetConfigRegisterWrite3_Value".
		/// </summary>
		private void SetConfigRegisterWrite3_Value(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr)
		{
			if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 || this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5155 || this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
			{
				byte[] arrByteRegVaule = null;
				// The factory picks the register config for the current board property, and
				// GetMaskSecondReg fills the array through the out parameter.
				ChipRegistorConfigFactory.GetChipRegistorConfig(this._scanBdProperty).GetMaskSecondReg(out arrByteRegVaule);
				arrByteRegVaule[1] = 0;
				arrByteRegVaule[2] = 137;
				arrByteRegVaule[3] = 32;
				arrByteRegVaule[4] = 134;
				arrByteRegVaule[5] = 128;
				// Bytes 6, 8 and 10 repeat byte 4, so changing byte 4 changes all four positions.
				arrByteRegVaule[6] = arrByteRegVaule[4];
				arrByteRegVaule[7] = 32;
				arrByteRegVaule[8] = arrByteRegVaule[4];
				arrByteRegVaule[9] = 32;
				arrByteRegVaule[10] = arrByteRegVaule[4];
				PackageRequestWriteData packData = TGProtocolParser.SetConfigRegisterWrite3(this._selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3_Value", bBroadcast, arrByteRegVaule, new BeginPackageRequestEventHandler(this.BeginRequestDealing), new CompletePackageRequestEventHandler(this.OnWriteCompleteRequest));
				this.SendRequestWritePack(packData, 0);
			}
		}

		/// <summary>
		/// Same chip filter and source bytes as the Value variant, but only bytes 1 and 2 are
		/// overwritten. The address parameters are ignored: the packet always uses the broadcast
		/// sender, port and scan-board addresses, with bBroadcast passed as false.
		/// </summary>
		private void SetConfigRegisterWrite3_Mask(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr)
		{
			if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 || this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5155 || this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
			{
				byte[] arrByteRegVaule = null;
				ChipRegistorConfigFactory.GetChipRegistorConfig(this._scanBdProperty).GetMaskSecondReg(out arrByteRegVaule);
				arrByteRegVaule[1] = 0;
				arrByteRegVaule[2] = 137;
				// The lowercase tag "SetConfigRegisterWrite3_mask" is the exact string
				// OnWriteCompleteRequest matches, so both must change together.
				PackageRequestWriteData packData = TGProtocolParser.SetConfigRegisterWrite3(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3_mask", false, arrByteRegVaule, null, new CompletePackageRequestEventHandler(this.OnWriteCompleteRequest));
				this.SendRequestWritePack(packData, 0);
			}
		}

		/// <summary>
		/// Returns RefNumPerVs times a per-chip clock count, or 0 for any other chip. For example,
		/// with RefNumPerVs = 4 and GclkNumPerScan = 138 on an ICN2053 board, the result is 552.
		/// </summary>
		private int GetMaxValueFromGammaTable(ScanBoardProperty scanBoardProp)
		{
			int maxRefValue = 0;
			if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
			{
				maxRefValue = scanBoardProp.RefNumPerVs * scanBoardProp.GclkNumFor2055;
			}
			else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
			{
				// For ICN2053 and ICN2050 the product is taken only when a red gamma table exists;
				// otherwise the result stays 0.
				if (scanBoardProp.RedGammaTable != null)
				{
					maxRefValue = scanBoardProp.RefNumPerVs * scanBoardProp.GclkNumPerScan;
				}
			}
			return maxRefValue;
		}

        /// <summary>
        /// Collects each distinct non-negative group index from every module of an irregular
        /// cabinet. For example, groups 3, 1, 3 and -1 yield the bytes 3 and 1. Regular boards get
        /// an empty list and still return true. Any exception while walking the lists returns
        /// false.
        /// </summary>
        private bool GetRealPhysicalGroup(out List<byte> data, ref ScanBoardProperty scanBoardProp)
        {
            data = new List<byte>();
            // The dictionary is used only as a set, so an index seen in several modules is added
            // once.
            Dictionary<int, int> dic = new Dictionary<int, int>();
            try
            {
                if (scanBoardProp.IsIrRegular)
                {
                    for (int i = 0; i < scanBoardProp.IrCabinetProp.ModuleListInCabinet.Count; i++)
                    {
                        for (int j = 0; j < scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                        {
                            //数组中的索引，这样配置和组顺序没有关系
                            if (scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex != -1)
                            {
                                int groupIndex = scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;
                                if (!dic.ContainsKey(groupIndex))
                                {
                                    dic.Add(groupIndex, groupIndex);
                                }
                            }
                        }
                    }
                    foreach (var item in dic)
                    {
                        // The cast to byte keeps only the low 8 bits, so indexes above 255 wrap
                        // around.
                        data.Add((byte)item.Value);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 获取属性值整数部分或小数部分
        /// </summary>
        private byte GetSendByte(float value, bool preByte = true)
		{
			// The integer part is truncated toward zero, so 12.9 gives 12.
			string str = ((int)value).ToString("0");
			if (preByte)
			{
				// byte.Parse throws when the integer part is negative or above 255. The caller
				// GetCabinetByteInfo catches that.
				return byte.Parse(str);
			}
			else
			{
				// Takes the first two fraction digits after rounding to three places. For example,
				// 12.345 gives "0.345", then "345", then "34", and the method returns 34.
				string fractionDigits = (value - (int)value).ToString("0.000").Remove(0, 2).Substring(0, 2);
				return byte.Parse(fractionDigits);
			}
		}
		/// <summary>
		/// Packs cabinet data into a fixed 16-byte record. Weight, Power, Voltage, Width and Height
		/// each take two bytes: the integer part, then two fraction digits. Pixel width and height
		/// follow as big-endian 16-bit values, and the last two bytes are zero.
		/// </summary>
		private byte[] GetCabinetByteInfo(CabinetInfomation cabinetInfo)
		{
			byte[] arrayBytes = new byte[16];
			try
			{
				arrayBytes[0] = Convert.ToByte(GetSendByte(cabinetInfo.Weight, true));
				arrayBytes[1] = Convert.ToByte(GetSendByte(cabinetInfo.Weight, false));
				arrayBytes[2] = Convert.ToByte(GetSendByte(cabinetInfo.Power, true));
				arrayBytes[3] = Convert.ToByte(GetSendByte(cabinetInfo.Power, false));
				arrayBytes[4] = Convert.ToByte(GetSendByte(cabinetInfo.Voltage, true));
				arrayBytes[5] = Convert.ToByte(GetSendByte(cabinetInfo.Voltage, false));
				arrayBytes[6] = Convert.ToByte(GetSendByte(cabinetInfo.Width, true));
				arrayBytes[7] = Convert.ToByte(GetSendByte(cabinetInfo.Width, false));
				arrayBytes[8] = Convert.ToByte(GetSendByte(cabinetInfo.Height, true));
				arrayBytes[9] = Convert.ToByte(GetSendByte(cabinetInfo.Height, false));
				// Big-endian split: a PixelWidth of 320 (0x0140) gives bytes 0x01 and 0x40.
				arrayBytes[10] = (byte)(cabinetInfo.PixelWidth >> 8);
				arrayBytes[11] = (byte)cabinetInfo.PixelWidth;
				arrayBytes[12] = (byte)(cabinetInfo.PixelHeight >> 8);
				arrayBytes[13] = (byte)cabinetInfo.PixelHeight;
				arrayBytes[14] = 0;
				arrayBytes[15] = 0;
				return arrayBytes;
			}
			catch (Exception ex)
			{
				// A conversion failure marks the whole write sequence as failed. The array is
				// still returned, holding whatever bytes were filled before the exception.
				this._bWriteFailed = true;
				SystemLogCtrl.Error("ScannerPropertyAccessor:GetCabinetByteInfo：" + ex.Message + ":" + ex.StackTrace);
				return arrayBytes;
			}
		}
		/// <summary>
		/// Sends the Enable18BitModel setting under the tag "SetGenLinearScanBoardDoubleLock". No
		/// begin or complete handler is passed, so OnWriteCompleteRequest is not attached to this
		/// packet.
		/// </summary>
		private void Send18BitModel(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr)
		{

			PackageRequestWriteData packData = TGProtocolParser.SetScanner18BitEnable(this._selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGenLinearScanBoardDoubleLock", bBroadcast, this._scanBdProperty.Enable18BitModel, null, null) ;
			this.SendRequestWritePack(packData, 0);
		}
		/// <summary>
		/// Sends a single byte through SetRealPhysicalGroup, with no completion handler attached.
		/// </summary>
		private void SendRealPhysicalNum(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr,byte sendData)
		{
			PackageRequestWriteData packData = TGProtocolParser.SetRealPhysicalGroup(this._selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealPhysicalNum", bBroadcast, sendData, null, null);
			this.SendRequestWritePack(packData, 0);
		}

		/// <summary>
		/// Sends the board's EnableDirectMode flag, with no completion handler attached.
		/// </summary>
		private void SendDirectModeEnable(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr)
		{
			PackageRequestWriteData packData = TGProtocolParser.SetScanerDirectModeEnable(this._selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanerDirectModeEnable", bBroadcast, this._scanBdProperty.EnableDirectMode, null, null);
			this.SendRequestWritePack(packData, 0);
		}

		/// <summary>
		/// Sends one raw data packet per register command from the decode-chip extension, each
		/// addressed by its high and low register address. Nothing is sent when the property, its
		/// extension or the command list is null or empty.
		/// </summary>
		private void SendDecodeParam(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr)
		{
			if (this._scanBdProperty != null && this._scanBdProperty.DecodeChipParamExtendProp != null)
			{
				List<ScanParamRegisterSendCmd> cmdList = this._scanBdProperty.DecodeChipParamExtendProp.GetDecodeParamSendList();
				if (cmdList != null && cmdList.Count > 0)
				{
					foreach (ScanParamRegisterSendCmd item in cmdList)
					{
						PackageRequestWriteData packData = new PackageRequestWriteData(this._selectedPortName, 254, senderAddr, 1, portAddr, scanBdAddr, item.Address.HightAddress, item.Address.LowAddress, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendDecodeParams", bBroadcast, item.ScanParamDataBytes, item.ScanParamDataBytes.Length, null, null);

						this.OutputDebugInfo("设置SendDecodeParams");

						this.SendRequestWritePack(packData, 0);
					}
				}
			}
		}

		/// <summary>
		/// Returns the same command list SendDecodeParam uses, or null when the board has no decode
		/// extension. accessParam.ScanBdProperty itself must not be null.
		/// </summary>
		private List<ScanParamRegisterSendCmd> GetDecodeParamList(ScanDBAccessParams accessParam)
		{
			if (accessParam.ScanBdProperty.DecodeChipParamExtendProp != null)
			{
				return accessParam.ScanBdProperty.DecodeChipParamExtendProp.GetDecodeParamSendList();
			}
			return null;
		}

		/// <summary>
		/// Has an empty body, so calls to it have no effect.
		/// </summary>
		public void OutputDebugInfo(string info)
		{
		
		}

		/// <summary>
		/// Reports a result to the registered _callBack when one is set.
		/// NotifyScannerPropertySendComplete is called every time, with or without a callback.
		/// </summary>
		private void InvokeCallBack(WriteConfigRes res)
		{
			SystemLogCtrl.Warn("ScannerPropertyAccessor:InvokeCallBack:" + res.ToString());
			if (this._callBack != null)
			{
				SystemLogCtrl.Warn("ScannerPropertyAccessor:InvokeCallBack:_callBack" + res.ToString() + ":" + this._callBack.Target +
					":" + this._callBack.Method.Name);
				this._callBack(res);
			}
			this.NotifyScannerPropertySendComplete(res);
		}
		/// <summary>
		/// Has an empty body; it is passed only as the begin handler of the SetConfigRegisterWrite3
		/// value write.
		/// </summary>
		private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
		{
		}
		/// <summary>
		/// Runs for each finished request that was built with this handler. A request counts as
		/// failed unless PackResult is ok, CommResult is Succeed and AckCode is 0. The tag then
		/// decides whether this packet ends a step: most tags report only an error, the
		/// smart-complete tag reports the final result, and the recalculate-complete tag finishes
		/// the sequence.
		/// </summary>
		private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
		{
			if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.Succeed || e.Request.AckCode != 0)
			{
				this._bWriteFailed = true;
				SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:_bWriteFailed = true" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);
			}
			if (e.Request.Tag == "SetSelfTestMode_Complete")
			{
				// After self-test mode is written, the recalculation step is started for
				// _scanBdPosList; if it cannot be sent, the caller gets CommunicateError right
				// away.
				if (!this.SendRecaculateParams(false,_scanBdPosList))
				{

					SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:SetSelfTestMode_Complete WriteConfigRes.CommunicateError" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);
					this.InvokeCallBack(WriteConfigRes.CommunicateError);
					return;
				}
			}
			else if (e.Request.Tag == this._strSmartCompleteTag)
			{
				SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:_strSmartCompleteTag _bWriteFailed" + this._bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);
				if (this._bWriteFailed)
				{
					this.InvokeCallBack(WriteConfigRes.CommunicateError);
					return;
				}
				// For the smart-complete tag, a clean run reports Succeed here and stops, without
				// going through the recalculate and polling steps.
				this.InvokeCallBack(WriteConfigRes.Succeed);
				return;
			}
            else if (e.Request.Tag == "SendGroupSwapInfo")
            {
                SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:SendGroupSwapInfo _bWriteFailed" + this._bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);
                if (this._bWriteFailed)
                {
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                return;
            }
            else if (e.Request.Tag == "Set2055RegValue")
			{
				if (this._bWriteFailed)
				{
					this.InvokeCallBack(WriteConfigRes.CommunicateError);
				}

				return;
			}
			else if (e.Request.Tag == "SendCabinetInfo")
			{
				SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:SendCabinetInfo _bWriteFailed" + this._bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);
                if (this._bWriteFailed)
				{
					this.InvokeCallBack(WriteConfigRes.CommunicateError);
				}
				return;
			}
			else if (e.Request.Tag == "SaveCabinetInfo")
			{
				SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:SaveCabinetInfo _bWriteFailed" + this._bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);

                if (this._bWriteFailed)
				{
					this.InvokeCallBack(WriteConfigRes.CommunicateError);
				}
			}
			else if (e.Request.Tag == "SetConfigRegisterWrite3_Value")
			{
				SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:SaveCabinetInfo _bWriteFailed" + this._bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);

				if (this._bWriteFailed)
				{
					this.InvokeCallBack(WriteConfigRes.CommunicateError);
				}
			}
			else if (e.Request.Tag == "SetConfigRegisterWrite3_mask")
			{
				SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:SaveCabinetInfo _bWriteFailed" + this._bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);

				if (this._bWriteFailed)
				{
					this.InvokeCallBack(WriteConfigRes.CommunicateError);
				}
			}
			else if (e.Request.Tag == "SetRemoveChipChannelData")
			{
				SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:SaveCabinetInfo _bWriteFailed" + this._bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);
                if (this._bWriteFailed)
				{
					this.InvokeCallBack(WriteConfigRes.CommunicateError);
				}
			}
			// This is a separate if rather than part of the else chain, but a single tag can match
			// only one of the strings, so it runs only for the recalculate-complete request.
			if (e.Request.Tag == "SetRecaculateParameter_Complete")
			{
				SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:SetRecaculateParameter_Complete _bWriteFailed" + this._bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);
				// Waits RECACULATE_PARAMS seconds, converted to milliseconds, before sending the
				// closing special packet.
				CustomTransform.Delay(SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);
				SpecialPackageRequest package = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS);
				int selectedSenderIndex;
				this._serverProxy.SendEndRequestSpecialPacke(package, out selectedSenderIndex);

				SystemLogCtrl.Info("ScannerPropertyAccessor:OnWriteCompleteRequest:Over _bWriteFailed" + this._bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult + ":" + e.Request.CommResult + ":" + e.Request.AckCode);
				if (this._bWriteFailed)
				{
					this.InvokeCallBack(WriteConfigRes.CommunicateError);
				}
				else if (this._isTestMode)
				{
					// In test mode success is reported at once; otherwise it is reported only
					// after the board has been polled.
					this.InvokeCallBack(WriteConfigRes.Succeed);
				}
				else
				{
					this.StartPollingScannerAccessor();
				}
				// Clears the failure flag so the next write sequence starts clean; it is cleared
				// only here.
				this._bWriteFailed = false;
			}
		}
		/// <summary>
		/// Creates the poller lazily and reuses it afterwards. It then polls and reports Succeed
		/// when the poll promise resolves, whatever the PollingResult holds.
		/// </summary>
		private void StartPollingScannerAccessor()
		{
			if (this._pollingScannerRegisterAccessor == null)
			{
				this._pollingScannerRegisterAccessor = new PollingScannerParam(this._serverProxy);
			}
			// A sender or port index of -1 or 255 means no single scanner is selected, so the
			// whole COM port is polled instead.
			if (this._scanerPosition.SenderIndex == -1 || this._scanerPosition.PortIndex == -1 || this._scanerPosition.SenderIndex == 255 || this._scanerPosition.PortIndex == 255)
			{
				this._pollingScannerRegisterAccessor.CheckOneComScannerState(this.SelectedPortName, 400, 20).Then(delegate (PollingResult ren)
				{
					this.InvokeCallBack(WriteConfigRes.Succeed);
				});
				return;
			}
			ScannerInfo sacnnerInfo = new ScannerInfo
			{
				PortName = this.SelectedPortName,
				SenderAddr = (byte)this._scanerPosition.SenderIndex,
				PortAddr = (byte)this._scanerPosition.PortIndex,
				ScanBoardAddr = (ushort)this._scanerPosition.ScanBdIndex
			};
			this._pollingScannerRegisterAccessor.CheckOneScannerState(this.SelectedPortName, sacnnerInfo, 400, 20).Then(delegate (PollingResult ren)
			{
				this.InvokeCallBack(WriteConfigRes.Succeed);
			});
		}

		/// <summary>
		/// Turns a write packet into a record entry. The address combines HighAddr in the upper 16
		/// bits with LowAddr added below, so high 0x0200 and low 0x0177 give 0x02000177. Data
		/// packets copy exactly DataLength bytes. File packets read the entire file. A packet of
		/// any other type returns true without ParamsData being filled here.
		/// </summary>
		private bool GetRecordNoSendParamsFromDataPack(PackageRequestWrite writePack, int delayMillisecond, out ScanBdRecordNoSendParams para)
		{
			para = new ScanBdRecordNoSendParams();
			para.DelayMillisecond = delayMillisecond;
			para.ScanBdAddr = ((uint)writePack.HighAddr << 16) + writePack.LowAddr;
			if (writePack is PackageRequestWriteData)
			{
				PackageRequestWriteData wData = writePack as PackageRequestWriteData;
				para.ParamsData = new byte[wData.DataLength];
				Array.Copy(wData.Data, para.ParamsData, wData.DataLength);
				return true;
			}
			else if (writePack is PackageRequestWriteFile)
			{
				PackageRequestWriteFile wFile = writePack as PackageRequestWriteFile;
				try
				{
					// A short delay is made before opening the file. FileShare.ReadWrite lets it
					// be read while another handle still has it open.
					CustomTransform.Delay(50, 1);
					using (FileStream fs = new FileStream(wFile.FileNameWithPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					{
						byte[] fileData = new byte[(int)fs.Length];
						fs.Read(fileData, 0, fileData.Length);
						para.ParamsData = fileData;
					}
					return true;
				}
				catch (Exception ex)
				{
					// A read failure is logged and returns false, so SendRequestWritePack does not
					// add the entry.
					SystemLogCtrl.Error("ScannerPropertyAccessor:OnWriteCompleteRequest:GetRecordNoSendParamsFromDataPack：" + ex.Message + ":" + ex.StackTrace);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The single send path for every packet in this class. In record-no-send mode nothing is
		/// transmitted and the return value says whether the entry was recorded. Otherwise data
		/// packets go straight to the proxy, and any other packet is treated as a file packet.
		/// </summary>
		private bool SendRequestWritePack(PackageRequestWrite writePack, int delayMillisecond = 0)
		{
			if (this._isRecordNoSend)
			{
				ScanBdRecordNoSendParams para = null;
				bool boo = this.GetRecordNoSendParamsFromDataPack(writePack, delayMillisecond, out para);
				if (boo)
				{
					this.ScanBdRdNoSendParamsList.Add(para);
				}
				return boo;
			}
			if (writePack is PackageRequestWriteData)
			{
				PackageRequestWriteData writeData = writePack as PackageRequestWriteData;
				return this._serverProxy.SendRequestWriteData(writeData);
			}

			PackageRequestWriteFile destPackage = writePack as PackageRequestWriteFile;
			// The full 32-bit target address is rebuilt here to decide whether the file is one of
			// the two tables that can be sent accelerated.
			uint fullAddr = ((uint)destPackage.HighAddr << 16) | destPackage.LowAddr;
			// Acceleration applies only when the global flag is on and the target is the run-line
			// table or the three-byte physical table; every other file uses the normal proxy send.
			if (global::LCT.Global.Global.CommonGlobal.IsScanboardAccelerateSend)
			{
				if (fullAddr == AddressMapping.ScanBoardRunLineTableAddr ||
				    fullAddr == global::LCT.DataManager.TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData)
				{
					return this.SendAcceleratedFilePack(destPackage, fullAddr);
				}
			}
			return this._serverProxy.SendRequestWriteFile(destPackage);
		}
		/// <summary>
		/// 加速下发单个大包表（运行行触发表 或 物理色组三字节表）
		/// </summary>
		private bool SendAcceleratedFilePack(PackageRequestWriteFile filePack, uint fullAddr)
		{
			// Chooses the upload type from the address: the three-byte table address gets the
			// three-byte type, and the run-line address gets the run-line type.
			global::LCT.DataManager.TGDataManager.UploadDataType uploadDataType = fullAddr == global::LCT.DataManager.TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData
				? global::LCT.DataManager.TGDataManager.UploadDataType.UploadDataType_ThreeByteTable
				: global::LCT.DataManager.TGDataManager.UploadDataType.UploadDataType_RunLineTable;

			bool result = true;
			// 开启加速
			if (!this.SendSenderRegisterByteForRunLine(filePack, 1, "SendToSenderSpeedCmd"))
			{
				// Each failed step only sets result to false and the steps go on, so the table is
				// still sent and the sender register is still reset.
				result = false;
			}
			try
			{
				if (!this.SendAcceleratedScanBoardRunLineTable(filePack, uploadDataType))
				{
					result = false;
				}
			}
			finally
			{
				// 无论成功失败, 均关闭加速通道
				if (!this.SendSenderRegisterByteForRunLine(filePack, 0, "SendToSenderSpeedCmd"))
				{
					result = false;
				}
			}

			if (!result)
			{
				// A failed accelerated send is marked as a failure on the package itself, so the
				// completion handler sees it as failed.
				filePack.PackResult = PackageResults.failure;
				SystemLogCtrl.Error(string.Format(
					"ScannerPropertyAccessor:SendAcceleratedFilePack 加速下发失败, addr=0x{0:X8}, tag={1}",
					fullAddr,
					filePack.Tag));
			}

			// 触发完成回调, 保持原有业务日志与后续流程兼容
			filePack.OnCompletePackageRequest(this,
				new CompletePackageRequestEventArgs(filePack));
			// The package's completion event is raised here for both success and failure, since
			// the proxy never sent this package and will not raise it.
			return result;
		}

		/// <summary>
		/// Runs a fixed register handshake around the synchronous file write. It sets three scanner
		/// registers, waits briefly, writes the file to address 0x32000000, then clears the same
		/// registers in reverse order.
		/// </summary>
		private bool SendAcceleratedScanBoardRunLineTable(PackageRequestWriteFile pkg, global::LCT.DataManager.TGDataManager.UploadDataType uploadDataType)
		{
			bool result = true;
			if (!this.SendScannerRegisterByteForRunLine(pkg, 0x02000177u, 2, "SetFpgaAccelerateEnable_RunLine"))
			{
				result = false;
			}
			if (!this.SendScannerRegisterByteForRunLine(pkg, 0x0200017Bu, (byte)uploadDataType, "SetUploadType_RunLine"))
			{
				result = false;
			}
			if (!this.SendScannerRegisterByteForRunLine(pkg, 0x010000B4u, 5, "PrepareReceiveAcceleratedRunLine"))
			{
				result = false;
			}
			CustomTransform.Delay(50, 1);
			// The table data is written only after the three setup registers, and the registers
			// are cleared only after the write returns; changing this order changes the handshake
			// the board sees.
			if (!this.SendFileToAddrSync(pkg, 0x32000000u))
			{
				result = false;
			}
			if (!this.SendScannerRegisterByteForRunLine(pkg, 0x010000B4u, 0, "CompleteReceiveAcceleratedRunLine"))
			{
				result = false;
			}
			if (!this.SendScannerRegisterByteForRunLine(pkg, 0x0200017Bu, 0, "ClearUploadType_RunLine"))
			{
				result = false;
			}
			if (!this.SendScannerRegisterByteForRunLine(pkg, 0x02000177u, 0, "ClearFpgaAccelerateEnable_RunLine"))
			{
				result = false;
			}
			// True only when every register write and the file write succeeded.
			return result;
		}

	}
}
