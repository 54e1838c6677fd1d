/*
 * Builds the scanner-board parameter data and sends packages to the lower-level device.
 * SendOnePackage routes each package by type to _serverProxyOfNew. A write-file package aimed at
 * one of two table addresses takes an accelerated path when the global accelerate flag is set: a
 * thread-pool worker writes 1 to the sender speed register, sends the table, always writes 0
 * afterwards, and raises the package's completion event. ScanPorpertyExchanged rewrites
 * ScanBdProperty in place for smart or non-smart mode. GetAllScanDBSendData then collects each
 * data block into an AllScanDBSendParam, and several of these helpers also write temporary files
 * as a side effect.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

using LCT.Common;
using Global = LCT.Global.Global;


namespace SyveTra.GigabitSystem.HWConfigAccessor
{
	public partial class ScannerPropertyAccessorNew : HWConfigAccessorBase
	{
	    /// <summary>
        /// 向下位机发送消息
        /// </summary>
        /// <param name="onePackage">数据包</param>
        private void SendOnePackage(PackageBase onePackage)
        {
			// A null package is ignored without any log entry.
			if( null == onePackage )
				return;
	
			// The type tests run in order, and a package that matches none of the three types is
			// dropped without being sent or logged.
			if (onePackage is PackageRequestWriteData)
			{
				_serverProxyOfNew.SendRequestWriteData(onePackage as PackageRequestWriteData);
				// The pause runs on the calling thread after the send call returns, so every
				// following package waits for it.
				SendDalay(onePackage);
			}
			else if (onePackage is PackageRequestWriteFile)
			{
				// fullAddr joins the two 16-bit halves, so HighAddr 0x0100 with LowAddr 0x0090
				// gives 0x01000090.
				var writeFilePack = onePackage as PackageRequestWriteFile;
				// 注意：扫描板下发支持提速下发：GM6232 + 同组低灰
                var fullAddr = writeFilePack.LowAddr | ((uint)writeFilePack.HighAddr << 16);
                // 配置加速开关为开
                if (global::LCT.Global.Global.CommonGlobal.IsScanboardAccelerateSend)
                {
                    // 只支持描文件地址 扫描状态机表文件、接收卡灰度预读表文件
                    if (fullAddr == AddressMapping.ScanBoardRunLineTableAddr
                       || fullAddr == global::LCT.DataManager.TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData)
                    {
                        // Only the work is queued here, and the normal SendRequestWriteFile is
                        // skipped. Completion is signalled later from the worker thread, so the
                        // file is not yet written when SendOnePackage returns. The bool result is
                        // not checked at this call.
                        SendAcceleratedFilePackAsync(writeFilePack, fullAddr);
                        return;
                    }
                }
				// Reached when acceleration is off or the address is not one of the two
				// accelerated tables.
				_serverProxyOfNew.SendRequestWriteFile(writeFilePack);
			}
			else if (onePackage is PackageRequestWriteMemData)
			{
				// Memory-data writes get no follow-up delay, unlike register writes.
				_serverProxyOfNew.SendRequestWriteMemData(onePackage as PackageRequestWriteMemData);
			}
        }

        /// <summary>异步提速发送文件包（在线程池中执行提速流程，避免阻塞 UI）。</summary>
        private bool SendAcceleratedFilePackAsync(PackageRequestWriteFile filePack, uint fullAddr)
        {
            // A null package returns false with no log and no completion event.
            if (filePack == null)
                return false;
            try
            {
                // The closure captures filePack and fullAddr, and the work item runs
                // SendAcceleratedFilePackCore on a pool thread. QueueUserWorkItem reports whether
                // the item was accepted.
                bool queued = ThreadPool.QueueUserWorkItem(_ =>
                {
                    SendAcceleratedFilePackCore(filePack, fullAddr);
                });
                // When the item is not queued, nothing sends the package and no completion event
                // is raised from this path. Only the error log records it.
                if (!queued)
                    SystemLogCtrl.Error($"ScannerPropertyAccessorNew:SendAcceleratedFilePackAsync 入队线程池失败, addr=0x{fullAddr:X8}, tag={filePack.Tag}");
                return queued;
            }
            catch (Exception ex)
            {
                // Any exception thrown while queueing is logged and turned into a false result.
                // The package is left unsent.
                SystemLogCtrl.Error($"ScannerPropertyAccessorNew:SendAcceleratedFilePackAsync 入队线程池异常, addr=0x{fullAddr:X8}, tag={filePack.Tag}, ex={ex.Message}");
                return false;
            }
        }

        /// <summary>提速发送核心（线程池中执行）：发送卡提速 + 扫描板提速 + 触发完成事件通知 Worker。</summary>
        private void SendAcceleratedFilePackCore(PackageRequestWriteFile filePack, uint fullAddr)
        {
            // The sender physical-table address maps to its own upload type. Every other address
            // maps to ScanBoardRunLineTableAddr, and SendOnePackage only lets the run-line table
            // address reach that branch.
            global::LCT.DataManager.TGDataManager.UploadDataType uploadType = fullAddr == global::LCT.DataManager.TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData
                    ? global::LCT.DataManager.TGDataManager.UploadDataType.Sender_ThreeBytePhysicalTableData
                    : global::LCT.DataManager.TGDataManager.UploadDataType.ScanBoardRunLineTableAddr;
            // The flag starts true and is cleared by any failing step, including the cleanup write
            // in the finally block.
            bool acceleratedSuccess = true;
                
            try
            {
                try
                {
                    // Writing 1 enters the sender speed-up state and must come before the
                    // scan-board transfer. If it throws, the transfer is skipped, but the finally
                    // block still writes 0.
                    SendSenderRegisterByteForRunLine(filePack, 1, "SendToSenderSpeedCmd"); // 发送卡的提速数据写入--进入提速状态
                }
                catch (Exception ex)
                {
                    acceleratedSuccess = false;
                    SystemLogCtrl.Error($"ScannerPropertyAccessorNew:SendAcceleratedFilePackAsync 开启发送卡提速命令异常, addr=0x{fullAddr:X8}, tag={filePack.Tag}, ex={ex.Message}");
                }
                if (acceleratedSuccess)
                {
                    try
                    {
                        // Both a false return and an exception from the transfer count as failure.
                        acceleratedSuccess = SendAcceleratedScanBoardRunLineTable(filePack, uploadType); // 扫描板描文件高速下发
                    }
                    catch (Exception ex)
                    {
                        acceleratedSuccess = false;
                        SystemLogCtrl.Error($"ScannerPropertyAccessorNew:SendAcceleratedFilePackAsync 加速下发异常, addr=0x{fullAddr:X8}, tag={filePack.Tag}, ex={ex.Message}");
                    }
                }
            }
            finally
            {
                // 发送完成后要发送取消发卡提速命令
                try
                {
                    // Because this runs in finally, 0 is written after success, after failure and
                    // after an exception. This keeps the sender from being left in the speed-up
                    // state.
                    SendSenderRegisterByteForRunLine(filePack, 0, "SendToSenderSpeedCmd");
                }
                catch (Exception ex)
                {
                    acceleratedSuccess = false;
                    SystemLogCtrl.Error($"ScannerPropertyAccessorNew:SendAcceleratedFilePackAsync 清理发送卡提速命令异常, addr=0x{fullAddr:X8}, tag={filePack.Tag}, ex={ex.Message}");
                }
                if (!acceleratedSuccess)
                {
                    // Failure is reported to the consumer only through PackResult = timeOut. This
                    // method does not set PackResult on success.
                    filePack.PackResult = PackageResults.timeOut;
                    SystemLogCtrl.Error($"ScannerPropertyAccessorNew:SendAcceleratedFilePackAsync 加速下发失败, addr=0x{fullAddr:X8}, tag={filePack.Tag}");
                }

                // 异步模式下，直接触发完成事件，由 Worker 处理事件队列
                try
                {
                    // The event is raised on the pool thread in every outcome, so handlers run off
                    // the UI thread. An exception from a handler is logged and swallowed.
                    filePack?.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(filePack));
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error($"ScannerPropertyAccessorNew:SendAcceleratedFilePackAsync 触发完成事件异常, tag={filePack.Tag}, ex={ex.Message}");
                }
            }
        }

	    /// <summary>
	    /// Only three addresses get a pause. Two fixed addresses use Delay(200, 5) and
	    /// RcfgxKillModeAddr uses Delay(100, 5). Any other address returns at once.
	    /// </summary>
	    private static void SendDalay(PackageBase onePackage)
        {
            // Uses the same 32-bit address composition as SendOnePackage, with HighAddr in the
            // upper 16 bits.
            var addr = onePackage.LowAddr | ((uint) onePackage.HighAddr << 16);
            if (addr == 0x01000090 || addr == 0x010000A7)
            {
                CustomTransform.Delay(200, 5);
            }

            if (addr == AddressMapping.RcfgxKillModeAddr)
            {
                CustomTransform.Delay(100, 5);
            }
        }

		/// <summary>
		/// 屏体参数调整后内容重新转换
		/// </summary>
		/// <param name="accessParam"></param>
		private void ScanPorpertyExchanged(ref ScanDBAccessParams accessParam)
		{
			// 智能模式参数调整
			if (accessParam.IsSmartMode)
			{
				// Smart mode forces fixed values that override whatever was set before. These are
				// low-gray bits 0x02, pay bits 0x00, GammaDepth 18, jitter 0, both signal delays
				// off, backlight close on, all three EMC values 0 and auto hot-correct upload off.
				accessParam.ScanBdProperty.SmartSetMode = SmartSetMode.On;
				accessParam.ScanBdProperty.IsEnableOtherRefreshNumParams = false;
				accessParam.ScanBdProperty.LowGrayXbitClose = 0x02;
				accessParam.ScanBdProperty.LowGrayXbitOpen = 0x02;
				accessParam.ScanBdProperty.LowPayXbitClose = 0x00;
				accessParam.ScanBdProperty.LowPayXbitOpen = 0x00;
				accessParam.ScanBdProperty.GammaDepth = 18;

				accessParam.ScanBdProperty.ScanJitterWidth = 0x00;

				// TG51906 智能模式下RGB信号延迟功能默认关闭
				accessParam.ScanBdProperty.ABCSignalDelayEnable = false;
				accessParam.ScanBdProperty.DESignalDelayEnable = false;

                // 6526和普通模块关闭RGB沿错乱偏差功能
				accessParam.ScanBdProperty.IsCloseRgbMisalignment = false;

                accessParam.ScanBdProperty.IsCloseLcdBacklight = true; // TG51904: 智能关闭液晶背光


                //TG51906 智能模式时默认关闭 EMC功能
                accessParam.ScanBdProperty.OpenEMCFunValue = 0;
                accessParam.ScanBdProperty.OpenEMCFunValue1 = 0x00;
                accessParam.ScanBdProperty.OpenEMCFunValue2 = 0x00;

                accessParam.ScanBdProperty.AutoHotCorrectLightUpload = false;
			}
			else
			{
				// Non-smart mode only switches the mode off and re-enables the other refresh
				// parameters. Every other property keeps its current value.
				accessParam.ScanBdProperty.SmartSetMode = SmartSetMode.Off;
				accessParam.ScanBdProperty.IsEnableOtherRefreshNumParams = true;
			}

			var smartSetMode = accessParam.ScanBdProperty.StandardLedModuleProp.DriverChipType;
			// 像素级消隐阈值值转换
			ushort minThreshold = 0;
			// 未使能消隐阈值时，消隐阈值值取最小消隐阈值
			if (accessParam.ScanBdProperty.IsNoCorrectionThresholdEable == false)
			{
				// When the threshold is disabled, all four thresholds are forced to 0 so that old
				// values are not sent. The blue virtual thresholds are not touched here.
				accessParam.ScanBdProperty.RedNoCorrectionThreshold = minThreshold;
				accessParam.ScanBdProperty.GreenNoCorrectionThreshold = minThreshold;
				accessParam.ScanBdProperty.BlueNoCorrectionThreshold = minThreshold;
				accessParam.ScanBdProperty.VirRedNoCorrectionThreshold = minThreshold;
			}

			// PWM芯片每刷新周期单组GCLK
			int needNumPerScan;
			int realNumPerScan;
			// 实际每刷新GCLK数
			int actualNumPerScan;
			// The condition short-circuits, so the calculator runs only in non-smart mode on a PWM
			// chip that has a part number. GclkNumPerScan is overwritten only when the calculator
			// returns true. Only needNumPerScan is used.
			if ((!accessParam.IsSmartMode)
			    && (_chipInfo.IsPWMAndHavePartNum)
			    && (_chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(accessParam.ScanBdProperty, out needNumPerScan, out realNumPerScan, out actualNumPerScan)))
			{
				// The cast to ushort keeps the low 16 bits, so a value above 65535 wraps.
				accessParam.ScanBdProperty.GclkNumPerScan = (ushort)needNumPerScan;
			}

			if (accessParam.IsSmartMode)
			{
				// Smart mode always turns gray enhancement off. Otherwise the flag follows the
				// chip's IsSupport5042GrayEnhanced.
				accessParam.ScanBdProperty.Mbi5042GrayEnhanced = false;
			}
			else if (_chipInfo.IsSupport5042GrayEnhanced == true)
			{
				accessParam.ScanBdProperty.Mbi5042GrayEnhanced = true;
			}
			else
			{
				accessParam.ScanBdProperty.Mbi5042GrayEnhanced = false;
			}

			/**
			 * 高级参数配置：低灰数据查询文件， 配置位00H 0AH 0BH 0FH
			 */
            //参见配置位定义

			// 屏端补差数据查询FPGA
            // 8bit GM6039 不需要下发
			if (!accessParam.IsSmartMode)
			{
				// GetLowGrayQueryData tests this same condition to decide whether to build
				// low-gray data, so the two places must be changed together. This method
				// additionally forces the RAM flag off in smart mode.
				if (accessParam.ScanBdProperty.GrayRealize == GrayRealizeType.RollLowRepair || accessParam.ScanBdProperty.LowGrayQuery == LowGrayQueryMode.LowGrayEffect1
				    || accessParam.ScanBdProperty.LowGrayQuery == LowGrayQueryMode.LowGrayEffect2)
				{
					accessParam.ScanBdProperty.IsLowGrayRamEnable = true;
				}
				else
				{
					accessParam.ScanBdProperty.IsLowGrayRamEnable = false;
				}
			}
			else
			{
				accessParam.ScanBdProperty.IsLowGrayRamEnable = false;
			}

			/**
			 * 高级参数配置：新OE文件， 配置位00H 20H
			 */
			// 新OE曲线文件
			if (!accessParam.IsSmartMode)
			{
				// The new OE RAM is enabled exactly when the mode is not smart.
				accessParam.ScanBdProperty.IsNewOERamEnable = true;
			}
			else
			{
				accessParam.ScanBdProperty.IsNewOERamEnable = false;
			}

			if (accessParam.IsSmartMode)
			{
				// This repeats the assignment made at the top of the method. If the two ever
				// differ, this later value wins.
				accessParam.ScanBdProperty.IsEnableOtherRefreshNumParams = false;
			}
			else
			{
				accessParam.ScanBdProperty.IsEnableOtherRefreshNumParams = true;
                // 16段常规芯片参数配置为60Hz。6508/6521需要配置为65Hz
                // TG51957，对于6526系列 使用6527 下发刷新率参数（显单双控模块）
                accessParam.ScanBdProperty.FrequencyType = _chipInfo.ChipType.IsCabinetToolChip && _chipInfo.ChipType.ChipCode != CHIPID_MBS7264 ? FrequencyType.Frequency65 : FrequencyType.Frequency60;
			}

            // Decode parameters are updated last, after every other property has been normalized.
            DecodeParamExChanged(accessParam);
		}

        /// <summary>
        /// GM3321
        /// </summary>
        /// <param name="accessParam"></param>
        private void DecodeParamExChanged(ScanDBAccessParams accessParam)
        {
            if (accessParam.IsSmartMode)
            {
                // The object is created once and kept in _decodeParamFromScanBoard for later
                // calls. Each call overwrites only ScanCount.
                if (null == _decodeParamFromScanBoard)
                {
                    _decodeParamFromScanBoard = new DecodeParamFromScanBoard();
                }
                // ScanCount takes the numeric value of the ScanType enum.
                _decodeParamFromScanBoard.ScanCount = (int)accessParam.ScanBdProperty.StandardLedModuleProp.ScanType;
                // When DecodeChipParamExtendProp is null, the update is skipped without error.
                accessParam.ScanBdProperty.DecodeChipParamExtendProp?.UpdateCodingFromScanBoard(_decodeParamFromScanBoard);
            }
        }
        /// <summary>
		/// 获得扫描板下发数据
		/// </summary>
		/// <param name="accessParam"></param>
		/// <param name="scanBoardDataType"></param>
		/// <returns></returns>
		private AllScanDBSendParam GetAllScanDBSendData(
            ScanDBAccessParams accessParam,
            ScanBoardDataType scanBoardDataType,
            bool isIrregularity)
		{
            Nova.Lct.Framework.Common.Log.TestLog.LogInfo("开始准备接收卡参数");
			// Every field that the selected branch does not assign keeps its default value.
			var sendParam = new AllScanDBSendParam();

			// 用于不规则扫描板参数回加载
			if (scanBoardDataType == ScanBoardDataType.ScanBoardLoad)
			{
				// A load fills only ScanBDPointTable. None of the other builders run, so no gamma
				// or module run-line temporary files are written.
				sendParam.ScanBDPointTable = GetScanBDPointTable(accessParam);
			}
			else
			{
				/**
				 * 扫描板参数
				 */
				sendParam.TestMode = GetParaFreezeData(accessParam);
				sendParam.AutoRefreshRate = GetAutoRefreshRate(accessParam, this._ledDisplay);

				// Every Get call in this branch reads the property already adjusted by
				// ScanPorpertyExchanged, so that method has to run first.
				sendParam.SmartSetMode = GetSmartSetMode(accessParam);

				sendParam.GroupDataList = GetGroupDataList(accessParam);

				sendParam.ScaleInfo = GetScaleInfo(accessParam);

				// Several later builders write temporary files while the data is collected. These
				// are the module run-line file, the OE file, the three gamma files and, for
				// irregular boards, the scanner run-line file.
				sendParam.RamTable = GetRamTable(accessParam);

				// 不规则扫描板描点表
				// 不同的框体(单个非规则组合)需要处理不同的描点表内容
				sendParam.FlashPointTable = GetFlashPointTable(accessParam);

				// 最后一个瓶扫描板需要下发描点表
                if (scanBoardDataType == ScanBoardDataType.ScanBoardLastOneCaliSend)
				{
					// Only the last board of a calibration send also carries the scanner point
					// table.
					sendParam.ScanBDPointTable = GetScanBDPointTable(accessParam);
				}

				// 当校正是下发模组和扫描板容量字节时，OE曲线文件已经下发过
				sendParam.IsOEData = GetOEData(accessParam);
				sendParam.NewOEData = GetNewOEData(accessParam);
				/**
				 * Gamma表
				 * TG51589 修改为：点亮Gamma状态下，下发更新之后再生成Gamma文件；
				 * 生成Gamma文件之后需保存到本地PC
				 */
				sendParam.Gamma = GetLocalCreateGammaFileData(accessParam);

				// #2986-发送低灰度文件
				sendParam.LowGrayQueryData = GetLowGrayQueryData(accessParam);

				sendParam.DoubleLock = GetDoubleLock(accessParam);
				// For irregular boards GetIrCabinetData is not called at all, and the field stays
				// null.
				if (isIrregularity)
				{
					sendParam.IrCabinetData = null;
				}
				else
				{
                    sendParam.IrCabinetData = GetIrCabinetData(accessParam);
                }

				// 组合扫描板数据
                sendParam.LightPlankFlashData = GetLightPlankFlashData(accessParam);
                // Cabinet bytes are collected after the light-plank data, and each call reads the
                // same adjusted property.
                sendParam.CabinetInfo = GetCabinetByteInfo(accessParam);

				// 寄存器组数据
				sendParam.RegGoups = GetRegGoups(accessParam);

				// 4903解码芯片参数
				sendParam.DecodeChipParam = GetDecodeParamList(accessParam);

				// TG52000 自动调节刷新率参数
				sendParam.ChipAutoAdjustRefreshData = GetAutoAdjustRefreshRateData(accessParam);

                Nova.Lct.Framework.Common.Log.TestLog.LogInfo("接收卡参数准备完成");
			}
			return sendParam;
		}

		private byte[] GetLightPlankFlashData(ScanDBAccessParams accessParam)
		{
			// A null topology makes the whole block null.
			byte[] flashData = null;
			var flashTopology = accessParam.ScanBdProperty.FlashPTopology;
			if (flashTopology == null)
				return flashData;
			var flashPubTopology = flashTopology.FlashPubTopology;
	
			// Without the 0x02/0x05 markers the result is a 16-byte array that holds only the
			// header.
			flashData = new byte[16];
			var moduleNum = flashPubTopology.FlashRows*flashPubTopology.FlashCols;
			// The product is replaced by 225 when it exceeds 255. For example, 16 rows by 16
			// columns gives 256, which becomes 225.
			moduleNum = moduleNum > 255 ? 225 : moduleNum;
			if (flashPubTopology.TopoInfoValidL == 0x02 && flashPubTopology.TopoInfoValidH == 0x05 &&
			    flashTopology.FlashTopologyAndMeaasges != null)
			{
				// When the 0x02/0x05 markers are present, the data is one 16-byte header plus one
				// 16-byte record per module, with record i at offset 16*i. For example, 3 rows by
				// 4 columns gives 12 modules and (12+1)*16 = 208 bytes. Entries beyond moduleNum
				// are not written.
				flashData = new byte[(moduleNum + 1)*16];
			}
			// Header bytes 0 to 3 hold the two markers, rows and columns. Each cast keeps only the
			// low 8 bits.
			flashData[0] = (byte) flashPubTopology.TopoInfoValidL;
			flashData[1] = (byte) flashPubTopology.TopoInfoValidH;
			flashData[2] = (byte) flashPubTopology.FlashRows;
			flashData[3] = (byte) flashPubTopology.FlashCols;
			// Counting starts at 1 because record 0 is the header.
			int i = 1;
			if (flashPubTopology.TopoInfoValidL == 0x02 && flashPubTopology.TopoInfoValidH == 0x05 &&
			    flashTopology.FlashTopologyAndMeaasges != null)
			{
				foreach (var flashTopologyAndMeaasge in flashTopology.FlashTopologyAndMeaasges)
				{
					// At most moduleNum records are written and extra list entries are ignored. A
					// shorter list leaves the trailing records all zero.
					if (i > moduleNum)
						break;
					// Record byte 0 is 0x05 when the flash exists and 0x00 otherwise. Byte 1 is
					// never written and stays 0.
					flashData[16*i] = (flashTopologyAndMeaasge.ThisFlashExist ? (byte) 0x05 : (byte) 0x00);
					flashData[16*i + 2] = (byte) (flashTopologyAndMeaasge.SerialNumOfThisBus);
					flashData[16*i + 3] = (byte) flashTopologyAndMeaasge.TotalFlashCascadedOnThisBus;
					flashData[16*i + 4] = (byte) flashTopologyAndMeaasge.FlashSerialNumOnThisBus;
					flashData[16*i + 5] = (byte) flashTopologyAndMeaasge.StartXOfThisFlash;
					// 16-bit fields are stored low byte first. StartX 300 (0x012C) gives byte 5 =
					// 0x2C and byte 6 = 0x01.
					flashData[16*i + 6] = (byte) (flashTopologyAndMeaasge.StartXOfThisFlash >> 8);
					flashData[16*i + 7] = (byte) flashTopologyAndMeaasge.StartYOfThisFlash;
					flashData[16*i + 8] = (byte) (flashTopologyAndMeaasge.StartYOfThisFlash >> 8);
					flashData[16*i + 9] = (byte) flashTopologyAndMeaasge.PixelColsOfThisFlash;
					flashData[16*i + 10] = (byte) (flashTopologyAndMeaasge.PixelColsOfThisFlash >> 8);
					flashData[16*i + 11] = (byte) flashTopologyAndMeaasge.PixelRowsOfThisFlash;
					flashData[16*i + 12] = (byte) (flashTopologyAndMeaasge.PixelRowsOfThisFlash >> 8);				
					// Byte 13 holds the group count, and bytes 14 and 15 stay 0.
					flashData[16 * i + 13] = (byte)flashTopologyAndMeaasge.GroupNumInModule;

					i++;
				}
			}
			return flashData;
		}

        private byte[] GetLightPlankFlashData1(ScanDBAccessParams accessParam)
        {
            // Without a public topology or without the markers, the result is 16 zero bytes.
            byte[] flashData = new byte[16];
            var flashTopology = accessParam.ScanBdProperty.FlashPTopology;
            var flashPubTopology = flashTopology.FlashPubTopology;
            if (flashPubTopology != null)
            {
                var moduleNum = flashPubTopology.FlashRows * flashPubTopology.FlashCols;
                moduleNum = moduleNum > 255 ? 225 : moduleNum;
                if (flashPubTopology.TopoInfoValidL == 0x02 && flashPubTopology.TopoInfoValidH == 0x05 && flashTopology.FlashTopologyAndMeaasges != null)
                {
                    flashData = new byte[(moduleNum + 1) * 16];
                    flashData[0] = (byte)flashPubTopology.TopoInfoValidL;
                    flashData[1] = (byte)flashPubTopology.TopoInfoValidH;
                    // This header layout differs from GetLightPlankFlashData: byte 2 holds BusNum,
                    // and rows and columns move to bytes 3 and 4.
                    flashData[2] = (byte)flashPubTopology.BusNum;
                    flashData[3] = (byte)flashPubTopology.FlashRows;
                    flashData[4] = (byte)flashPubTopology.FlashCols;
                    int i = 1;
                    foreach (var flashTopologyAndMeaasge in flashTopology.FlashTopologyAndMeaasges)
                    {
                        // Each record holds the exists flag at byte 0, the group count at byte 1,
                        // the bus serial number at byte 3, and the group order bytes from byte 4
                        // onward.
                        flashData[16 * i] = (flashTopologyAndMeaasge.ThisFlashExist ? (byte)0x05 : (byte)0x00);
                        flashData[16 * i + 1] = (byte)flashTopologyAndMeaasge.GroupNumInModule;
                        flashData[16 * i + 3] = (byte)(flashTopologyAndMeaasge.SerialNumOfThisBus);
                        for (int k = 0; k < flashTopologyAndMeaasge.GroupOrderInModule.Length; k++)
                        {
                            flashData[16 * i + 4 + k] = flashTopologyAndMeaasge.GroupOrderInModule[k];
                        }
                        i++;
                    }
                }
            }
            return flashData;
        }

		/// <summary>
        /// 获取不规则箱体数据
		/// </summary>
        private byte[] GetIrCabinetData(ScanDBAccessParams accessParam)
		{
			// The property is cloned so that ResetCabinetInfo replaces IrCabinetProp only on the
			// copy. The reference held by accessParam.ScanBdProperty is unchanged.
			byte[] irData = null;
			// 备份对象
			var scanBoardProp = (ScanBoardProperty)accessParam.ScanBdProperty.Clone();
			ResetCabinetInfo(ref scanBoardProp);
			// 一屏多控也保存不规则箱体数据
			if (scanBoardProp.IrCabinetProp != null && scanBoardProp.IrCabinetProp.ModuleListInCabinet.Count > 0)
			{
                // Data is serialized only when at least one module is listed. Otherwise the result
                // is null.
                CustomTransform.SaveIrCabinetPropToData(scanBoardProp.IrCabinetProp, out irData);
			}
			// Formatting a byte[] with {0} writes its type name, not its contents.
			SystemLogCtrl.Debug(string.Format("ScannerPropertyAccessor: GetIrCabinetData // irData = {0}", irData));

			return irData;
		}
		/// <summary>
		/// 重新整理不规则箱体的信息
		/// </summary>
		/// <param name="scanBoardProp"></param>
		private void ResetCabinetInfo(ref ScanBoardProperty scanBoardProp)
		{
            //LAMP_FLASH & 四组分边拼
            if ((!scanBoardProp.IsIrRegular)
                || scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.LampFlash
                || scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.LampSplice)
			{
                //LAMP_FLASH & 四组分边拼不规则模组扫描板参数除了当前模组信息外其余都恢复为上个组合
                //GetModuleInIrRegularCabinet 方法只返回当前模组
                scanBoardProp.IrCabinetProp = new IrRegularCabinetProperty();

                // For a regular board, or for the LampFlash and LampSplice modes, the cabinet is
                // rebuilt to hold only one module wrapping StandardLedModuleProp. Any other
                // irregular mode keeps its existing cabinet list.
                scanBoardProp.IrCabinetProp.ModuleListInCabinet.Add(
                    new IrRegularCabinetProperty.ModuleInIrRegularCabinet()
                    {
                        ModuleProperty = scanBoardProp.StandardLedModuleProp,
                    }
                );
            }
			
		}

        private byte[] GetDoubleLock(ScanDBAccessParams accessParam)
        {
            bool isStartDoublelock = accessParam.ScanBdProperty.IsStartDoubleLock;
            int modulePosition = accessParam.ScanBdProperty.CurrentPosition;
            int modulePhase = accessParam.ScanBdProperty.CurrentPhase;
		    // The packed byte is position << 2 | phase, and the 0x00 << 4 term adds nothing.
		    // Position 2 with phase 1 gives 0x09. Neither value is masked, so the fields stay
		    // separate only while each is 0 to 3.
		    var module_phase = 0x00 << 4 | modulePosition << 2 | modulePhase;
            //执行 DoubleLock 操作
            byte[] retBuffer = new byte[1]{ (byte)module_phase};
            return retBuffer;
        }

        private byte[] GetRegGoups(ScanDBAccessParams accessParam)
        {
            if (accessParam.ScanBdProperty == null || accessParam.ScanBdProperty.ChipPropey == null)
                return null;
            else
            {
                // Only a chip property that implements ISpecialGroupRegistor supplies group bytes.
                // Every other chip gets null.
                if (accessParam.ScanBdProperty.ChipPropey is ISpecialGroupRegistor)
                    return ((ISpecialGroupRegistor)accessParam.ScanBdProperty.ChipPropey).GetSpecialGroupBytes();
                else
                    return null;
            }
        }

        /// <summary>
        /// 获取 自动刷新参数下发数据
        /// </summary>
        private byte[] GetAutoAdjustRefreshRateData(ScanDBAccessParams accessParam)
        {
            if (accessParam.ScanBdProperty == null || accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam == null)
                return null;
            else
            {
                // Only a parameter object that implements IChipAutoAdjustRefreshRateConfig
                // supplies bytes. Otherwise the result is null.
                if (accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam is IChipAutoAdjustRefreshRateConfig)
                    return ((IChipAutoAdjustRefreshRateConfig)accessParam.ScanBdProperty.ChipAutoAdjustRefreshRateParam).GetAutoAdjustParamBytes();
                else
                    return null;
            }
        }

        private byte[] GetLowGrayQueryData(ScanDBAccessParams accessParam)
        {
            byte[] lowGrayQueryData = null;

            var grayDepth = accessParam.ScanBdProperty.GrayDepth;
            var lowGrayQueryMode = accessParam.ScanBdProperty.LowGrayQuery;
            var grayRealizeType = accessParam.ScanBdProperty.GrayRealize;

            // This does not check smart mode. It builds data whenever the gray type or the query
            // mode matches, even though ScanPorpertyExchanged disables the RAM in smart mode.
            if (grayRealizeType == GrayRealizeType.RollLowRepair || lowGrayQueryMode == LowGrayQueryMode.LowGrayEffect1
              || lowGrayQueryMode == LowGrayQueryMode.LowGrayEffect2)
            {
                lowGrayQueryData = LowGrayQueryFileCreateor.GetLowGrayQueryData(grayDepth, lowGrayQueryMode, grayRealizeType);
            }

            SystemLogCtrl.Debug(string.Format("ScannerPropertyAccessor: GetLowGrayQueryData // data = {0}", lowGrayQueryData));

            return lowGrayQueryData;
        }
        /// <summary>
        /// The three color tables are written after generation, so the files hold the freshly
        /// generated values. When GetGammaTableCreateFile takes its non-generating branch, the same
        /// files are written twice.
        /// </summary>
        private byte[] GetLocalCreateGammaFileData(ScanDBAccessParams accessParam)
        {
            // #2920 创建GAMMA文件
            byte[] gammaExportData = GetGammaTableCreateFile(accessParam);
            // 把GAMMA值存入文件
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                accessParam.ScanBdProperty.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                accessParam.ScanBdProperty.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                accessParam.ScanBdProperty.BlueGammaTable, true);

            return gammaExportData;
        }

        private byte[] GetGammaTableCreateFile(ScanDBAccessParams accessParam)
        {
            // scanBoardProp is a local copy of the reference. The Array.Copy calls below write
            // into the table arrays held by that object.
            var scanBoardProp = accessParam.ScanBdProperty;
            byte[] gammaExportData = null;

            // TG52007 智能模式在下发GAMMA时需要计算标识将参数刷新一次
            if (accessParam.IsSmartMode)
            {
                // If the chip property does not implement ILSChipParamRegistor, the cast gives
                // null and the refresh is skipped.
                ILSChipParamRegistor chipInfo = scanBoardProp.ChipPropey as ILSChipParamRegistor;
                // 智能模式下的gamma值转移到0-255计算
                if (chipInfo != null)
                {
                    // If RefreshScanBoardProperty assigns a new object through ref, only the local
                    // variable changes. Generation then uses that object while
                    // accessParam.ScanBdProperty keeps the old one.
                    chipInfo.RefreshScanBoardProperty(ref scanBoardProp);
                }

                int[] gammaTable;
                if (GammaCoreProcess.GammaDealCore.GenerateGammaTable(out gammaTable, scanBoardProp))
                {
                    gammaExportData = GammaTableInfo.GetGammaTableValue(gammaTable);
                    // Each copy needs a destination table at least as long as gammaExportData. The
                    // same values go to all three colors.
                    Array.Copy(gammaExportData, scanBoardProp.RedGammaTable, gammaExportData.Length);
                    Array.Copy(gammaExportData, scanBoardProp.GreenGammaTable, gammaExportData.Length);
                    Array.Copy(gammaExportData, scanBoardProp.BlueGammaTable, gammaExportData.Length);
                }
            }
            // 不是手工修改gamma值且不在校正中时，生成GAMMA数据
            else if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254 && (!accessParam.IsInCalibration))
            {
                int[] gammaTable;
                if (GammaCoreProcess.GammaDealCore.GenerateGammaTable(out gammaTable, scanBoardProp))
                {
                    gammaExportData = GammaTableInfo.GetGammaTableValue(gammaTable);
                    Array.Copy(gammaExportData, scanBoardProp.RedGammaTable, gammaExportData.Length);
                    Array.Copy(gammaExportData, scanBoardProp.GreenGammaTable, gammaExportData.Length);
                    Array.Copy(gammaExportData, scanBoardProp.BlueGammaTable, gammaExportData.Length);
                }
            }
            else
            {
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                    scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                    scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                    scanBoardProp.BlueGammaTable, true);
            }
            return gammaExportData;
        }

        private bool GetOEData(ScanDBAccessParams accessParam)
        {
            // Returns whether the OE table file was created at TEMP_OE_FILE. It carries no data
            // bytes.
            return _chipScannerConfig.GetOETableCreateFile(ConstValue.TEMP_OE_FILE, accessParam.ScanBdProperty);
        }

        private byte[] GetNewOEData(ScanDBAccessParams accessParam)
        {
            // New OE data is built from the property together with accessParam.MinOE.
            return _chipScannerConfig.GetNewOETable(accessParam.ScanBdProperty,accessParam.MinOE);
        }
        private byte[] GetScanBDPointTable(ScanDBAccessParams accessParam)
        {
            // Missing point data gives an empty array, not null.
            if (accessParam.ScanBdProperty.PointTableData == null)
            {
                return new byte[0];
            }
            byte[] irData = null;

            bool isIrRegular = accessParam.ScanBdProperty.IsIrRegular;
            string fileName = string.Empty;

            // 平常的不规则扫描板，需要发送点亮数据，生成点亮文件
            if (isIrRegular)
            {
                // FileMode.Create overwrites any earlier file, and FileShare.None blocks other
                // access while it is open.
                using (FileStream runLineStream =
                        new FileStream(ConstValue.TEMP_SCANNER_RUNLINE_FILE,
                        FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    int fileLength = 0;
                    irData = accessParam.ScanBdProperty.PointTableData;
                    fileLength = irData.Length;
                    runLineStream.Write(irData, 0, fileLength);
                }

                SystemLogCtrl.Debug(string.Format("ScannerPropertyAccessor: GetScanBDPointTable // isIrRegular // data = {0}", irData));
            }
            else // 普通的规则扫描板，发送规则描点表，默认文件存在
            {
                // A regular board returns null here, so the caller gets null and irData is logged
                // as empty.
                SystemLogCtrl.Debug(string.Format("ScannerPropertyAccessor: GetScanBDPointTable // !isIrRegular // data = {0}", irData));
            }

            return irData;
        }

        // 6040不规则模组下行模组还需做FlashTopology（用于描点表处理）
        private byte[] GetFlashPointTable(ScanDBAccessParams accessParam)
        {
            byte[] irData = null;

            // 这边规则或者非规则模组点都要做的
			// 发送时候更方便区分
            // 新增子类MODULERUNLINETABLE
			using (FileStream runLineStream =
                new FileStream(ConstValue.TEMP_MODULE_RUNLINE_FILE,
                    FileMode.Create, FileAccess.ReadWrite, FileShare.None))
			{
				int fileLength = 0;
                // This path writes the file for regular and irregular modules alike, and it
                // requires non-null PointTableData. A null value throws at the Length read after
                // the file has already been created empty.
                irData = accessParam.ScanBdProperty.StandardLedModuleProp.PointTableData;
				fileLength = irData.Length;
				runLineStream.Write(irData, 0, fileLength);
				// Flush and Close run inside the using block. Disposal at the block's end would
				// also close the stream.
				runLineStream.Flush();
				runLineStream.Close();
			}

			SystemLogCtrl.Debug(string.Format("ScannerPropertyAccessor: GetFlashPointTable // data = {0}", irData));
			return irData;
		}
	}
}
