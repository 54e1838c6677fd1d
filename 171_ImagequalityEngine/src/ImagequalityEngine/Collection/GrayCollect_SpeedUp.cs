/*
 * Runs a two-pass grey-level measurement on a background task and turns the results into
 * per-channel calibration coefficients that are uploaded to the display. initLedParams builds an
 * LED_parameters struct from backup bytes, a chip register read and a white-grey file, and
 * Collection marshals it into the unmanaged buffer ptr for the native FineGrayDLL_SpeedUp
 * routines. The first CollectData pass measures the grey levels in _hitPictureGammaArray and lets
 * native code choose extra levels; the second pass measures those levels, and Cail leaves the
 * coefficients in the buffer, which is read back into lED_Parameters2. UpLoadData converts them to
 * bytes and uploads coefficients, then magnitudes. If a slave collector exists, the task then
 * starts it with these results and waits for its callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using ProtocalLibComomon;
using Common.Log;
using Commom.Helper;
using Common.Params;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.ImageQuality.Interface;
using ThirdGenProtocolLib;
using BRARARIO.ControllerNetworkLayer;
using BRARARIO.ControllerMode;
using ScanBoardAccessor;
using Nova.SampleFrameWork.Utilities;
using System.IO;
using System.IO.Ports;
using ChipCommon.Model;
using System.Collections.ObjectModel;
using System.Diagnostics;
using LangStrResource;
using Nova.DMLayer.Object;
using Nova.DMLayer.Common;
using System.Windows;
using Common.Public;
using TBSGamma;
using CA410;
using Helper = CA410.Helper;
using Nova.SampleFrameWork.Utilities.Helper;

namespace ImageQualityEngine.Collection
{
    public class GrayCollect_SpeedUp : GrayCollect
    {
        #region 变量
        /// <summary>
        /// Unmanaged buffer sized for one LED_parameters, allocated when the object is built and
        /// shared by every native call in the class. It is freed in the finally block of the
        /// StartCollectAsync task, so all native work must finish before that block runs.
        /// </summary>
        private IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(LED_parameters)));
        /// <summary>
        /// Extra grey levels chosen by LLCReConstructData in the first pass, with room for 2000
        /// each. Only the first addLut*Size entries are meaningful; Collection copies that prefix
        /// into exact-size arrays for the second pass.
        /// </summary>
        private int[] addLutRed = new int[2000];
        private int[] addLutGreen = new int[2000];
        private int[] addLutBlue = new int[2000];
        /// <summary>
        /// Written by the native call through ref parameters; reset to 0 just before that call.
        /// </summary>
        private int addLutRedSize = 0;
        private int addLutGreenSize = 0;
        private int addLutBlueSize = 0;

        /// <summary>
        /// Managed copy of the buffer, read back after LLCPareCollectLUT and again after Cail.
        /// UpLoadData takes its coefficients from it, and it is handed to the slave collector as
        /// the last start parameter.
        /// </summary>
        private LED_parameters lED_Parameters2;
        /// <summary>
        /// Set by UpLoadData when either upload fails; UpLoadData returns void, so this flag is how
        /// the caller learns of the failure.
        /// </summary>
        private bool _upLoadFailed = false;
        #endregion
        /// <summary>
        /// 异步进行数据采集
        /// </summary>
        /// <param name="action">采集过程回调</param>
        public override void StartCollectAsync(Action<ICollectable, Object, string> action, bool isAutoCollect = true, params Object[] pars)
        {
            // Stored in the field so the final invoke at the end of the task reaches the caller's
            // callback.
            this.action = action;
            // The whole sequence runs on a thread-pool thread and this method returns at once.
            // Results reach the caller only through CollectProgress, CollectState and the action
            // callback.
            Task.Run(() =>
            {
                try
                {
                   
                    // 准备数据
                    if (PrepareData())
                    {
                        // Collection runs both measurement passes. RestoreData follows whether or
                        // not it succeeded, and before any upload.
                        bool isSuccess = Collection();
                        RestoreData();
                        if (isSuccess)
                        {

                            // 上传精细灰度数据【包括fineGrayCoeffs 和 fineGrayMagnitudes】
                            UpLoadData();
                            // A failed upload marks the run Failed even though the measurement
                            // itself succeeded, and the slave collector is not started.
                            if (_upLoadFailed)
                            {
                                CollectState = CollectStateEnum.Failed;
                            }
                            else if (_slaveCollect != null)
                            {
                                // Both flags are captured by the callback below. The slave sets
                                // isSuccess1 when it reports Success, and it always sets isAllow,
                                // which releases the polling loop further down.
                                bool isAllow = false;
                                bool isSuccess1 = false;
                                Action<ICollectable, Object, string> actionNew = new Action<ICollectable, Object, string>((ifgCollect, coef, msg) =>
                                {
                                    if (ifgCollect != null)
                                    {
                                        if (ifgCollect.CollectState == CollectStateEnum.Success)
                                        {
                                            isSuccess1 = true;
                                        }
                                    }
                                    // When the slave reports a ColorTemptureCompsention, its
                                    // FineGrayInfo replaces _fineGrayInfo. The final callback of
                                    // this class then reports the slave's result instead of this
                                    // pass's result.
                                    if (coef is ColorTemptureCompsention)
                                    {
                                        _fineGrayInfo = (coef as ColorTemptureCompsention).FineGrayInfo;
                                    }
                                    isAllow = true;
                                });
                                // Backup and correction data are handed over only when they are
                                // non-empty, so an empty array leaves the slave's own values
                                // untouched.
                                if (_backUpData != null && _backUpData.Length > 0)
                                {
                                    (_slaveCollect as ColorTempretureCollect).BackUpData = _backUpData;
                                }
                                if (_correctionData != null && _correctionData.Length > 0)
                                {
                                    (_slaveCollect as ColorTempretureCollect).CorrectionData = _correctionData;
                                }
                                // Resets the slave's status before starting it, so a status left
                                // from an earlier run does not carry over.
                                _slaveCollect.CollectStatus = CollectStatus.None;
                                // Start parameters are passed positionally: fine-grey info, grey
                                // depth, low flag, max gamma, total time, then the struct read
                                // back from the native buffer.
                                _slaveCollect.StartCollectAsync(actionNew, isAutoCollect, new object[] { _fineGrayInfo ,_grayDepth, _isLowEffective, _maxGammaValue ,_totalCollectTime, lED_Parameters2});
                                // Blocks this task thread until the slave's callback sets isAllow.
                                // The loop has no other exit condition.
                                while (!isAllow)
                                {
                                    ThreadUtils.Delay(100, 50);
                                }
                                if (isSuccess1) //采集完成
                                {
                                    CollectState = CollectStateEnum.Success;
                                }
                                else //采集失败
                                {
                                    CollectState = CollectStateEnum.Failed;
                                }                           
                            }
                            else
                            {
                                CollectState = CollectStateEnum.Success;
                            }
                        }
                        else // 采集不成功
                        {
                            // Collection returned false. Progress is reported at the sum of the
                            // grey and colour-temperature times, together with the failure text.
                            CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = _totalCollectTime + _colorTempCollectTime, ProcessMsg = ModeBase.GetLangStrEx("灰度采集出现异常！", "img_GrayCollectFailed") });
                            CollectState = CollectStateEnum.Failed;
                        }
                    }
                    else
                    {
                        // PrepareData returned false, so no measurement was made and RestoreData
                        // is not called on this path.
                        CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = _totalCollectTime + _colorTempCollectTime, ProcessMsg = ModeBase.GetLangStrEx("灰度采集之前准备数据失败！", "img_GrayCollectPreFailed") });
                        CollectState = CollectStateEnum.Failed;
                    }
                    // A stop request seen after the attempt calls RestoreData again and forces
                    // Failed, overriding any state set above. Progress is reported at
                    // _totalCollectTime only.
                    if (CollectStatus == CollectStatus.Stoped)
                    {
                        // 恢复数据
                        RestoreData();
                        CollectState = CollectStateEnum.Failed;
                        CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = _totalCollectTime });
                    }
                }
                catch (Exception e)
                {
                    // Collection catches its own exceptions, so this handler covers failures from
                    // PrepareData, RestoreData, UpLoadData and the slave start-up.
                    CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = _totalCollectTime + _colorTempCollectTime, ProcessMsg = ModeBase.GetLangStrEx("灰度采集出现异常！", "img_GrayCollectFailed") });
                    CollectState = CollectStateEnum.Failed;
                    LogHelper.WriteLog(new MsgInfo()
                    {
                        Content = "采集出现异常被捕获：" + e.StackTrace,
                        FileNamePath = PathEnum.Debug
                    });
                }
                finally
                {
                    // Releases the unmanaged buffer on every path, success, failure or exception,
                    // once all native calls above have finished.
                    Marshal.FreeHGlobal(ptr);
                }
                // Runs after the try/finally, so the caller is notified on every path. It receives
                // _fineGrayInfo, which may be null if no upload or slave run filled it.
                action?.Invoke(this, _fineGrayInfo, ModeBase.GetLangStrEx("灰度采集结束!", "img_GrayCollectComp"));
            });
        }
        /// <summary>
        /// 采集
        /// </summary>
        protected override bool Collection()
        {
            bool result = false;
            try
            {
                // initLedParams throws when no chip configuration matches. The catch below logs
                // the exception, and this method then returns false.
                var headPara = initLedParams();
                // Copies the struct into the unmanaged buffer; passing false means no earlier
                // contents of ptr are released first.
                Marshal.StructureToPtr(headPara, ptr, false);
                // The native routine works on the buffer in place. Reading it back captures what
                // the routine wrote, and that copy is the one passed to the slave if only the
                // first pass ran.
                FineGrayDLL_SpeedUp.LLCPareCollectLUT(ptr);
                lED_Parameters2 = Marshal.PtrToStructure<LED_parameters>(ptr);
                // The first pass measures the same grey list on all three channels. isFirst=true
                // makes CollectData ask native code for the extra levels.
                if (!CollectData(_hitPictureGammaArray, _hitPictureGammaArray, _hitPictureGammaArray, true))
                {
                    return false;
                }
                // Copies only the valid prefix. For example, if native code reported addLutRedSize
                // = 37, r receives addLutRed[0..36]. The second pass then measures these levels
                // per channel with isFirst=false.
                int[] r = new int[addLutRedSize];
                int[] g = new int[addLutGreenSize];
                int[] b = new int[addLutBlueSize];
                for (int i = 0; i < addLutRedSize; i++)
                {
                    r[i] = addLutRed[i];
                }
                for (int i = 0; i < addLutGreenSize; i++)
                {
                    g[i] = addLutGreen[i];
                }
                for (int i = 0; i < addLutBlueSize; i++)
                {
                    b[i] = addLutBlue[i];
                }
                result = CollectData(r, g, b, false);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Content = "采集错误：" + e.Message + e.StackTrace,
                    FileNamePath = PathEnum.Debug
                });
            }
            // This returns false when CollectData fails or an exception is caught.
            return result;
        }

        /// <summary>
        /// 采集数据
        /// </summary>
        /// <param name="collectR"></param>
        /// <param name="collectG"></param>
        /// <param name="collectB"></param>
        /// <returns></returns>
        private bool CollectData(int[] collectR, int[] collectG, int[] collectB, bool isFirst)
        {
            // Connection is checked only when the light-gun command implements ILingtGunable.
            // Other command types go straight on to measurement.
            if (LightGunCommon.Instance.LightGunCommand is ILingtGunable)
            {
                if (!(LightGunCommon.Instance.LightGunCommand as ILingtGunable).IsConnected)
                {
                    return false;
                }
            }
            // A stop request ends the pass before any measurement, and the stop message is
            // reported.
            if (CollectStatus == CollectStatus.Stoped)
            {
                CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = _totalCollectTime + _colorTempCollectTime, ProcessMsg = ModeBase.GetLangStrEx("终止采集!", "img_StopCollect") });
                return false;
            }
            CheckCollectStatus();
            // 清空数据
            _rLum.Clear();
            _gLum.Clear();
            _bLum.Clear();

            // 采集白场rgb实际值
            _lastGrayLum = CollectRGBLastGray(_hitPictureGammaArray[_hitPictureGammaArray.Length - 1]);
            if (_lastGrayLum == null)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Content = "Collection >> 采集最大值失败!",
                    FileNamePath = PathEnum.Debug,
                    ErrLevel = ErrLevel.Critical
                });
                return false;
            }
            LogHelper.WriteLog(new MsgInfo()
            {
                Content = string.Format("最大值： 红_{0}  绿_{1} 蓝_{2}",_lastGrayLum.Item1, _lastGrayLum.Item2, _lastGrayLum.Item3),
                ErrLevel = ErrLevel.Critical,
                FileNamePath = PathEnum.Debug
            });

            // These point lists are static on GrayCollect and so are shared by every instance.
            // Clearing them resets the curves drawn for this pass.
            GrayCollect.RedDrawedLinePoints.Clear();
            GrayCollect.GreenDrawedLinePoints.Clear();
            GrayCollect.BlueDrawedLinePoints.Clear();

            // CollectGrayMode fills these lists, and their counts size the buffers passed to
            // native code below.
            _rMeasureList.Clear();
            _gMeasureList.Clear();
            _bMeasureList.Clear();
            // Channels are measured in the order red, green, blue, and the pass stops at the first
            // channel that fails.
            if (!CollectGrayMode(LEDColorType.Red, collectR))
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Content = "Collection >> 采集红色分量失败!",
                    FileNamePath = PathEnum.Debug,
                    ErrLevel = ErrLevel.Critical
                });
                return false;
            }
            if (!CollectGrayMode(LEDColorType.Green, collectG))
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Content = "Collection >> 采集红色分量失败!",
                    FileNamePath = PathEnum.Debug,
                    ErrLevel = ErrLevel.Critical
                });
                return false;
            }
            if (!CollectGrayMode(LEDColorType.Blue, collectB))
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Content = "Collection >> 采集红色分量失败!",
                    FileNamePath = PathEnum.Debug,
                    ErrLevel = ErrLevel.Critical
                });
                return false;
            }
            // Each measurement is flattened into three doubles: X at 3i, Y at 3i+1 and Lum at
            // 3i+2. Three red readings give a 9-element array. The index arrays hold one int per
            // measurement for the native call to fill.
            double[] r = new double[_rMeasureList.Count * 3];
            double[] g = new double[_gMeasureList.Count * 3];
            double[] b = new double[_bMeasureList.Count * 3];
            int[] rIndex = new int[_rMeasureList.Count];
            int[] gIndex = new int[_gMeasureList.Count];
            int[] bIndex = new int[_bMeasureList.Count];
            var stringBuilderR = new StringBuilder();
            var stringBuilderG = new StringBuilder();
            var stringBuilderB = new StringBuilder();
            for (int i = 0; i < _rMeasureList.Count; i++)
            {
                r[i * 3] = _rMeasureList[i].X;
                r[i * 3 + 1] = _rMeasureList[i].Y;
                r[i * 3 + 2] = _rMeasureList[i].Lum;
                // Each text line pairs the requested level collectR[i] with its reading, matched
                // by position. The collect array therefore needs at least as many entries as there
                // are measurements.
                stringBuilderR.AppendLine($"{collectR[i]} {_rMeasureList[i].X} {_rMeasureList[i].Y} {_rMeasureList[i].Lum}");
            }
            for (int i = 0; i < _gMeasureList.Count; i++)
            {
                g[i * 3] = _gMeasureList[i].X;
                g[i * 3 + 1] = _gMeasureList[i].Y;
                g[i * 3 + 2] = _gMeasureList[i].Lum;
                stringBuilderG.AppendLine($"{collectG[i]} {_gMeasureList[i].X} {_gMeasureList[i].Y} {_gMeasureList[i].Lum}");
            }
            for (int i = 0; i < _bMeasureList.Count; i++)
            {
                b[i * 3] = _bMeasureList[i].X;
                b[i * 3 + 1] = _bMeasureList[i].Y;
                b[i * 3 + 2] = _bMeasureList[i].Lum;
                stringBuilderB.AppendLine($"{collectB[i]} {_bMeasureList[i].X} {_bMeasureList[i].Y} {_bMeasureList[i].Lum}");
            }
            if (isFirst)
            {
                // The sizes are zeroed before the call because native code returns the extra-level
                // counts through these ref parameters.
                addLutRedSize = 0;
                addLutGreenSize = 0;
                addLutBlueSize = 0;
                int rLut = 0;
                int gLut = 0;
                int bLut = 0;
                // fixed pins the managed arrays so the raw pointers stay valid while native code
                // reads and writes them. Taking &array[0] requires each array to have at least one
                // element.
                unsafe
                {
                    fixed (double* redPtr = &r[0], greenPtr = &g[0], bluePtr = &b[0])
                    {
                        fixed (int* redLutPtr = &addLutRed[0], greenLutPtr = &addLutGreen[0], blueLutPtr = &addLutBlue[0],
                            aprredLutPtr = &rIndex[0], aprgreenLutPtr = &gIndex[0], aprblueLutPtr = &bIndex[0])
                        {
                            // Native code reads the flattened measurements and writes the extra
                            // levels into addLut* with their counts, plus per-measurement indices
                            // into rIndex/gIndex/bIndex. Two thresholds from the constant
                            // configuration are passed through as well.
                            FineGrayDLL_SpeedUp.LLCReConstructData(ptr, redPtr, greenPtr, bluePtr, redLutPtr, greenLutPtr, blueLutPtr,
                                ref addLutRedSize, ref addLutGreenSize, ref addLutBlueSize, aprredLutPtr, aprgreenLutPtr, aprblueLutPtr, ref rLut, ref gLut, ref bLut,
                                Common.ImageQuality.CommonData.ImageQualityConstConfigValue.Instance.Gray_JudgeRGB,
                                Common.ImageQuality.CommonData.ImageQualityConstConfigValue.Instance.Gray_Low_NGrayCollectNum);
                        }
                    }
                }
                // Path.Combine with one argument returns the concatenated string unchanged.
                // First-pass indices and raw readings go to the RGB1 folder.
                FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB1\\DataR_Gray.txt"), string.Join(" ", rIndex));
                FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB1\\DataG_Gray.txt"), string.Join(" ", gIndex));
                FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB1\\DataB_Gray.txt"), string.Join(" ", bIndex));
                FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB1\\DataR.csv"), stringBuilderR.ToString());
                FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB1\\DataG.csv"), stringBuilderG.ToString());
                FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB1\\DataB.csv"), stringBuilderB.ToString());
            }
            else
            {
                // Second pass: native code receives each channel's level list, its flattened
                // readings and the reading count, computed as length / 3.
                unsafe
                {
                    fixed (int* redLutPtr = &addLutRed[0], greenLutPtr = &addLutGreen[0], blueLutPtr = &addLutBlue[0])
                    {
                        fixed (double* redPtr = &r[0], greenPtr = &g[0], bluePtr = &b[0])
                        {
                            FineGrayDLL_SpeedUp.LLCTwiceConStructData(ptr, redLutPtr, redPtr, r.Length / 3, greenLutPtr, greenPtr, g.Length / 3, blueLutPtr, bluePtr, b.Length / 3);
                        }
                    }
                }
                // Cail completes the calculation in the buffer. The read-back struct becomes the
                // sole source of the coefficients that UpLoadData sends.
                FineGrayDLL_SpeedUp.Cail(ptr);
                lED_Parameters2 = Marshal.PtrToStructure<LED_parameters>(ptr);
                // Second-pass readings go to the RGB2 folder, apart from the first pass's RGB1
                // files.
                FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\DataR.csv"), stringBuilderR.ToString());
                FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\DataG.csv"), stringBuilderG.ToString());
                FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\DataB.csv"), stringBuilderB.ToString());
            }
            return true;
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        protected override void UpLoadData()
        {
            // 加载测量结果
            if (_fineGrayInfo == null)
            {
                // Creates the info object when neither an earlier run nor a slave supplied one.
                _fineGrayInfo = new LEDFineGrayInfo();
            }
            List<MeasureInfo> rMeasureList = new List<MeasureInfo>();
            List<MeasureInfo> gMeasureList = new List<MeasureInfo>();
            List<MeasureInfo> bMeasureList = new List<MeasureInfo>();
            // Rebuilds measurement objects from the flattened triples that native code left in the
            // struct, one per entry up to standerlutsize.
            for (int i = 0; i < lED_Parameters2.standerlutsize; i++)
            {
                rMeasureList.Add(new MeasureInfo() { X = lED_Parameters2.reddata[i * 3], Y = lED_Parameters2.reddata[i * 3 + 1], Lum = lED_Parameters2.reddata[i * 3 + 2] });
                gMeasureList.Add(new MeasureInfo() { X = lED_Parameters2.greendata[i * 3], Y = lED_Parameters2.greendata[i * 3 + 1], Lum = lED_Parameters2.greendata[i * 3 + 2] });
                bMeasureList.Add(new MeasureInfo() { X = lED_Parameters2.bluedata[i * 3], Y = lED_Parameters2.bluedata[i * 3 + 1], Lum = lED_Parameters2.bluedata[i * 3 + 2] });
            }
            _fineGrayInfo.RMeasure = rMeasureList.ToArray();
            _fineGrayInfo.GMeasure = gMeasureList.ToArray();
            _fineGrayInfo.BMeasure = bMeasureList.ToArray();

            //初始化2048个数据
            _fineGrayInfo.RGrayCoeffs = new byte[2048];
            _fineGrayInfo.GGrayCoeffs = new byte[2048];
            _fineGrayInfo.BGrayCoeffs = new byte[2048];

            //初始化9个字节数据
            _fineGrayInfo.Magnitudes = new byte[9];


            
            //初始化需要的参数
            _fineGrayInfo.Coef_Cali_Red22bit = lED_Parameters2.coefcalired22bit;
            _fineGrayInfo.Coef_Cali_Green22bit = lED_Parameters2.coefcaligreen22bit;
            _fineGrayInfo.Coef_Cali_Blue22bit = lED_Parameters2.coefcaliblue22bit;
            _fineGrayInfo.Red_Lum_Target = lED_Parameters2.redlumtarget;
            _fineGrayInfo.Green_Lum_Target = lED_Parameters2.greenlumtarget;
            _fineGrayInfo.Blue_Lum_Target = lED_Parameters2.bluelumtarget;
            // Each int coefficient is cast to byte. In an unchecked context only the low 8 bits
            // survive, so 300 (0x12C) becomes 44 (0x2C).
            _fineGrayInfo.RGrayCoeffs = (lED_Parameters2.coefcalired.Select(x => (byte)x).ToArray());
            _fineGrayInfo.GGrayCoeffs = (lED_Parameters2.coefcaligreen.Select(x => (byte)x).ToArray());
            _fineGrayInfo.BGrayCoeffs = (lED_Parameters2.coefcaliblue.Select(x => (byte)x).ToArray());
            _fineGrayInfo.Magnitudes = (lED_Parameters2.CaliLUTSubSecMagBits.Select(x => (byte)x).ToArray());

            //测试时保存到文件
            SaveMeasureDataToFile();
            // 上传精细灰度参数
            if (ImageQuality.ImageQualityCommon.Instance.ImageQualityCommand.UpLoadGrayCoefficient
                (new Tuple<byte[], byte[], byte[]>(_fineGrayInfo.RGrayCoeffs, _fineGrayInfo.GGrayCoeffs, _fineGrayInfo.BGrayCoeffs), null, false) != 0)
            {
                CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = _totalCollectTime + _colorTempCollectTime,
                    ProcessMsg = ModeBase.GetLangStrEx("上传精细灰度系数失败！", "img_UpMagicGrayFailed") });
                LogHelper.WriteLog(new MsgInfo()
                {
                    Content = "UpLoadData >> 上传精细灰度系数失败！",
                    FileNamePath = PathEnum.Debug,
                    ErrLevel = ErrLevel.Critical
                });
                _upLoadFailed = true;
                return;
            }

            // 上传分频参数
            if (ImageQuality.ImageQualityCommon.Instance.ImageQualityCommand.UpLoadGrayMagnitude(_fineGrayInfo.Magnitudes, null, false) != 0)
            {
                CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = _totalCollectTime + _colorTempCollectTime,
                    ProcessMsg = ModeBase.GetLangStrEx("上传Magnitude系数失败！", "img_UpMgDataFailed") });
                LogHelper.WriteLog(new MsgInfo()
                {
                    Content = "UpLoadData >> 上传Magnitude系数失败！",
                    FileNamePath = PathEnum.Debug,
                    ErrLevel = ErrLevel.Critical
                });
                _upLoadFailed = true;
                return;
            }
            else
            {
                // Success is reported at _totalCollectTime alone, without the colour-temperature
                // time added on the failure paths.
                CollectProgress?.Invoke(new ProcessDataModel() { ProcessValue = _totalCollectTime,
                    ProcessMsg = ModeBase.GetLangStrEx("上传精细灰度系数成功！", "img_UpMagicGraySuccess") });
            }
        }

            /// <summary>
            /// 保存数据到文件
            /// </summary>
            protected override void SaveMeasureDataToFile()
        {
            try
            {
                // File output happens only when _isSaveMeasureDataToFile is set; otherwise this
                // method does nothing.
                if (_isSaveMeasureDataToFile)
                {
                    if (_fineGrayInfo != null) //写精细灰度数据
                    {
                        //保留测试红绿蓝三个分量的数据
                        Helper.Instance.SaveMeasureValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\RedBrightColorData.txt"), _fineGrayInfo.RMeasure.ToList());
                        Helper.Instance.SaveMeasureValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\GreenBrightColorData.txt"), _fineGrayInfo.GMeasure.ToList());
                        Helper.Instance.SaveMeasureValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\BlueBrightColorData.txt"), _fineGrayInfo.BMeasure.ToList());

                        //csv格式输出数据
                        Helper.Instance.WriteMeasureValueToCSVFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\RedBrightColorData.csv"), _fineGrayInfo.RMeasure.ToList());
                        Helper.Instance.WriteMeasureValueToCSVFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\GreenBrightColorData.csv"), _fineGrayInfo.GMeasure.ToList());
                        Helper.Instance.WriteMeasureValueToCSVFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\BlueBrightColorData.csv"), _fineGrayInfo.BMeasure.ToList());

                        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\Red_Lum_Targe.txt"), _fineGrayInfo.Red_Lum_Target);
                        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\Green_Lum_Targe.txt"), _fineGrayInfo.Green_Lum_Target);
                        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\Blue_Lum_Targe.txt"), _fineGrayInfo.Blue_Lum_Target);

                        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\Coef_Cali_Red22bit.txt"), _fineGrayInfo.Coef_Cali_Red22bit);
                        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\Coef_Cali_Green22bit.txt"), _fineGrayInfo.Coef_Cali_Green22bit);
                        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\Coef_Cali_Blue22bit.txt"), _fineGrayInfo.Coef_Cali_Blue22bit);
                        // Bytes are written as space-separated two-digit upper-case hex, so 44 is
                        // written as "2C".
                        FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\Coef_Cali_Red.txt"), string.Join(" ", _fineGrayInfo.RGrayCoeffs.Select(x => x.ToString("X2"))));
                        FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\Coef_Cali_Green.txt"), string.Join(" ", _fineGrayInfo.GGrayCoeffs.Select(x => x.ToString("X2"))));
                        FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\Coef_Cali_Blue.txt"), string.Join(" ", _fineGrayInfo.BGrayCoeffs.Select(x => x.ToString("X2"))));
                        FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\RGB2\\CaliLUTSubSecMagBits.txt"), string.Join(" ", _fineGrayInfo.Magnitudes.Select(x => x.ToString("X2"))));


                    }
                }
            }
            catch (Exception ex)
            {
 
                // Any file error is logged and swallowed, so saving diagnostics never fails the
                // collection.
                LogHelper.WriteLog(new MsgInfo()
                {
                    Content = "日志记录错误" + ex.Message + ex.StackTrace,
                    FileNamePath= PathEnum.Debug
                });
            }


            
        }



        /// <summary>
        /// 差补数据写入参数
        /// </summary>
        /// <returns></returns>
        private LED_parameters initLedParams()
        {
            // 初始化参数
            LED_parameters ledParameters = new LED_parameters()
            {
                gammaMax = _maxGammaValue,
                ngrayLevel = _grayDepth,
                lowmidhigh = _isLowEffective ? 0 : 1,
            };
            // Backup byte 39 multiplied by CollectHz, truncated to int. For example, 4 × 60.0
            // gives 240. Reading _backUpData throws if it is null or too short, and Collection's
            // catch handles that.
            float visualrate = _backUpData[39] * CollectHz;
            ledParameters.visualrefreshrate = (int)(visualrate);
            ledParameters.fieldfrequency = (int)CollectHz;          
            // Capacity is 1500 levels; a gamma array longer than that throws
            // IndexOutOfRangeException in the copy loop.
            ledParameters.standerlut = new int[1500];
            for (int i = 0; i < _hitPictureGammaArray.Length; i++)
            {
                ledParameters.standerlut[i] = _hitPictureGammaArray[i];
            }
            ledParameters.standerlutsize = _hitPictureGammaArray.Length;
            var ss = Helper.Instance.GetWhiteGrayFromFile(Path.Combine(ApplicationConstants.GrayGammaFilePath, "nGray_White.txt"));
            ledParameters.standerlutwhite = ss.Select(x => (int)x).ToArray();
            ledParameters.standerlutwhitesize = ss.Length;
            // A non-negative configured step length wins. Otherwise the step is 2^(grayDepth − 8),
            // so a grey depth of 14 gives 64.
            ledParameters.steplength = Common.ImageQuality.CommonData.ImageQualityConstConfigValue.Instance.Gray_StepLength >= 0 ? Common.ImageQuality.CommonData.ImageQualityConstConfigValue.Instance.Gray_StepLength : (int)Math.Pow(2, _grayDepth - 8);
            int chipId = 0;
            // The chip id is byte 12, unless that byte is 255. In that case it is the Int16 at
            // bytes 503–504 (machine byte order) plus 255, so bytes 45, 0 give 300 on a
            // little-endian machine.
            if (_backUpData[12] != 255)
            {
                chipId = _backUpData[12];
            }
            else
            {
                chipId=BitConverter.ToInt16(_backUpData, 503)+255;
            }
            
            var chipArrayMarkerInstance = ArrayChipMarker.Instance;
            var chipConfigs = chipArrayMarkerInstance.GetChipInfo();
            // When no configuration matches the id, the method throws at the end instead of
            // returning partial parameters.
            var chipConfig = chipConfigs.Find(x => x.ChipCode == chipId);
            if (chipConfig != null)
            {
                #region 这是一个函数，封装
                int lowngrayuniformity;//更正过程中必要的参数
                // The address string is split on '_'. Part 0 is a hex scan-board address, and
                // parts 1 and 2 are the high and low bit positions of a field.
                string[] r = chipConfig.NumberOfCoincidenceAddr.Split('_');
                var ledDataPackage = new PackageRequestV3()
                {
                    ScanboardAddr = Convert.ToUInt32(r[0], 16),
                    Length = 2
                };
                var returnValue0 = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.ReadData(ledDataPackage, true, null);
                // Only the first two bytes of the reply are used, read as an unsigned 16-bit
                // value.
                var returnValue = BitConverter.ToUInt16(returnValue0.Data, 0);
                // Shifting left by 31 − high puts bit 'high' at bit 31. Shifting right by 31 −
                // high + low then leaves bits high..low. For example, with high = 5 and low = 3,
                // the value 40 (101000b) yields 101b = 5.
                var data1 = (uint)returnValue << (31 - int.Parse(r[1]));
                lowngrayuniformity = (int)(data1 >> (31 - int.Parse(r[1]) + int.Parse(r[2])));
                // Chip 295 remaps field values 0, 2, 4, 6 and 7 to 0, 1, 2, 3 and 4, then uses
                // 2^n. A 6 becomes 3 and then 8, and any value outside that list goes into the
                // power unchanged.
                if (chipId == 295) //除特殊非2的整数次幂数规则
                {

                    if (lowngrayuniformity == 0)
                        lowngrayuniformity = 0;
                    if (lowngrayuniformity == 2)
                        lowngrayuniformity = 1;
                    if (lowngrayuniformity == 4)
                        lowngrayuniformity = 2;
                    if (lowngrayuniformity == 6)
                        lowngrayuniformity = 3;
                    if (lowngrayuniformity == 7)
                        lowngrayuniformity = 4;
                    ledParameters.lowngrayuniformity_r = (int)(Math.Pow(2, lowngrayuniformity));
                    ledParameters.lowngrayuniformity_g = (int)(Math.Pow(2, lowngrayuniformity));
                    ledParameters.lowngrayuniformity_b = (int)(Math.Pow(2, lowngrayuniformity));
                }
                else if (chipId == 300) //升级校正芯片分频系数对应关系
                {
                    // Chip 300 uses field + 1 directly, not a power of two, so a field of 3 gives
                    // 4.
                    lowngrayuniformity += 1;
                    ledParameters.lowngrayuniformity_r = lowngrayuniformity;
                    ledParameters.lowngrayuniformity_g = lowngrayuniformity;
                    ledParameters.lowngrayuniformity_b = lowngrayuniformity;

                }
                else if (chipId == 354)
                {
                    // Chip 354 uses 2^(field + 1), so a field of 3 gives 16.
                    lowngrayuniformity += 1;
                    ledParameters.lowngrayuniformity_r = (int)(Math.Pow(2, lowngrayuniformity));
                    ledParameters.lowngrayuniformity_g = (int)(Math.Pow(2, lowngrayuniformity));
                    ledParameters.lowngrayuniformity_b = (int)(Math.Pow(2, lowngrayuniformity));
                }
                else
                {
                    // Every other chip uses 2^field, so a field of 3 gives 8. All three channels
                    // always receive the same value.
                    ledParameters.lowngrayuniformity_r = (int)(Math.Pow(2, lowngrayuniformity));
                    ledParameters.lowngrayuniformity_g = (int)(Math.Pow(2, lowngrayuniformity));
                    ledParameters.lowngrayuniformity_b = (int)(Math.Pow(2, lowngrayuniformity));
                }

                //初始化需要的参数
                ledParameters.reddata = new double[4500];
                ledParameters.greendata = new double[4500];
                ledParameters.bluedata = new double[4500];
                ledParameters.redlumtarget = new double[1021];
                ledParameters.bluelumtarget = new double[1021];
                ledParameters.greenlumtarget = new double[1021];
                ledParameters.coefcaliblue22bit = new int[2048];
                ledParameters.coefcaligreen22bit = new int[2048];
                ledParameters.coefcalired22bit = new int[2048];
                ledParameters.coefcalired = new int[2048];
                ledParameters.coefcaligreen = new int[2048];
                ledParameters.coefcaliblue = new int[2048];
                ledParameters.CaliLUTSubSecMagBits = new int[9];
                // Records the key inputs for diagnosis. Only the red uniformity is written, since
                // all three channels hold the same value.
                FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + "\\InitParams.txt"),
                    $"lED_Parameters.visualrefreshrate:{ledParameters.visualrefreshrate},\r\n" +
                    $"lED_Parameters.fieldfrequency:{ledParameters.fieldfrequency},\r\n" +
                     $"lED_Parameters.lowngrayuniformity:{ledParameters.lowngrayuniformity_r},\r\n" +
                      $"lED_Parameters.gammaMax:{ledParameters.gammaMax},\r\n" +
                       $"lED_Parameters.ngrayLevel:{ledParameters.ngrayLevel},\r\n" +
                        $"lED_Parameters.lowmidhigh:{ledParameters.lowmidhigh},\r\n");
            }
            else
            {
                throw new Exception("初始化错误");
            }

            return ledParameters;
        }
        #endregion
    }
}
