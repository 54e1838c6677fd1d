using MatrixLibrary;
using Novc.Platform.DAL.Player.Access;
using Nova.Correct.CommonEnum;
using Nova.Correct.QuickViewCorrect;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.LctCommon;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using RSG;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;

using Newtonsoft.Json;
using GalaSoft.MvvmLight.Messaging;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.UI
{
	partial class CorrectionGlobal
	{
		/// <summary>
		/// 获取选区范围包围框的坐标范围
		/// </summary>
		/// <param name="scanBoardSelectedAreaInfos">选区范围信息</param>
		/// <returns>一个包围框，每个点为内部选区范围的包围框坐标</returns>
		internal static Tuple<Point, Point> GetSelectAreaStartAndEnd(List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfos)
		{
			// Takes the top-left of the first area and the bottom-right of the last, so the list
			// must be ordered from top-left to bottom-right; only the first rectangle of each area
			// counts. For example, first area at screen (64,0) with rect at (8,4), and last at
			// (128,32) with rect (0,0,64,32), give (72,4) and (192,64). An empty list throws.
			return new Tuple<Point, Point>(
				new Point(scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].X,
				scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].Y),
				new Point(scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Width,
				scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Height));
		}

		/// <summary>
		/// 获取包围框的坐标的宽高的乘积
		/// </summary>
		/// <param name="scanBoardSelectedAreaInfos">选区范围信息</param>
		/// <returns>返回宽高的乘积</returns>
		internal static int GetSelectAreaPixelCount(List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfos)
		{
			// Returns width times height of the bounding box, not the sum of the selected pixels,
			// so gaps between areas are counted too.
			Tuple<int, int> sizeList = GetSelectAreaWidthAndHeight(scanBoardSelectedAreaInfos);
			return sizeList.Item1 * sizeList.Item2;
		}

		/// <summary>
		/// 读控制卡当前在工作状态
		/// </summary>
		/// <remarks>读控制卡的工作状态信息</remarks>
		internal static ResultData CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex,int connectIndex, int timeout, int Internal, int excutCount)
		{
			// The promise is turned into a blocking call here, so this method holds the calling
			// thread for up to timeout milliseconds; calling it on the UI thread freezes the form
			// for that long.
			AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
			// Starts as Free so that the check below relies on the wait result and exMessage when
			// no result arrives, rather than on this initial value.
			PollingScannerRegister.CheckResult pollResult = PollingScannerRegister.CheckResult.Success;
			string exMessage = string.Empty;
			PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor(serverProxy);
			// connectIndex is narrowed to ushort without a check, so a value above 65535 or a
			// negative one wraps to a different receiving card index.
			Promise<PollingScannerRegister.CheckResult> promise = accessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo() { Com = selectedPortName, Sender = senderIndex, Port = portIndex, Scanner = (ushort)connectIndex }, Internal, excutCount);
			promise.Then(result =>
			{
				pollResult = result;
				pollAutoResetEvent.Set();
			}).Catch(ex =>
			{
				exMessage = ex.Message;
				pollAutoResetEvent.Set();
			});

			// The wait gives up after timeout milliseconds; a Then or Catch that fires later still
			// writes pollResult or exMessage, but nothing reads them anymore, so a late answer
			// never turns a timeout into success.
			if (pollAutoResetEvent.WaitOne(timeout, false) == false || pollResult != PollingScannerRegister.CheckResult.Success || string.IsNullOrEmpty(exMessage) == false)
			{
				// Mapping order: an exception message wins and gives NetErr; otherwise a DataError
				// result gives DataError; every other case, including a wait that ran out or a
				// non-Free result other than DataError, is reported as Timeout.
				return string.IsNullOrEmpty(exMessage)
					? (pollResult != PollingScannerRegister.CheckResult.DataError) ? new ResultData() { ReplyPackageResult = ReplyPackageResult.Timeout, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Timeout") } : new ResultData() { ReplyPackageResult = ReplyPackageResult.DataParsingFailure, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("DataError") }
					: new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = exMessage };
			}
			else return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = string.Empty };
		}


		/// <summary>
		/// Same check as the overload above, but takes sender, port and connect index from one
		/// region record instead of separate arguments; results are mapped the same way.
		/// </summary>
		internal static ResultData CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardRegionInfo scanBdInfo, int timeout, int Internal, int excutCount)
		{
			AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
			PollingScannerRegister.CheckResult pollResult = PollingScannerRegister.CheckResult.Success;
			string exMessage = string.Empty;
			PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor(serverProxy);
			Promise<PollingScannerRegister.CheckResult> promise = accessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo() { Com = selectedPortName, Sender = scanBdInfo.SenderIndex, Port = scanBdInfo.PortIndex, Scanner = scanBdInfo.ConnectIndex }, Internal, excutCount);
			promise.Then(result =>
			{
				pollResult = result;
				pollAutoResetEvent.Set();
			}).Catch(ex =>
			{
				exMessage = ex.Message;
				pollAutoResetEvent.Set();
			});

			if (pollAutoResetEvent.WaitOne(timeout, false) == false || pollResult != PollingScannerRegister.CheckResult.Success || string.IsNullOrEmpty(exMessage) == false)
			{
				return string.IsNullOrEmpty(exMessage)
					? (pollResult != PollingScannerRegister.CheckResult.DataError) ? new ResultData() { ReplyPackageResult = ReplyPackageResult.Timeout, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("Timeout") } : new ResultData() { ReplyPackageResult = ReplyPackageResult.DataParsingFailure, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("DataError") }
					: new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = exMessage };
			}
			else return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = string.Empty };
		}

		/// <summary>
		/// 验证功能列表是否包含该字段
		/// </summary>
		/// <param name="scannerFunctionListEnum">接收卡功能支持列表枚举</param>
		internal static Boolean IsSupportNew(ScannerFunctionList scannerFunctionListEnum)
		{
			// A missing or empty list, as when the card was not read, means every feature is
			// reported unsupported.
			if ((FunctionListScanner == null) || (FunctionListScanner.Count == 0)) { return false; }
			bool resultBool = FunctionListScanner.ContainsKey(scannerFunctionListEnum);
			if (resultBool)
			{
				// A feature listed with false is treated the same as one not listed.
				resultBool = FunctionListScanner[scannerFunctionListEnum];
			}
			else
			{
				resultBool = false;
			}
			return resultBool;
		}

		/// <summary>
		/// 获取功能列表
		/// </summary>
		internal static void GetScanFunctionNew(ILCTServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, int screenIndex, string selectedPortName, List<ILEDDisplayInfo> ledList, List<Common.PhysicalDisplayInfo> phyList)
		{
			try
			{
				string selectComPort;
				Common.ScanBoardRegionInfo findScanBoardRegionInfo;
				// The out values are used below even when the result is something other than
				// IndexOut, so every other result must fill them.
				ScreenGetPortEnum resultScreenGetPortEnum = GetScanPoint(serverProxy, screenOperationMode, screenIndex, selectedPortName, ledList, phyList, out selectComPort, out findScanBoardRegionInfo);
				if (resultScreenGetPortEnum == ScreenGetPortEnum.IndexOut) { SystemLogCtrl.Error("进入校正:获取功能列表失败，屏体信息不对"); return; }

				SystemLogCtrl.Error("进入校正:获取的功能列表位置是【" + findScanBoardRegionInfo.SenderIndex + "】【" + findScanBoardRegionInfo.PortIndex + "】【" + findScanBoardRegionInfo.ConnectIndex + "】【" + selectComPort + "】");
				// The receiving card list is replaced even when the read fails and returns null,
				// so an earlier list never lingers; IsSupportNew then answers false for
				// everything.
				FunctionListScanner = GetSannerFunctionList(serverProxy, selectComPort, findScanBoardRegionInfo.SenderIndex, findScanBoardRegionInfo.PortIndex, findScanBoardRegionInfo.ConnectIndex);
                if (FunctionListScanner == null) { SystemLogCtrl.Error("进入校正: 获取接收卡功能列表失败（当前配屏了，但是接收卡未通电）"); }

				// The sending card list is read whether or not the receiving card read worked.
				FunctionListSender = GetSenderFunctionList(serverProxy, selectComPort, findScanBoardRegionInfo.SenderIndex);
				if (FunctionListSender == null) { SystemLogCtrl.Error("进入校正: 获取发送卡功能列表失败（发送卡连接异常）"); }
			}
			catch (System.Exception ex)
			{
				// Errors are only logged; the lists may be left as they were before the call or
				// partly updated.
				SystemLogCtrl.Error(ex.Message);
			}
		}

		/// <summary>
		/// 发送卡功能验证功能列表是否包含该字段
		/// </summary>
		/// <param name="senderFunctionListEnum">发送卡功能支持列表枚举</param>
		internal static bool IsSupportSender(SenderFunctionList senderFunctionListEnum)
		{
			// Same rule as IsSupportNew: no list, an empty list or a false entry all mean
			// unsupported.
			if ((FunctionListSender == null) || (FunctionListSender.Count == 0)) { return false; }
			bool resultBool = FunctionListSender.ContainsKey(senderFunctionListEnum);
			if (resultBool)
			{
				resultBool = FunctionListSender[senderFunctionListEnum];
			}
			else
			{
				resultBool = false;
			}
			return resultBool;
		}
		/// <summary>
		/// 获取明暗线校正系数(校正文件不需加载到系统中)
		/// </summary>
		/// <param name="filePath">校正文件</param>
		/// <param name="selectScanbdAreaInfos">选区范围信息</param>
		/// <param name="ledScreenInfo">屏体信息</param>
		/// <returns>明暗线校正系数</returns>
		internal static BrightDarkLineFixCoef GetBrightDarkLineCoefsFromFile(string filePath,
			List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
		{
			// Without screen info the screen offset is zero and file coordinates equal in-screen
			// coordinates.
			ushort posX = 0, posY = 0;
			if (ledScreenInfo != null && ledScreenInfo.screen != null)
			{
				posX = ledScreenInfo.screen.ScreenX;
				posY = ledScreenInfo.screen.ScreenY;
			}

			BrightDarkLineFixCoef brightDarkLineFixCoef = new BrightDarkLineFixCoef();
			// The start point is in-screen and excludes the screen offset, while the file read
			// below adds the offset.
			brightDarkLineFixCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
			brightDarkLineFixCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;

			Tuple<int, int> sizeList = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
			brightDarkLineFixCoef.Width = sizeList.Item1;
			brightDarkLineFixCoef.Height = sizeList.Item2;

			brightDarkLineFixCoef.Coefs = new List<SelectedAreaCoefs>();
			for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
			{
				//本区域硬件数据
				ScanBoardSelectedAreaInfo scanBdInfo = selectScanbdAreaInfos[i];
				ushort[] readCoefs = null;

				// The read result is not checked, so readCoefs may be left null and that area is
				// stored without coefficients.
				new BrightDarkLineFileOperate.CoefFileOperate().ReadCoefFromFile(filePath, scanBdInfo.SelectedRectInSB[0].X + scanBdInfo.SelectedSbPosInScreen.X + posX,
					scanBdInfo.SelectedRectInSB[0].Y + scanBdInfo.SelectedSbPosInScreen.Y + posY, scanBdInfo.SelectedRectInSB[0].Width, scanBdInfo.SelectedRectInSB[0].Height, out readCoefs);

				SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(scanBdInfo.ScanBoardInfo, scanBdInfo.SelectedRectInSB[0], scanBdInfo.SelectedSbPosInScreen, readCoefs, null, null);
				brightDarkLineFixCoef.Coefs.Add(selectedAreaCoefs);
			}

			brightDarkLineFixCoef.LedScreenInfo = ledScreenInfo;

			return brightDarkLineFixCoef;
		}

		/// <summary>
		/// 获取明暗线校正系数(明暗线文件已加载不需再加载)
		/// </summary>
		/// <param name="selectScanbdAreaInfos">选区范围信息</param>
		/// <param name="ledScreenInfo">屏体信息</param>
        /// <returns>明暗线校正系数</returns>
        internal static BrightDarkLineFixCoef GetBrightDarkLineCoefsFromFileNew(
            List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // Same layout as GetBrightDarkLineCoefsFromFile but every area gets null coefficients,
            // since the data is already loaded.
            BrightDarkLineFixCoef brightDarkLineFixCoef = new BrightDarkLineFixCoef();
            brightDarkLineFixCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            brightDarkLineFixCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            Tuple<int, int> sizeList = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            brightDarkLineFixCoef.Width = sizeList.Item1;
            brightDarkLineFixCoef.Height = sizeList.Item2;

            brightDarkLineFixCoef.Coefs = new List<SelectedAreaCoefs>();
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                //本区域硬件数据
                ScanBoardSelectedAreaInfo scanBdInfo = selectScanbdAreaInfos[i];
                SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(scanBdInfo.ScanBoardInfo, scanBdInfo.SelectedRectInSB[0], scanBdInfo.SelectedSbPosInScreen, null, null, null);
                brightDarkLineFixCoef.Coefs.Add(selectedAreaCoefs);
            }

            brightDarkLineFixCoef.LedScreenInfo = ledScreenInfo;

            return brightDarkLineFixCoef;
        }
		/// <summary>
		/// 获取多层校正系数(校正文件不需加载到系统中)
		/// </summary>
		/// <param name="dirPath">校正文件</param>
		/// <param name="selectScanbdAreaInfos">选区范围信息</param>
		/// <param name="ledScreenInfo">屏体信息</param>
		/// <returns>如果读取失败则返回非 0 值，否则返回 0</returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.MultiLayerCoefs.cs holds fuller
		public static int GetMultiLayerCorrectionCoefsFromFileNew(string dirPath,
			ref MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader,
			ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef,
			ref CommonCorrectionCoef commonCorrectionCoef,
			List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
		{
			int readResult = -1;
			ushort posX = 0, posY = 0;
			if (ledScreenInfo != null && ledScreenInfo.screen != null)
			{
				posX = ledScreenInfo.screen.ScreenX;
				posY = ledScreenInfo.screen.ScreenY;
			}

			// Both outputs get the same start, size and area list so they line up area by area.
			commonCorrectionCoef.StartX = multiLayerBrightCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
			commonCorrectionCoef.StartY = multiLayerBrightCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;

			Tuple<int, int> sizeList = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
			commonCorrectionCoef.Width = multiLayerBrightCoef.Width = sizeList.Item1;
			commonCorrectionCoef.Height = multiLayerBrightCoef.Height = sizeList.Item2;

			commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
			multiLayerBrightCoef.Coefs = new List<SelectedAreaCoefs>();
			// In regional upload the file holds only the selected area, so coordinates are made
			// relative to its first pixel; the first area then reads at (0,0). Otherwise file
			// coordinates are screen-absolute.
			Point offset = IsRegionalUpload ? new Point(posX + selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X, posY + selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y) : new Point(0, 0);
			for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
			{
				//本区域硬件数据
				ScanBoardSelectedAreaInfo scanBdInfo = selectScanbdAreaInfos[i];
				// Only the first area is read, just for the gray scale header; every area then
				// gets null coefficients.
				if (i == 0)
				{
					int[] grayScaleList = null;
					byte[] grayIntervalList = null;
					byte[] multiLayerCoefs = null;
					short[] ucc = null;

					readResult = new MultiLayerCorrectionFileOperate.CoefFileOperate().ReadMultiLayerGrayInfoAndCoefsFromFile(dirPath, posX + scanBdInfo.SelectedSbPosInScreen.X + scanBdInfo.SelectedRectInSB[0].X - offset.X,
						posY + scanBdInfo.SelectedSbPosInScreen.Y + scanBdInfo.SelectedRectInSB[0].Y - offset.Y, scanBdInfo.SelectedRectInSB[0].Width,
						scanBdInfo.SelectedRectInSB[0].Height, out grayScaleList, out grayIntervalList, out multiLayerCoefs, out ucc);

					// On a failed read the loop stops before any area is added, so both Coefs
					// lists stay empty and the header is left as it came in.
					if (readResult != 0)
					{
						break;
					}

					multiLayerAreaCoefFileHeader = new MultiLayerAreaCoefFileHeader()
					{
						GrayScaleList = Array.ConvertAll(grayScaleList, new Converter<int, uint>(CommonHelper.IntSwitchToUint)),
						GrayIntervalList = grayIntervalList
					};
				}

				SelectedAreaCoefs multiLayerSelectedAreaCoefs = new SelectedAreaCoefs(scanBdInfo.ScanBoardInfo, scanBdInfo.SelectedRectInSB[0], scanBdInfo.SelectedSbPosInScreen, null, null, null);
				multiLayerBrightCoef.Coefs.Add(multiLayerSelectedAreaCoefs);

				SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(scanBdInfo.ScanBoardInfo, scanBdInfo.SelectedRectInSB[0], scanBdInfo.SelectedSbPosInScreen, null, null, null);
				commonCorrectionCoef.Coefs.Add(selectedAreaCoefs);
			}

			commonCorrectionCoef.LedScreenInfo = multiLayerBrightCoef.LedScreenInfo = ledScreenInfo;

			return readResult;
		}

		/// <summary>
		/// 获取多层校正系数(校正文件需再加载到系统中)
		/// </summary>
		/// <param name="dirPath">校正文件</param>
		/// <param name="selectScanbdAreaInfos">选区范围信息</param>
		/// <param name="ledScreenInfo">屏体信息</param>
		/// <returns>如果读取失败则返回非 0 值，否则返回 0</returns>
		public static int GetMultiLayerCorrectionCoefsFromFile(string dirPath,
			ref MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader,
			ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef,
			ref CommonCorrectionCoef commonCorrectionCoef,
			List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
		{
			int readResult = -1;
			ushort posX = 0, posY = 0;
			if (ledScreenInfo != null && ledScreenInfo.screen != null)
			{
				posX = ledScreenInfo.screen.ScreenX;
				posY = ledScreenInfo.screen.ScreenY;
			}

			commonCorrectionCoef.StartX = multiLayerBrightCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
			commonCorrectionCoef.StartY = multiLayerBrightCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;

			Tuple<int, int> sizeList = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
			commonCorrectionCoef.Width = multiLayerBrightCoef.Width = sizeList.Item1;
			commonCorrectionCoef.Height = multiLayerBrightCoef.Height = sizeList.Item2;

			commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
			multiLayerBrightCoef.Coefs = new List<SelectedAreaCoefs>();
			Point offset = IsRegionalUpload ? new Point(posX + selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X, posY + selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y) : new Point(0, 0);
			for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
			{
				//本区域硬件数据
				ScanBoardSelectedAreaInfo scanBdInfo = selectScanbdAreaInfos[i];
				int[] grayScaleList = null;
				byte[] grayIntervalList = null;
				byte[] multiLayerCoefs = null;
				short[] readCoefs = null;

				readResult = new MultiLayerCorrectionFileOperate.CoefFileOperate().ReadMultiLayerGrayInfoAndCoefsFromFile(dirPath, posX + scanBdInfo.SelectedSbPosInScreen.X + scanBdInfo.SelectedRectInSB[0].X - offset.X,
					posY + scanBdInfo.SelectedSbPosInScreen.Y + scanBdInfo.SelectedRectInSB[0].Y - offset.Y, scanBdInfo.SelectedRectInSB[0].Width,
					scanBdInfo.SelectedRectInSB[0].Height, out grayScaleList, out grayIntervalList, out multiLayerCoefs, out readCoefs);

				// A failure on a later area stops the loop with the earlier areas already added,
				// so callers must check the return value before using the partial lists.
				if (readResult != 0)
				{
					break;
				}

				// The header is taken from the first area only; later areas are assumed to share
				// the same gray scale and interval lists.
				if (i == 0)
				{
					multiLayerAreaCoefFileHeader = new MultiLayerAreaCoefFileHeader()
					{
						GrayScaleList = Array.ConvertAll(grayScaleList, new Converter<int, uint>(CommonHelper.IntSwitchToUint)),
						GrayIntervalList = grayIntervalList
					};
				}

				SelectedAreaCoefs multiLayerSelectedAreaCoefs = new SelectedAreaCoefs(scanBdInfo.ScanBoardInfo, scanBdInfo.SelectedRectInSB[0], scanBdInfo.SelectedSbPosInScreen,
					multiLayerCoefs != null ? CommonHelper.ByteArrayToUshortArray(multiLayerCoefs) : null, null, null);
				multiLayerBrightCoef.Coefs.Add(multiLayerSelectedAreaCoefs);

				SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(scanBdInfo.ScanBoardInfo, scanBdInfo.SelectedRectInSB[0], scanBdInfo.SelectedSbPosInScreen,
					readCoefs != null ? Array.ConvertAll(readCoefs, new Converter<short, ushort>(CommonHelper.ShortSwitchToUshort)) : null, null, null);
				commonCorrectionCoef.Coefs.Add(selectedAreaCoefs);
			}

			commonCorrectionCoef.LedScreenInfo = multiLayerBrightCoef.LedScreenInfo = ledScreenInfo;

			return readResult;
		}

		/// <summary>
		/// 获取多层校正系数(多层文件已加载不需再加载)
		/// </summary>
		/// <param name="dirPath">校正文件</param>
		/// <param name="multiLayerBrightCoef">多层明亮校正系数</param>
		/// <param name="commonCorrectionCoef">单个组件校正系数</param>
		/// <param name="selectScanbdAreaInfos">选区范围信息</param>
		/// <param name="ledScreenInfo">屏体信息</param>
		/// <returns>如果读取失败则返回非 0 值，否则返回 0</returns>
		public static int GetMultiLayerCorrectionCoefsFromFile(string dirPath,
		  ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef,
		  ref CommonCorrectionCoef commonCorrectionCoef,
		  List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
		{
			// Returns -1 when the selection list is empty, as no read ever runs; the same holds in
			// the overloads above.
			int readResult = -1;
			ushort posX = 0, posY = 0;
			if (ledScreenInfo != null && ledScreenInfo.screen != null)
			{
				posX = ledScreenInfo.screen.ScreenX;
				posY = ledScreenInfo.screen.ScreenY;
			}

			commonCorrectionCoef.StartX = multiLayerBrightCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
			commonCorrectionCoef.StartY = multiLayerBrightCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;

			Tuple<int, int> sizeList = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
			commonCorrectionCoef.Width = multiLayerBrightCoef.Width = sizeList.Item1;
			commonCorrectionCoef.Height = multiLayerBrightCoef.Height = sizeList.Item2;

			commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
			multiLayerBrightCoef.Coefs = new List<SelectedAreaCoefs>();
			Point offset = IsRegionalUpload ? new Point(posX + selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X, posY + selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y) : new Point(0, 0);
			for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
			{
				//本区域硬件数据
				ScanBoardSelectedAreaInfo scanBdInfo = selectScanbdAreaInfos[i];
				int[] grayScaleList = null;
				byte[] grayIntervalList = null;
				byte[] multiLayerCoefs = null;
				short[] readCoefs = null;

				// Unlike the overload above, this one has no header output; the gray lists that
				// are read are discarded.
				readResult = new MultiLayerCorrectionFileOperate.CoefFileOperate().ReadMultiLayerGrayInfoAndCoefsFromFile(dirPath, posX + scanBdInfo.SelectedSbPosInScreen.X + scanBdInfo.SelectedRectInSB[0].X - offset.X,
					posY + scanBdInfo.SelectedSbPosInScreen.Y + scanBdInfo.SelectedRectInSB[0].Y - offset.Y, scanBdInfo.SelectedRectInSB[0].Width,
					scanBdInfo.SelectedRectInSB[0].Height, out grayScaleList, out grayIntervalList, out multiLayerCoefs, out readCoefs);

				if (readResult != 0)
				{
					break;
				}
				SelectedAreaCoefs multiLayerSelectedAreaCoefs = new SelectedAreaCoefs(scanBdInfo.ScanBoardInfo, scanBdInfo.SelectedRectInSB[0], scanBdInfo.SelectedSbPosInScreen, 
					multiLayerCoefs != null ? CommonHelper.ByteArrayToUshortArray(multiLayerCoefs) : null, null, null);
				multiLayerBrightCoef.Coefs.Add(multiLayerSelectedAreaCoefs);

				SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(scanBdInfo.ScanBoardInfo, scanBdInfo.SelectedRectInSB[0], scanBdInfo.SelectedSbPosInScreen, 
					readCoefs != null ? Array.ConvertAll(readCoefs, new Converter<short, ushort>(CommonHelper.ShortSwitchToUshort)) : null, null, null);
				commonCorrectionCoef.Coefs.Add(selectedAreaCoefs);
			}

			commonCorrectionCoef.LedScreenInfo = multiLayerBrightCoef.LedScreenInfo = ledScreenInfo;

			return readResult;
		}
#endif
		/// <summary>
		/// 获取普通校正系数(校正文件不需加载到系统中)
		/// </summary>
		/// <param name="filePath">校正文件</param>
		/// <param name="coefType">系数类型</param>
		/// <param name="selectScanbdAreaInfos">选区范围信息</param>
		/// <param name="ledScreenInfo">屏体信息</param>
		/// <param name="readAreaCoefFromFile">区域读取校正数据的方法</param>
		/// <returns>校正系数</returns>
		internal static BaseCoef GetCoefsFromAreaFile(string filePath, CoefType2 coefType,
			List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo, CorrectionDelegate.ReadAreaCoefFromFile readAreaCoefFromFile)
		{
			// Unlike the multi-layer readers, this always uses screen-absolute file coordinates;
			// no regional upload offset is applied.
			ushort posX = 0, posY = 0;
			if (ledScreenInfo != null && ledScreenInfo.screen != null)
			{
				posX = ledScreenInfo.screen.ScreenX;
				posY = ledScreenInfo.screen.ScreenY;
			}

			BaseCoef singleBrightCorrectionCoef = new BaseCoef(coefType);
			singleBrightCorrectionCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
			singleBrightCorrectionCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;

			Tuple<int, int> sizeList = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
			singleBrightCorrectionCoef.Width = sizeList.Item1;
			singleBrightCorrectionCoef.Height = sizeList.Item2;

			singleBrightCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
			for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
			{
				//本区域硬件数据
				ScanBoardSelectedAreaInfo scanBdInfo = selectScanbdAreaInfos[i];
				ushort[] readCoefs = null;

				//前提是有校正数据和校正文件就要确保数据和文件的正确性
				readAreaCoefFromFile(filePath, posX + scanBdInfo.SelectedSbPosInScreen.X + scanBdInfo.SelectedRectInSB[0].X,
					posY + scanBdInfo.SelectedSbPosInScreen.Y + scanBdInfo.SelectedRectInSB[0].Y, scanBdInfo.SelectedRectInSB[0].Width, scanBdInfo.SelectedRectInSB[0].Height, out readCoefs);

				SelectedAreaCoefs multiLayerSelectedAreaCoefs = new SelectedAreaCoefs(scanBdInfo.ScanBoardInfo, scanBdInfo.SelectedRectInSB[0], scanBdInfo.SelectedSbPosInScreen, readCoefs, null, null);
				singleBrightCorrectionCoef.Coefs.Add(multiLayerSelectedAreaCoefs);
			}

			singleBrightCorrectionCoef.LedScreenInfo = ledScreenInfo;

			return singleBrightCorrectionCoef;
		}

		/// <summary>
		/// 获取普通校正系数(校正文件已在内存中)
		/// </summary>
		/// <param name="coefType">系数类型</param>
		/// <param name="selectScanbdAreaInfos">选区范围信息</param>
		/// <param name="ledScreenInfo">屏体信息</param>
		/// <returns>修正系数</returns>
		internal static BaseCoef GetCoefsFromAreaFileNew(CoefType2 coefType,
			List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
		{
			// Builds the area layout only, with null coefficients, for data already held in
			// memory.
			BaseCoef singleBrightCorrectionCoef = new BaseCoef(coefType);
			singleBrightCorrectionCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
			singleBrightCorrectionCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;

			Tuple<int, int> sizeList = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
			singleBrightCorrectionCoef.Width = sizeList.Item1;
			singleBrightCorrectionCoef.Height = sizeList.Item2;

			singleBrightCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
			for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
			{
				SelectedAreaCoefs multiLayerSelectedAreaCoefs = new SelectedAreaCoefs(selectScanbdAreaInfos[i].ScanBoardInfo, selectScanbdAreaInfos[i].SelectedRectInSB[0], selectScanbdAreaInfos[i].SelectedSbPosInScreen, null, null, null);
				singleBrightCorrectionCoef.Coefs.Add(multiLayerSelectedAreaCoefs);
			}

			singleBrightCorrectionCoef.LedScreenInfo = ledScreenInfo;

			return singleBrightCorrectionCoef;
		}
	}
}
