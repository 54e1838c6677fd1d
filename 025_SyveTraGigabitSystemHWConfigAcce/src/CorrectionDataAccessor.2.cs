/*
 * Computes average correction coefficients for a region of an LED display by having scan boards
 * calculate them and then reading the results back. For a screen rectangle, GetRequireScanBdRect
 * splits it into one board-local rectangle per overlapping scan board. A calculate command goes to
 * every board at once, and the reply to the last one, if no earlier calculate failed, triggers a
 * wait and then reads the boards one after another, averaging the collected results at the end.
 * The single-board overload goes through the same calculate, wait and read steps for one board.
 * Replies are routed by tag, and _isReading and the shared lists hold the state until
 * InvokeAverCoefsCallBack reports the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using System.Drawing;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 校正系数访问类
    /// </summary>
    public class CorrectionDataAccessor : HWConfigAccessorBase
    {
        #region Constructor

        public CorrectionDataAccessor(ILCTServerBaseProxy serverProxy, string selectedProtName)
            : base(serverProxy, selectedProtName)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 硬件返回校正系数需要等待时间（单位：毫秒）
        /// </summary>
        public int HardwareWaitTime
        {
            get { return _hardwareWaitTime; }
            set { _hardwareWaitTime = value; }
        }

        #endregion

        #region Private Feild

        /// <summary>
        /// The default of 20000 ms is passed to CustomTransform.Delay after a calculate command is
        /// acknowledged and before any coefficients are read.
        /// </summary>
        private int _hardwareWaitTime = 20000;
        /// <summary>
        /// Refuses a second request until InvokeAverCoefsCallBack clears it.
        /// </summary>
        private bool _isReading = false;
        private CorrectionAverCoefsCallBack _callBack;

        #endregion

        #region Public Method

        /// <summary>
        /// 获取给定屏区域对应的校正系数的均值
        /// </summary>
        /// <param name="screenInfo">待读取的屏幕信息</param>
        /// <param name="rectInScreen">给定屏区域(该矩形的左上角点加上ILEDDisplayInfo.ScreenPosition得到的点为屏的绝对位置)</param>
        /// <param name="callBack">处理获取到均值系数后的回调项</param>
        /// <returns></returns>
        public bool GetSelectedRectAverCoefs(ILEDDisplayInfo screenInfo, Rectangle rectInScreen,
            CorrectionAverCoefsCallBack callBack)
        {
            if (_isReading)
            {
                return false;
            }
            _callBack = callBack;
            _isReading = true;
            // Resets the multi-board state. _curOperateDataStruct stays null until the reply to
            // the final calculate picks the first board.
            _isErrHappen = false;
            _curOperateDataStruct = null;
            _allRectAverCoefs.Clear();
            _curOperateList = GetRequireScanBdRect(screenInfo, rectInScreen);
            // A rectangle that overlaps no scan board sends nothing and returns false.
            if (_curOperateList.Count == 0)
            {
                _isReading = false;
                return false;
            }
            // Calculate commands are sent back to back, and only the last one carries the
            // completion tag, so its reply starts the read phase. Failures on the earlier ones are
            // only recorded in _isErrHappen.
            for (int i = 0; i < _curOperateList.Count; i++)
            {
                CurOperateDataStruct curOperateData = _curOperateList[i];
                string strTag = SEND_CALCULATE_CMD;
                if (i == _curOperateList.Count - 1)
                {
                    strTag = SEND_CALCULATE_CMD_ALLCOMPLETE;
                }
                WriteCmdCalcOneSelectedRectAverCoefs(curOperateData.CurScanBdInfo,
                    curOperateData.CurOperationRectInScanBd, strTag);
            }
            return true;
        }

        /// <summary>
        /// 获取给定扫描板区域对应的校正系数的均值
        /// </summary>
        /// <param name="scanBdInfo">待读取扫描板信息</param>
        /// <param name="rectInScanBd">给定扫描板区域(亮灭线已经去掉)</param>
        /// <param name="callBack">处理获取到均值系数后的回调项</param>
        /// <returns></returns>
        public bool GetSelectedRectAverCoefs(ScanBoardRegionInfo scanBdInfo, Rectangle rectInScanBd,
            CorrectionAverCoefsCallBack callBack)
        {
            if (_isReading)
            {
                return false;
            }

            _callBack = callBack;
            _isReading = true;
            // This overload keeps its single board in _curOperateDataStruct, which the handlers
            // for the ONE tags read.
            _curOperateDataStruct = new CurOperateDataStruct();
            _curOperateDataStruct.CurScanBdInfo = scanBdInfo;
            _curOperateDataStruct.CurOperationRectInScanBd = rectInScanBd;
            string strTag = SEND_CALCULATE_CMD_ONE;
            return WriteCmdCalcOneSelectedRectAverCoefs(scanBdInfo,
                rectInScanBd, strTag);
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Packs the rectangle into a 41-byte parameter block: byte 0 is zero, then X, Y, width and
        /// height follow as 16-bit little-endian values in bytes 1 to 8, and the rest stay zero.
        /// For example, X = 300 becomes 0x2C, 0x01. The return value is always true; the outcome
        /// arrives through CompleteRequestDealing.
        /// </summary>
        private bool WriteCmdCalcOneSelectedRectAverCoefs(ScanBoardRegionInfo scanBdInfo, Rectangle rectInScanBd, string strTag)
        {
            ushort xPos = (ushort)(rectInScanBd.X);
            ushort yPos = (ushort)(rectInScanBd.Y);
            ushort width = (ushort)(rectInScanBd.Width);
            ushort height = (ushort)(rectInScanBd.Height);
            byte[] dataParam = new byte[41];
            dataParam[0] = 0x00;
            dataParam[1] = (byte)xPos;
            dataParam[2] = (byte)(xPos >> 8);
            dataParam[3] = (byte)yPos;
            dataParam[4] = (byte)(yPos >> 8);
            dataParam[5] = (byte)width;
            dataParam[6] = (byte)(width >> 8);
            dataParam[7] = (byte)height;
            dataParam[8] = (byte)(height >> 8);
            PackageRequestWriteData request = TGProtocolParser.SetAreaCoefsOperate(_selectedPortName,
                scanBdInfo.SenderIndex,
                scanBdInfo.PortIndex,
                scanBdInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, dataParam, null, CompleteRequestDealing);
            request.Reserved2 = 10;
            _serverProxy.SendRequestWriteData(request);
            return true;
        }

        /// <summary>
        /// 读控制系数的均值
        /// </summary>
        /// <param name="scanBdInfo">待读控制系数扫描板的信息</param>
        /// <param name="strTag">读取系数使用哪种tag类型</param>
        /// <returns></returns>
        private bool GetOneSelectedRectAverCoefs(ScanBoardRegionInfo scanBdInfo, string strTag)
        {
            // The read request addresses the board by sender, port and connect index only; no
            // rectangle is sent with it.
            PackageRequestReadData request = TGProtocolParser.ReadAverMatrix(_selectedPortName,
                scanBdInfo.SenderIndex,
                scanBdInfo.PortIndex,
                scanBdInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, null, CompleteRequestDealing);
            request.Reserved2 = 10;
            _serverProxy.SendRequestReadData(request);
            return true;
        }

        /// <summary>
        /// 获取屏区域覆盖的各扫描板信息
        /// </summary>
        /// <param name="screenInfo">屏信息</param>
        /// <param name="rectInScr">相对屏的坐标</param>
        /// <returns></returns>
        private List<CurOperateDataStruct> GetRequireScanBdRect(ILEDDisplayInfo screenInfo, Rectangle rectInScr)
        {
            // Walks every scan board with GetNextScanBoardInList, starting from -1 and stopping
            // when it returns -1.
            Point screenScrPos = screenInfo.GetScreenPosition();
            int curScanBdIndex = -1;
            List<CurOperateDataStruct> filterList = new List<CurOperateDataStruct>();
            ScanBoardRegionInfo curScanBdInfo = null;
            do
            {
                curScanBdIndex = screenInfo.GetNextScanBoardInList(curScanBdIndex, out curScanBdInfo);
                if (curScanBdIndex == -1)
                {
                    break;
                }
                // Board positions are absolute, so subtracting the screen position makes them
                // comparable with rectInScr.
                int xPos = curScanBdInfo.X - screenScrPos.X;
                int yPos = curScanBdInfo.Y - screenScrPos.Y;
                int width = curScanBdInfo.Width;
                int height = curScanBdInfo.Height;
                Rectangle rectCurScanBd = new Rectangle(xPos, yPos, width, height);
                if (rectCurScanBd.IntersectsWith(rectInScr))
                {
                    // The overlap is then shifted into board-local coordinates. Example: a screen
                    // at (100, 50) and a board at (164, 50) sized 64x32 give (64, 0, 64, 32); a
                    // request of (80, 10, 20, 10) overlaps at (80, 10, 20, 10), which becomes (16,
                    // 10, 20, 10) on the board.
                    rectCurScanBd.Intersect(rectInScr);
                    rectCurScanBd.X -= xPos;
                    rectCurScanBd.Y -= yPos;
                    CurOperateDataStruct filterScanBdRange = new CurOperateDataStruct();
                    filterScanBdRange.CurOperationRectInScanBd = rectCurScanBd;
                    filterScanBdRange.CurScanBdInfo = curScanBdInfo;
                    filterList.Add(filterScanBdRange);
                }
            } while (curScanBdIndex != -1);
            return filterList;
        }

        /// <summary>
        /// Pairs a scan board with the board-local rectangle to calculate and read on it.
        /// </summary>
        private class CurOperateDataStruct
        {
            public ScanBoardRegionInfo CurScanBdInfo = null;
            public Rectangle CurOperationRectInScanBd = new Rectangle();
        }

        /// <summary>
        /// Tags that route replies in RequestComplete: a non-final calculate, the final calculate
        /// and the single-board calculate, followed by the matching read tags.
        /// </summary>
        private string SEND_CALCULATE_CMD = "CaculateAreaCoefs";
        private string SEND_CALCULATE_CMD_ALLCOMPLETE = "CaculateAreaCoefs_Complete";
        private string SEND_CALCULATE_CMD_ONE = "CaculateOneAreaCoefs";
        private string GET_AVERCOEFS_CMD = "GetAverCoefs";
        private string GET_AVERCOEFS_CMD_ALLCOMPLETE = "GetAverCoefs_Complete";
        private string GET_AVERCOEFS_CMD_ONE = "GetOneAverCoefs";

        /// <summary>
        /// Set when a non-final calculate fails, and checked when the completion-tagged reply
        /// arrives.
        /// </summary>
        private bool _isErrHappen = false;
        /// <summary>
        /// Board whose reply is expected; its rectangle is needed to parse that reply.
        /// </summary>
        private CurOperateDataStruct _curOperateDataStruct = null;
        private List<CurOperateDataStruct> _curOperateList = new List<CurOperateDataStruct>();
        /// <summary>
        /// Per-board results of the multi-board read, averaged once the last board replies.
        /// </summary>
        private List<ushort[]> _allRectAverCoefs = new List<ushort[]>();

        /// <summary>
        /// Shared completion handler; replies that carry no request are ignored.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request != null)
            {
                string strTag = e.Request.Tag;
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, strTag, e.Request);
            }
        }

        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // A reply counts as successful only when it was acknowledged and both the
            // communication and package results are OK.
            if ((ackType == AckResults.Ack) && (comRes == CommResults.OK) && (packageRes == PackageResults.OK))
            {
                if (strTag == SEND_CALCULATE_CMD_ONE)
                {
                    // Waits the configured time for the board to finish calculating before reading
                    // the average back.
                    CustomTransform.Delay(HardwareWaitTime, 10);
                    GetOneSelectedRectAverCoefs(_curOperateDataStruct.CurScanBdInfo, GET_AVERCOEFS_CMD_ONE);
                }
                else if (strTag == GET_AVERCOEFS_CMD_ONE)
                {
                    ushort[] averCoefs = null;
                    if (!ParseAverData(_curOperateDataStruct.CurOperationRectInScanBd, (PackageRequestReadData)request, out averCoefs))
                    {
                        InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.ParseDataError));
                    }
                    else
                    {
                        InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(averCoefs, ReadConfigRes.Succeed));
                    }
                }
                else if (strTag == SEND_CALCULATE_CMD_ALLCOMPLETE)
                {
                    if (_isErrHappen)
                    {
                        InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.CommunicateError));
                        return;
                    }
                    CustomTransform.Delay(HardwareWaitTime, 10);
                    // The read phase starts with the first board in the list.
                    _curOperateDataStruct = _curOperateList[0];
                    GetOneSelectedRectAverCoefs(_curOperateDataStruct.CurScanBdInfo, GET_AVERCOEFS_CMD);
                }
                else if (strTag == GET_AVERCOEFS_CMD)
                {
                    ushort[] averCoefs = null;
                    if (!ParseAverData(_curOperateDataStruct.CurOperationRectInScanBd, (PackageRequestReadData)request, out averCoefs))
                    {
                        InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.ParseDataError));
                        return;
                    }
                    _allRectAverCoefs.Add(averCoefs);
                    // Finds the current board's position by reference and reads the next board.
                    // When the current board is the last one, the collected results are averaged
                    // and returned.
                    int lastIndex = _curOperateList.FindIndex(delegate(CurOperateDataStruct check)
                    {
                        if (check == _curOperateDataStruct)
                        {
                            return true;
                        }
                        return false;
                    });
                    if (lastIndex != _curOperateList.Count - 1)
                    {
                        lastIndex++;
                        _curOperateDataStruct = _curOperateList[lastIndex];
                        GetOneSelectedRectAverCoefs(_curOperateDataStruct.CurScanBdInfo, GET_AVERCOEFS_CMD);
                    }
                    else
                    {
                        ushort[] allAverData = CalculateAllRectAverCoefs(_allRectAverCoefs);
                        InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(allAverData, ReadConfigRes.Succeed));
                    }
                }
            }
            else
            {
                // Any failure except a non-final calculate reports CommunicateError at once.
                if (strTag == SEND_CALCULATE_CMD_ONE ||
                    strTag == GET_AVERCOEFS_CMD_ONE)
                {
                    InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.CommunicateError));
                }
                else if (strTag == SEND_CALCULATE_CMD)
                {
                    _isErrHappen = true;
                }
                else if (strTag == SEND_CALCULATE_CMD_ALLCOMPLETE)
                {
                    InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.CommunicateError));
                }
                else if (strTag == GET_AVERCOEFS_CMD ||
                    strTag == GET_AVERCOEFS_CMD_ALLCOMPLETE)
                {
                    InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.CommunicateError));
                }
            }
        }

        /// <summary>
        /// The board returns one average in hardware order. It is repeated width × height times, so
        /// a 2x3 rectangle gives six copies, and the whole buffer goes to
        /// CustomTransform.HWCoefsToSoftCoefs, whose return value becomes the parse result.
        /// </summary>
        private bool ParseAverData(Rectangle rectInScanBd, PackageRequestReadData request, out ushort[] averCoefs)
        {
            byte[] averCoefsHWOrder;
            TGProtocolParser.ParseAverMatrix(request, out averCoefsHWOrder);
            int pointCount = rectInScanBd.Width * rectInScanBd.Height;
            byte[] longCoefsHW = new byte[pointCount * averCoefsHWOrder.Length];
            for (int i = 0; i < pointCount; i++)
            {
                int destIndex = i * averCoefsHWOrder.Length;
                Array.Copy(averCoefsHWOrder, 0, longCoefsHW, destIndex, averCoefsHWOrder.Length);
            }
            return CustomTransform.HWCoefsToSoftCoefs(longCoefsHW, out averCoefs);
        }

        /// <summary>
        /// Clearing _isReading before the callback lets the callback start another request.
        /// </summary>
        private void InvokeAverCoefsCallBack(CorrectionAverCoefsCallBackParams coefsParams)
        {
            _isReading = false;
            //无论怎样返回，都要清空数组缓存
            _allRectAverCoefs.Clear();
            if (_callBack != null)
            {
                _callBack(coefsParams);
            }
        }

        /// <summary>
        /// 计算各数组的平均值
        /// </summary>
        /// <param name="allPartRect">包含各个扫描板区域的均值信息</param>
        public ushort[] CalculateAllRectAverCoefs(List<ushort[]> allPartRect)
        {
            // Averages indices 0 through 8 of the per-board arrays element by element, so every
            // array must hold at least nine values. Sums are kept as double and the cast
            // truncates: 100 and 101 give 100.
            double rBrightPoint = 0;
            double rDarkPoint = 0;
            double gBrightPoint = 0;
            double gDarkPoint = 0;
            double bBrightPoint = 0;
            double bDarkPoint = 0;
            double rControlCount = 0;
            double gControlCount = 0;
            double bControlCount = 0;
            int count = allPartRect.Count;
            for (int i = 0; i < count; i++)
            {
                ushort[] curArray = allPartRect[i];
                rBrightPoint += curArray[0];
                rDarkPoint += curArray[1];
                gBrightPoint += curArray[2];
                gDarkPoint += curArray[3];
                bBrightPoint += curArray[4];
                bDarkPoint += curArray[5];
                rControlCount += curArray[6];
                gControlCount += curArray[7];
                bControlCount += curArray[8];
            }
            ushort[] result = new ushort[9];
            result[0] = (ushort)(rBrightPoint / count);
            result[1] = (ushort)(rDarkPoint / count);
            result[2] = (ushort)(gBrightPoint / count);
            result[3] = (ushort)(gDarkPoint / count);
            result[4] = (ushort)(bBrightPoint / count);
            result[5] = (ushort)(bDarkPoint / count);
            result[6] = (ushort)(rControlCount / count);
            result[7] = (ushort)(gControlCount / count);
            result[8] = (ushort)(bControlCount / count);
            return result;
        }

        #endregion
    }
}
