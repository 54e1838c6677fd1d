using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUpload;
using SyveTra.LctCommon;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// DVI（快速）通道的系数上传：与 SerialPortUploadCoefs 同样的入口和完成事件，
    /// 系数按扫描板切分后交给快速单层上传类发送。
    /// </summary>
    public class DVICoefficientUpload
    {
        private readonly SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        private string _selectedPortName;
        private BaseSingleLayerCoefUpload _coefUpload = null;

        /// <summary>
        /// 上传完成事件（成功或失败都只引发一次）
        /// </summary>
        public event CoefUploadCompletedEventHandler CoefUploadCompleted;

        /// <summary>
        /// 上传进度事件
        /// </summary>
        public event CoefUploadPercentChangedEventHandler CoefUploadPercentChanged;

        public DVICoefficientUpload(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }

        /// <summary>
        /// 上传一个逻辑屏的系数。没有屏、屏尺寸为0或没有落在扫描板上的系数时直接报告结果。
        /// </summary>
        public void StartUpload(List<ILEDDisplayInfo> ledDisplayList, int screenIndex, List<WriteCoefficientInfo> coefficientInfo, CoefType coefType)
        {
            if (ledDisplayList == null || ledDisplayList.Count == 0 || screenIndex < 0 || screenIndex >= ledDisplayList.Count || ledDisplayList[screenIndex] == null)
            {
                OnCoefUploadCompleted(screenIndex, CoefOperationResult.NoScreenInfo, coefType);
                return;
            }
            Upload(ledDisplayList[screenIndex], screenIndex, coefficientInfo, coefType);
        }

        private void Upload(ILEDDisplayInfo ledDisplay, int screenIndex, List<WriteCoefficientInfo> coefficientInfo, CoefType coefType)
        {
            Size displaySize = ledDisplay.GetScreenSize();
            if (displaySize.Width == 0 || displaySize.Height == 0)
            {
                OnCoefUploadCompleted(screenIndex, CoefOperationResult.SizeError, coefType);
                return;
            }

            List<SelectedAreaCoefs> selectedAreaCoefsList = new List<SelectedAreaCoefs>();
            SerialPortUploadCoefs.GetUploadScanBdCoefs(ledDisplay, coefficientInfo ?? new List<WriteCoefficientInfo>(), ref selectedAreaCoefsList);
            if (selectedAreaCoefsList.Count == 0)
            {
                OnCoefUploadCompleted(screenIndex, CoefOperationResult.SizeError, coefType);
                return;
            }

            // The coefficient covers the bounding rectangle of every scan-board area.
            int left = selectedAreaCoefsList.Min(a => a.SelectedRectInScreen.Left);
            int top = selectedAreaCoefsList.Min(a => a.SelectedRectInScreen.Top);
            int right = selectedAreaCoefsList.Max(a => a.SelectedRectInScreen.Right);
            int bottom = selectedAreaCoefsList.Max(a => a.SelectedRectInScreen.Bottom);
            CommonCorrectionCoef coef = new CommonCorrectionCoef
            {
                StartX = left,
                StartY = top,
                Width = right - left,
                Height = bottom - top,
                Coefs = selectedAreaCoefsList,
                LedScreenInfo = new LedScreenInfo
                {
                    lEDDisplayInfo = ledDisplay,
                    screen = new OneScreenInfoOfSupperDisplay { CommPortName = _selectedPortName }
                }
            };

            _coefUpload = CoefUpload.CoefUploadFactory.GetCoefUpload(UploadMode.DVI);
            _coefUpload.SetLCTServerProxy(_serverProxy);
            _coefUpload.CommPort = _selectedPortName;
            _coefUpload.InitUploadTypeImp(CoefType2.CommonCorrection);
            _coefUpload.InitCoef(new List<BaseCoef> { coef });
            _coefUpload.CoefUploadPercentChanged += OnCoefUploadPercentChanged;
            _coefUpload.SetUploadResultMethod(resultData =>
            {
                _coefUpload.CoefUploadPercentChanged -= OnCoefUploadPercentChanged;
                OnCoefUploadCompleted(screenIndex, ToCoefOperationResult(resultData), coefType);
            });
            _coefUpload.Start();
        }

        /// <summary>
        /// 上传所用的通信口
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// 是否使用扩展屏（由校正页面按当前屏设置）
        /// </summary>
        public bool IsUseExtendScreen { get; set; }

        /// <summary>
        /// 上传一个显示屏的系数：通信口取所选口（不在端口表中时取表中第一个口）
        /// </summary>
        public void StartUpload(ScreenOperationMode screenOperationMode, ILEDDisplayInfo ledDisplay,
            Dictionary<string, List<ScreenPortAddrInfo>> portDict, int screenIndex, List<WriteCoefficientInfo> coefficientInfo, CoefType coefType)
        {
            if (portDict != null && portDict.Count > 0 && (_selectedPortName == null || !portDict.ContainsKey(_selectedPortName)))
            {
                _selectedPortName = portDict.Keys.First();
            }
            if (ledDisplay == null)
            {
                OnCoefUploadCompleted(screenIndex, CoefOperationResult.NoScreenInfo, coefType);
                return;
            }
            Upload(ledDisplay, screenIndex, coefficientInfo, coefType);
        }

        /// <summary>
        /// 停止正在进行的上传
        /// </summary>
        public void StopUpload()
        {
            if (_coefUpload != null && !_coefUpload.IsStopped())
            {
                _coefUpload.Stop();
            }
        }

        private static CoefOperationResult ToCoefOperationResult(ResultData resultData)
        {
            if (resultData == null || resultData.ReplyPackageResult == ReplyPackageResult.Success)
            {
                return CoefOperationResult.Succeed;
            }
            return resultData.ReplyPackageResult == ReplyPackageResult.ClientTimeout ? CoefOperationResult.Timeout : CoefOperationResult.CommunicationError;
        }

        private void OnCoefUploadCompleted(int screenIndex, CoefOperationResult result, CoefType coefType)
        {
            CoefUploadCompleted?.Invoke(this, new CoefUploadCompletedEventArgs(screenIndex, result, false, false, coefType, UploadMode.DVI));
        }

        private void OnCoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            CoefUploadPercentChanged?.Invoke(this, e);
        }
    }
}
