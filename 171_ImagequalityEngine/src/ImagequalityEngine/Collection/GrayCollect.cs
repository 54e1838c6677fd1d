using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CA410;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.Log;
using LangStrResource;
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Utilities;
using ProtocalLibComomon;
using ThirdGenProtocolLib;

namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// 灰阶采集: backs up the receiving cards' parameter block, measures red, green and blue at
    /// each gray of the gamma table through the probe, restores the block, uploads the fine-gray
    /// coefficients and then runs the joined colour-temperature item with its results.
    /// </summary>
    public class GrayCollect : CollectBase
    {
        /// <summary>
        /// Where the parameter block is backed up from and restored to, and its length. PLACEHOLDER:
        /// the tree names neither; the block must reach the bytes the collectors read (12, 39, 503-504).
        /// </summary>
        protected const uint BackUpDataAddr = Nova.SILayer.CommunicationProtocol.ThirdGenerationAddressMappingScanBoard.Scanner_parameterBase;
        protected const int BackUpDataLength = 1024;

        /// <summary>
        /// The chart lines drawn so far, per colour.
        /// </summary>
        public static List<System.Windows.Point> RedDrawedLinePoints = new List<System.Windows.Point>();
        public static List<System.Windows.Point> GreenDrawedLinePoints = new List<System.Windows.Point>();
        public static List<System.Windows.Point> BlueDrawedLinePoints = new List<System.Windows.Point>();

        protected Action<ICollectable, object, string> action;
        protected byte[] _backUpData;
        protected byte[] _correctionData;
        protected LEDFineGrayInfo _fineGrayInfo;
        protected int _grayDepth;
        protected bool _isLowEffective;
        protected int _maxGammaValue;
        protected int _colorTempCollectTime = 100;
        protected int[] _hitPictureGammaArray;
        protected Tuple<double, double, double> _lastGrayLum;
        protected List<double> _rLum = new List<double>();
        protected List<double> _gLum = new List<double>();
        protected List<double> _bLum = new List<double>();
        protected List<MeasureInfo> _rMeasureList = new List<MeasureInfo>();
        protected List<MeasureInfo> _gMeasureList = new List<MeasureInfo>();
        protected List<MeasureInfo> _bMeasureList = new List<MeasureInfo>();
        protected bool _isSaveMeasureDataToFile = true;

        public override int Index { get { return 2; } }

        public override CollectTypeEnum CollectTypeEnum { get { return CollectTypeEnum.灰阶; } }

        public override void StartCollectAsync(Action<ICollectable, object, string> action, bool isAutoCollect = true, params object[] pars)
        {
            this.action = action;
            Task.Run(() =>
            {
                bool isSuccess = false;
                try
                {
                    if (PrepareData())
                    {
                        isSuccess = Collection();
                        RestoreData();
                        if (isSuccess && isAutoCollect)
                            UpLoadData();
                        if (isSuccess && _slaveCollect != null)
                            isSuccess = RunSlave(isAutoCollect);
                    }
                    else
                    {
                        CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = _totalCollectTime + _colorTempCollectTime, ProcessMsg = ModeBase.GetLangStrEx("灰度采集之前准备数据失败！", "img_GrayCollectPreFailed") });
                    }
                }
                catch (Exception e)
                {
                    isSuccess = false;
                    LogHelper.WriteLog(new MsgInfo() { Content = "采集出现异常被捕获：" + e.Message + e.StackTrace, FileNamePath = PathEnum.Debug });
                }
                CollectState = isSuccess && CollectStatus != CollectStatus.中断 ? CollectStateEnum.Success : CollectStateEnum.Failed;
                action?.Invoke(this, _fineGrayInfo, ModeBase.GetLangStrEx("灰度采集结束!", "img_GrayCollectComp"));
            });
        }

        /// <summary>
        /// Runs the joined colour-temperature item with this run's results and waits for it.
        /// </summary>
        private bool RunSlave(bool isAutoCollect)
        {
            bool isAllow = false;
            bool isSuccess = false;
            var slave = _slaveCollect as ColorTempretureCollect;
            if (slave != null)
            {
                slave.BackUpData = _backUpData;
                slave.CorrectionData = _correctionData;
            }
            _slaveCollect.CollectStatus = CollectStatus.None;
            _slaveCollect.StartCollectAsync((item, coef, msg) =>
            {
                isSuccess = item != null && item.CollectState == CollectStateEnum.Success;
                if (coef is ColorTemptureCompsention)
                    _fineGrayInfo = (coef as ColorTemptureCompsention).FineGrayInfo;
                isAllow = true;
            }, isAutoCollect, new object[] { _fineGrayInfo, _grayDepth, _isLowEffective, _maxGammaValue, _totalCollectTime, null });
            while (!isAllow)
                ThreadUtils.Delay(100, 50);
            return isSuccess;
        }

        /// <summary>
        /// Needs the probe; backs up the parameter block and loads the grays to show (the white
        /// gamma table), whose largest entry gives the gamma maximum and the gray depth.
        /// </summary>
        protected virtual bool PrepareData()
        {
            if (!IsLightGunReady())
                return false;
            var read = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.ReadData(new PackageRequestV3() { ScanboardAddr = BackUpDataAddr, Length = BackUpDataLength }, true, null);
            if (read == null || read.State != PackageResult.Success || read.Data == null)
                return false;
            _backUpData = read.Data;
            _hitPictureGammaArray = Helper.Instance.GetWhiteGrayFromFile(Path.Combine(ApplicationConstants.GrayGammaFilePath, "nGray_White.txt")).Select(x => (int)x).ToArray();
            if (_hitPictureGammaArray.Length == 0)
                return false;
            _maxGammaValue = _hitPictureGammaArray.Max();
            _grayDepth = (int)Math.Ceiling(Math.Log(_maxGammaValue + 1, 2));
            return true;
        }

        /// <summary>
        /// Writes the backed-up parameter block back.
        /// </summary>
        protected virtual void RestoreData()
        {
            if (_backUpData != null)
                ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendData(new PackageRequestV3() { ScanboardAddr = BackUpDataAddr, DataThree = _backUpData, Length = _backUpData.Length }, true, null);
        }

        /// <summary>
        /// Measures the brightest gray of each colour, then each colour over the gamma table.
        /// </summary>
        protected virtual bool Collection()
        {
            _lastGrayLum = CollectRGBLastGray(_hitPictureGammaArray[_hitPictureGammaArray.Length - 1]);
            if (_lastGrayLum == null)
                return false;
            _rMeasureList.Clear();
            _gMeasureList.Clear();
            _bMeasureList.Clear();
            return CollectGrayMode(LEDColorType.Red, _hitPictureGammaArray)
                && CollectGrayMode(LEDColorType.Green, _hitPictureGammaArray)
                && CollectGrayMode(LEDColorType.Blue, _hitPictureGammaArray);
        }

        /// <summary>
        /// Uploads the fine-gray coefficients and magnitudes the run produced.
        /// </summary>
        protected virtual void UpLoadData()
        {
            if (_fineGrayInfo?.RGrayCoeffs == null || _fineGrayInfo.Magnitudes == null)
                return;
            var command = ImageQuality.ImageQualityCommon.Instance.ImageQualityCommand;
            if (command.UpLoadGrayCoefficient(new Tuple<byte[], byte[], byte[]>(_fineGrayInfo.RGrayCoeffs, _fineGrayInfo.GGrayCoeffs, _fineGrayInfo.BGrayCoeffs), null, false) != 0
                || command.UpLoadGrayMagnitude(_fineGrayInfo.Magnitudes, null, false) != 0)
                CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = _totalCollectTime + _colorTempCollectTime, ProcessMsg = ModeBase.GetLangStrEx("上传精细灰度系数失败！", "img_UpMagicGrayFailed") });
        }

        /// <summary>
        /// The measurements stay in the lists; the speed-up collection writes its files here.
        /// </summary>
        protected virtual void SaveMeasureDataToFile()
        {
        }

        /// <summary>
        /// Luminance of red, green and blue at one gray; null when a reading fails.
        /// </summary>
        protected Tuple<double, double, double> CollectRGBLastGray(int gray)
        {
            var r = MeasureColor(LEDColorType.Red, gray);
            var g = r == null ? null : MeasureColor(LEDColorType.Green, gray);
            var b = g == null ? null : MeasureColor(LEDColorType.Blue, gray);
            return b == null ? null : new Tuple<double, double, double>(r.Lum, g.Lum, b.Lum);
        }

        /// <summary>
        /// Measures one colour at each gray in order into its list and chart line; false when
        /// stopped or a reading fails.
        /// </summary>
        protected bool CollectGrayMode(LEDColorType color, int[] grays)
        {
            var measures = color == LEDColorType.Red ? _rMeasureList : color == LEDColorType.Green ? _gMeasureList : _bMeasureList;
            var lums = color == LEDColorType.Red ? _rLum : color == LEDColorType.Green ? _gLum : _bLum;
            var points = color == LEDColorType.Red ? RedDrawedLinePoints : color == LEDColorType.Green ? GreenDrawedLinePoints : BlueDrawedLinePoints;
            var last = color == LEDColorType.Red ? _lastGrayLum.Item1 : color == LEDColorType.Green ? _lastGrayLum.Item2 : _lastGrayLum.Item3;
            for (int i = 0; i < grays.Length; i++)
            {
                if (CollectStatus == CollectStatus.中断)
                    return false;
                CheckCollectStatus();
                var m = MeasureColor(color, grays[i]);
                if (m == null)
                    return false;
                measures.Add(m);
                lums.Add(m.Lum);
                var y = last == 0 ? 0 : m.Lum / last;
                points.Add(new System.Windows.Point(i, y));
                var line = new GrayLineDataModel() { ColorType = color, IsFirstPoint = i == 0, GrayTotalCount = grays.Length };
                if (color == LEDColorType.Red) { line.RedX = i; line.RedY = y; }
                else if (color == LEDColorType.Green) { line.GreenX = i; line.GreenY = y; }
                else { line.BlueX = i; line.BlueY = y; }
                CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = 10, Value = line });
            }
            return true;
        }

        /// <summary>
        /// One reading of a colour at a gray. Only white can be shown: no command in the tree
        /// shows a single colour, so red, green and blue give no reading.
        /// </summary>
        protected virtual MeasureInfo MeasureColor(LEDColorType color, int gray)
        {
            return color == LEDColorType.White ? MeasureWhite(gray) : null;
        }
    }
}
