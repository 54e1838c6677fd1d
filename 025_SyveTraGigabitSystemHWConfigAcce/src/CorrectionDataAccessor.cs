/*
 * Works out averaged correction coefficients for a selected area, either on one scan board or on
 * every scan board of a display that overlaps a screen rectangle. Each board goes through the same
 * steps: a write asks the hardware to calculate the area coefficients, the code waits
 * HardwareWaitTime after that write succeeds, and then it reads back the averaged matrix. In
 * multi-board mode all calculation writes are queued at once and the last one carries the complete
 * tag. Once that reply arrives with no earlier failure, the boards are read one after another
 * through _curOperateDataStruct and their results are averaged component by component. Reply tags
 * route all of this in RequestComplete, and _isReading blocks a new request until
 * InvokeAverCoefsCallBack clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.Message.Client;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 单点调整矫正数据的校正数据获取对象
    /// </summary>
    public class CorrectionDataAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// Pairs a board with the selected rectangle expressed in that board's own coordinates.
        /// </summary>
        private class CurOperateDataStruct
        {
            public ScanBoardRegionInfo CurScanBdInfo;
            public Rectangle CurOperationRectInScanBd;
        }

        /// <summary>
        /// Wait passed to CustomTransform.Delay after a calculation write succeeds and before the
        /// matrix is read, with a default of 20000.
        /// </summary>
        public int HardwareWaitTime
        {
            get { return _hardwareWaitTime; }
            set { _hardwareWaitTime = value; }
        }
        int _hardwareWaitTime = 20000;

        /// <summary>
        /// Tags come in three kinds: intermediate multi-board, last multi-board and single-board.
        /// RequestComplete routes by string equality, so each tag must stay distinct.
        /// </summary>
        string SEND_CALCULATE_CMD = "CaculateAreaCoefs";

        string SEND_CALCULATE_CMD_ALLCOMPLETE = "CaculateAreaCoefs_Complete";

        string SEND_CALCULATE_CMD_ONE = "CaculateOneAreaCoefs";

        string GET_AVERCOEFS_CMD = "GetAverCoefs";

        string GET_AVERCOEFS_CMD_ALLCOMPLETE = "GetAverCoefs_Complete";

        string GET_AVERCOEFS_CMD_ONE = "GetOneAverCoefs";

        bool _isReading;

        /// <summary>
        /// Set when an intermediate calculation write fails, and checked when the complete-tagged
        /// reply arrives.
        /// </summary>
        bool _isErrHappen;

        CorrectionAverCoefsCallBack _callBack;

        /// <summary>
        /// Boards to process in multi-board mode. Their order is the order in which they are read.
        /// </summary>
        List<CurOperateDataStruct> _curOperateList = new List<CurOperateDataStruct>();

        /// <summary>
        /// Board currently being read. RequestComplete parses each read reply using this board's
        /// rectangle.
        /// </summary>
        CurOperateDataStruct _curOperateDataStruct;

        /// <summary>
        /// Holds one coefficient array per board read in multi-board mode.
        /// </summary>
        List<ushort[]> _allRectAverCoefs = new List<ushort[]>();

        public CorrectionDataAccessor(ILCTServerBaseProxy serverProxy, string selectedProtName)
            : base(serverProxy, selectedProtName)
        {
        }

        /// <summary>
        /// 计算屏中选中区域内接收卡的Matrix平均值
        /// </summary>
        /// <param name="screenInfo">指定从哪个屏获取校正数据</param>
        /// <param name="rectInScreen">屏中相关的区域</param>
        /// <param name="callBack">当接收完数据后回调的函数</param>
        /// <returns></returns>
        public bool GetSelectedRectAverCoefs(ILEDDisplayInfo screenInfo, Rectangle rectInScreen, CorrectionAverCoefsCallBack callBack)
        {
            if (_isReading)
            {
                return false;
            }

            _callBack = callBack;
            _isReading = true;
            // Clears an error flag that may be left over from an earlier multi-board run.
            _isErrHappen = false;

            _curOperateDataStruct = null;
            _allRectAverCoefs.Clear();
            _curOperateList = GetRequireScanBdRect(screenInfo, rectInScreen);

            // If no board overlaps the rectangle, the method returns false, clears the busy flag
            // and does not invoke the callback.
            if (_curOperateList.Count == 0)
            {
                _isReading = false;
                return false;
            }
            else
            {
                for (int i = 0; i < _curOperateList.Count; i++)
                {
                    CurOperateDataStruct curData = _curOperateList[i];

                    //计算
                    string strTag = SEND_CALCULATE_CMD;
                    // The last board gets the complete tag. With 3 boards the tags are calculate,
                    // calculate, complete.
                    if (i == _curOperateList.Count - 1)
                    {
                        strTag = SEND_CALCULATE_CMD_ALLCOMPLETE;
                    }

                    WriteCmdCalcOneSelectedRectAverCoefs(curData.CurScanBdInfo, curData.CurOperationRectInScanBd, strTag);
                }
                // True means the calculation writes are queued; the result arrives through the
                // callback.
                return true;
            }
        }

        /// <summary>
        /// 计算指定被选中区域内接收卡的Matrix平均值
        /// </summary>
        /// <param name="scanBdInfo">指定从哪个灯板获取校正数据</param>
        /// <param name="rectInScanBd">要计算的区域</param>
        /// <param name="callBack">当接收完数据后回调的函数</param>
        /// <returns></returns>
        public bool GetSelectedRectAverCoefs(ScanBoardRegionInfo scanBdInfo, Rectangle rectInScanBd, CorrectionAverCoefsCallBack callBack)
        {
            if (_isReading)
            {
                return false;
            }

            _callBack = callBack;
            _isReading = true;

            _curOperateDataStruct = new CurOperateDataStruct();
            _curOperateDataStruct.CurScanBdInfo = scanBdInfo;
            _curOperateDataStruct.CurOperationRectInScanBd = rectInScanBd;

            // The single-board tag makes a successful reply lead straight to reading this one
            // board.
            string strTag = SEND_CALCULATE_CMD_ONE;

            return WriteCmdCalcOneSelectedRectAverCoefs(scanBdInfo, rectInScanBd, strTag);
        }

        /// <summary>
        /// 写入计算指定被选中区域内接收卡的Matrix平均值的命令
        /// </summary>
        /// <param name="scanBdInfo">接收卡信息</param>
        /// <param name="rectInScanBd">校正区域</param>
        /// <param name="strTag">写入的命令参数</param>
        private bool WriteCmdCalcOneSelectedRectAverCoefs(ScanBoardRegionInfo scanBdInfo, Rectangle rectInScanBd, string strTag)
        {
            ushort xInScanBd = (ushort)rectInScanBd.X;
            ushort yInScanBd = (ushort)rectInScanBd.Y;
            ushort wInScanBd = (ushort)rectInScanBd.Width;
            ushort hInScanBd = (ushort)rectInScanBd.Height;
            //解释参数
            byte[] data = new byte[41];
            data[0] = 0x00;
            data[1] = (byte)xInScanBd;
            data[2] = (byte)(xInScanBd >> 8);
            data[3] = (byte)yInScanBd;
            data[4] = (byte)(yInScanBd >> 8);
            data[5] = (byte)wInScanBd;
            data[6] = (byte)(wInScanBd >> 8);
            data[7] = (byte)hInScanBd;
            data[8] = (byte)(hInScanBd >> 8);

            PackageRequestWriteData pack = TGProtocolParser.SetAreaCoefsOperate(_selectedPortName,
                                                     scanBdInfo.SenderIndex,
                                                     scanBdInfo.PortIndex,
                                                     scanBdInfo.ConnectIndex,
                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                     strTag,
                                                     false,
                                                     data,
                                                     null,
                                                     CompleteRequestDealing);
            pack.Reserved2 = 10;
            _serverProxy.SendRequestWriteData(pack);
            return true;
        }
        /// <summary>
        /// 获取指定被选中区域内接收卡的Matrix平均值
        /// </summary>
        /// <param name="scanBdInfo">接收卡信息</param>
        /// <param name="strTag">写入的命令参数</param>
        bool GetOneSelectedRectAverCoefs(ScanBoardRegionInfo scanBdInfo, string strTag)
        {
            // The tag decides whether this read reply finishes the run or moves on to the next
            // board.
            PackageRequestReadData pack = TGProtocolParser.ReadAverMatrix(
                _selectedPortName,
                scanBdInfo.SenderIndex,
                scanBdInfo.PortIndex,
                scanBdInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag,
                null,
                CompleteRequestDealing);
            pack.Reserved2 = 10;
            _serverProxy.SendRequestReadData(pack);
            return true;
        }

        /// <summary>
        /// 获取屏上需要校正的所有接收卡的矩形区域
        /// </summary>
        /// <param name="screenInfo">指定从哪个屏获取校正数据</param>
        /// <param name="rectInScr">屏中被选择的区域</param>
        /// <returns></returns>
        private List<CurOperateDataStruct> GetRequireScanBdRect(ILEDDisplayInfo screenInfo, Rectangle rectInScr)
        {
            // Board positions are made relative to the screen by subtracting the screen's
            // position, so they share the selection's coordinate system.
            Point screenPoint = screenInfo.GetScreenPosition();

            int index = -1;

            List<CurOperateDataStruct> curOperateDataList = new List<CurOperateDataStruct>();
            ScanBoardRegionInfo curScanBdInfo = null;

            do
            {
                // The index starts at -1, and the loop ends when GetNextScanBoardInList returns
                // -1.
                index = screenInfo.GetNextScanBoardInList(index, out curScanBdInfo);
                if (index != -1)
                {
                    int xInScreen = curScanBdInfo.X - screenPoint.X;
                    int yInScreen = curScanBdInfo.Y - screenPoint.Y;
                    int width = curScanBdInfo.Width;
                    int height = curScanBdInfo.Height;
                    Rectangle rectOfcurSenderInScreen = new Rectangle(xInScreen, yInScreen, width, height);
                    // The rectangle is cut down to the overlap and then moved into board
                    // coordinates. For example, a board at (64,0) of size 64x32 and a selection of
                    // (60,10,20,10) give (64,10,16,10), then (0,10,16,10).
                    if (rectOfcurSenderInScreen.IntersectsWith(rectInScr))
                    {
                        rectOfcurSenderInScreen.Intersect(rectInScr);
                        //相交，转换到以接收卡为坐标系的区域
                        rectOfcurSenderInScreen.X -= xInScreen;
                        rectOfcurSenderInScreen.Y -= yInScreen;

                        CurOperateDataStruct curOperateData = new CurOperateDataStruct();
                        curOperateData.CurOperationRectInScanBd = rectOfcurSenderInScreen;
                        curOperateData.CurScanBdInfo = curScanBdInfo;
                        curOperateDataList.Add(curOperateData);
                    }
                }
            } while (index != -1);

            return curOperateDataList;
        }

        void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // A completion with no request is dropped, and no callback is invoked.
            if (e.Request != null)
            {
                string strTag = e.Request.Tag;
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, strTag, e.Request);
            }
        }

        void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
                // Failures with the single-board, complete or read tags end the run with
                // CommunicateError. An intermediate calculation failure is only flagged and is
                // reported when the complete reply arrives.
                if (ackType != AckResults.SUCCESS || comRes != CommResults.SUCCESS || packageRes != PackageResults.ok)
                {
                    if (strTag == SEND_CALCULATE_CMD_ONE || strTag == GET_AVERCOEFS_CMD_ONE)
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
                    else if (strTag == GET_AVERCOEFS_CMD || strTag == GET_AVERCOEFS_CMD_ALLCOMPLETE)
                    {
                        InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.CommunicateError));
                    }
                    return;
                }
                //指令发送成功
                if (strTag == SEND_CALCULATE_CMD_ONE)
                {
                    //等待计算(与硬件的计算速度有关)
                    CustomTransform.Delay(HardwareWaitTime, 10);

                    GetOneSelectedRectAverCoefs(this._curOperateDataStruct.CurScanBdInfo, GET_AVERCOEFS_CMD_ONE);
                }
                else if (strTag == GET_AVERCOEFS_CMD_ONE)
                {
                    ushort[] averCoefsInOneScanBd = null;
                    // The parsed single-board result goes straight to the callback.
                    if (!ParseAverData(_curOperateDataStruct.CurOperationRectInScanBd, (PackageRequestReadData)request, out averCoefsInOneScanBd))
                    {
                        InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.ParseDataError));
                        return;
                    }
                    InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(averCoefsInOneScanBd, ReadConfigRes.Succeed));
                }
                else if (strTag == SEND_CALCULATE_CMD_ALLCOMPLETE)
                {
                    if (_isErrHappen)
                    {
                        InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.CommunicateError));
                        return;
                    }

                    //等待计算(与硬件的计算速度有关)
                    CustomTransform.Delay(HardwareWaitTime, 10);

                    // Reading starts at the first board. Each later board is requested from the
                    // GET_AVERCOEFS_CMD reply of the board before it.
                    this._curOperateDataStruct = this._curOperateList[0];
                    GetOneSelectedRectAverCoefs(this._curOperateDataStruct.CurScanBdInfo, GET_AVERCOEFS_CMD);
                }
                else if (strTag == GET_AVERCOEFS_CMD)
                {
                    ushort[] averCoefsInOneScanBd = null;
                    if (!ParseAverData(_curOperateDataStruct.CurOperationRectInScanBd, (PackageRequestReadData)request, out averCoefsInOneScanBd))
                    {
                        InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.ParseDataError));
                        return;
                    }
                    else
                    {
                        _allRectAverCoefs.Add(averCoefsInOneScanBd);
                    }

                    // Finds the current board by reference to work out which board comes next.
                    // With 3 boards, the replies for indices 0 and 1 request the next board, and
                    // the reply for index 2 leads to averaging.
                    int index = _curOperateList.FindIndex(delegate(CurOperateDataStruct check)
                        {
                            if (check == _curOperateDataStruct)
                            {
                                return true;
                            }
                            return false;
                        });

                    if (index != _curOperateList.Count - 1)
                    {
                        //继续读取下一块接收卡
                        index++;
                        _curOperateDataStruct = _curOperateList[index];
                        GetOneSelectedRectAverCoefs(this._curOperateDataStruct.CurScanBdInfo, GET_AVERCOEFS_CMD);
                    }
                    else
                    {
                        ushort[] allRectAverCoefs = CalculateAllRectAverCoefs(_allRectAverCoefs);

                        InvokeAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(allRectAverCoefs, ReadConfigRes.Succeed));
                    }
                }
        }


        /// <summary>
        /// The single coefficient block read from the hardware is repeated once per pixel of the
        /// rectangle before conversion. For example, a 4x2 rectangle with a block of n bytes gives
        /// 8n bytes for HWCoefsToSoftCoefs.
        /// </summary>
        private bool ParseAverData(Rectangle rectInScanBd, PackageRequestReadData request, out ushort[] averCoefs)
        {
            byte[] coefsInHw = null;
            TGProtocolParser.ParseAverMatrix(request, out coefsInHw);


            int count = rectInScanBd.Width * rectInScanBd.Height;
            byte[] coefsInSoft = new byte[count * coefsInHw.Length];


            for (int i = 0; i < count; i++)
            {
                int index = i * coefsInHw.Length;
                Array.Copy(coefsInHw, 0, coefsInSoft, index, coefsInHw.Length);
            }

            return CustomTransform.HWCoefsToSoftCoefs(coefsInSoft, out averCoefs);
        }

        /// <summary>
        /// Clears the busy flag and the collected arrays before the callback runs, so the callback
        /// can start a new run.
        /// </summary>
        private void InvokeAverCoefsCallBack(CorrectionAverCoefsCallBackParams coefsParams)
        {
            _isReading = false;
            _allRectAverCoefs.Clear();
            if (_callBack != null)
            {
                _callBack.Invoke(coefsParams);
            }
        }

        /// <summary>
        /// Each array needs at least 9 elements. Every board counts equally whatever its rectangle
        /// size. The sums are kept as doubles and the cast truncates the result; for example, R1
        /// values of 100 and 103 average to 101.5, which becomes 101.
        /// </summary>
        public ushort[] CalculateAllRectAverCoefs(List<ushort[]> allPartRect)
        {
            double sumR1 = 0;
            double sumG1 = 0;
            double sumB1 = 0;
            double sumR2 = 0;
            double sumG2 = 0;
            double sumB2 = 0;
            double sumR3 = 0;
            double sumG3 = 0;
            double sumB3 = 0;

            int count = allPartRect.Count;
            for (int i = 0; i < count; i++)
            {
                ushort[] coefArr = allPartRect[i];
                sumR1 += coefArr[0];
                sumG1 += coefArr[1];
                sumB1 += coefArr[2];
                sumR2 += coefArr[3];
                sumG2 += coefArr[4];
                sumB2 += coefArr[5];
                sumR3 += coefArr[6];
                sumG3 += coefArr[7];
                sumB3 += coefArr[8];
            }
            return new ushort[] {(ushort)(sumR1 / count),
                                 (ushort)(sumG1 / count),
                                 (ushort)(sumB1 / count),
                                 (ushort)(sumR2 / count),
                                 (ushort)(sumG2 / count),
                                 (ushort)(sumB2 / count),
                                 (ushort)(sumR3 / count),
                                 (ushort)(sumG3 / count),
                                 (ushort)(sumB3 / count)};
        }
    }
}
