/*
 * Uploads multi-layer brightness correction coefficients, using a layer count set through
 * MultiLayerCorrectionLayerCount that sizes every coefficient block. BeforeWriteCoefs sends a
 * Prepare receive command to each selected scan board. CoefTransformHandle turns the coefficients
 * into a byte stream. AfterWriteCoefs sends a Complete receive command and then writes the layer
 * count to the board. The stable upload strategy is SpeedUp when the scanner supports the speed-up
 * function, and the compress strategy is chosen by the same name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using Nova.Windows.Forms;
using System;
using SyveTra.GigabitSystem.Log;
using System.Windows.Forms;
using System.Drawing;
using Torlero.CSharp.Common.Helper;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp
{
    partial class MultiLayerBrightCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        #region ISingleCoefUploadImp 成员
        /// <summary>
        /// This stays -1 until a caller sets it. GetCoefSize, GetWidthRate and the layer flag in
        /// AfterWriteCoefs all read it, so it must be set before an upload starts.
        /// </summary>
        public int MultiLayerCorrectionLayerCount { get; set; } = -1;
        private CustomType _customType = CustomType.NotCustom;

        public CustomType CustomType
        {
            get => _customType;
            set => _customType = value;
        }

        /// <summary>
        /// ISingleCoefUploadImp.AfterWriteCoefs 的实现
        /// 
        /// </summary>
        /// <returns></returns>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // The return value reflects only this Complete command; the outcome of
            // SetLayerFlagOpen below does not change it.
            bool wRes = CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, ReceiveType.Complete, 16777403);
            // Sends the layer count as a single byte, only after the Complete command has been
            // sent.
            CorrectionGlobal.SetLayerFlagOpen(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, new ScanBoardPosition
            {
                SenderIndex = scanBoardRegionInfo.SenderIndex,
                PortIndex = scanBoardRegionInfo.PortIndex,
                ScanBdIndex = scanBoardRegionInfo.ConnectIndex
            }, 100664258, new byte[] { (byte)MultiLayerCorrectionLayerCount });
            return wRes;
        }

        /// <summary>
        /// ISingleCoefUploadImp.BeforeWriteCoefs 的实现
        /// 
        /// </summary>
        /// <returns></returns>
        public bool BeforeWriteCoefs(
            BaseSingleCoefUpload baseCoefUpload,
            List<ScreenPortAddrInfo> screenPortInfos,
            List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // With no selected areas there is no scan board to prepare, so the upload stops with
            // false.
            if (selectedAreaCoefs == null || selectedAreaCoefs.Count == 0)
            {
                SystemLogCtrl.Info("selectedAreaCoefs is null");
                return false;
            }

            // Stops at the first board whose Prepare command fails; the boards before it stay
            // prepared.
            for (int i = 0; i < selectedAreaCoefs.Count; i++)
            {
                if (!CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, new ScanBoardRegionInfo
                {
                    SenderIndex = selectedAreaCoefs[i].ScanBdInfo.SenderIndex,
                    PortIndex = selectedAreaCoefs[i].ScanBdInfo.PortIndex,
                    ConnectIndex = selectedAreaCoefs[i].ScanBdInfo.ConnectIndex
                }, ReceiveType.Prepare, 16777403))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ISingleCoefUploadImp.CoefTransformHandle 的实现
        /// 
        /// </summary>
        /// <returns></returns>
        public byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategyy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            // This type applies no compression or bit packing: each coefficient becomes exactly
            // two bytes.
            return UshortArrayToByteArray(coefArray);
        }

        /// <summary>
        /// Fills two output bytes per input value, writing the second byte from UshortToBytes
        /// before the first. i advances twice per pass, once inside the body and once by the loop,
        /// while count advances once.
        /// </summary>
        private byte[] UshortArrayToByteArray(ushort[] array)
        {
            byte[] arr = new byte[array.Length * 2];
            for (long i = 0, count = 0; i < arr.Length; i++)
            {
                byte[] tmp = array[count++].UshortToBytes();
                arr[i] = tmp[1];
                arr[++i] = tmp[0];
            }
            return arr;
        }

        /// <summary>
        /// 获取系数基地址  由子类实现
        /// </summary>
        /// <returns></returns>
        public int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            return 788529152;
        }

        /// <summary>
        /// 获取系数大小  由子类实现
        /// </summary>
        /// <returns></returns>
        public int GetCoefSize(ISingleCoefCompressStrategy compressStrategyy, byte nowUploadIndexForCompsite = 0)
        {
            // Four bytes per layer per lamp, so 3 layers give 12 bytes.
            return MultiLayerCorrectionLayerCount * 32 / 8;//bit->Byte
        }

        public int GetExtraRate()
        {
            // This type applies no extra scaling.
            return 1;
        }

        /// <summary>
        /// 获取稳定下发策略  由子类实现
        /// </summary>
        /// <returns></returns>
        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Chooses SpeedUp only when the scanner reports the UpLoadCorrectionCofeSpeedUp
            // function, and Common otherwise.
            return CorrectionGlobal.IsSupportNew(ScannerFunctionList.UpLoadCorrectionCofeSpeedUp) ? StableSingleCoefUploadStrategyType.SpeedUp : StableSingleCoefUploadStrategyType.Common;
        }
        /// <summary>
        /// 获取稳定压缩策略  由子类实现
        /// </summary>
        /// <returns></returns>
        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Looks up the compress type by the name of the upload type chosen above.
            // SingleCoefCompressStrategyType therefore needs a member of the same name for every
            // value that method can return.
            return CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }

        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The fast path always uses the Common compress type, whatever the scanner supports.
            return SingleCoefCompressStrategyType.Common;
        }

        /// <summary>
        /// 每个灯珠实际系数个数/每个灯珠所有层系数总和个数=写入区域宽度/当前层大小
        /// </summary>
        /// <returns></returns>
        public int GetWidthRate()
        {
            // Gives the coefficient size in ushort units: layers * 4 bytes / 2. So 3 layers give 6
            // coefficients per lamp.
            return MultiLayerCorrectionLayerCount * 32 / 8 / Marshal.SizeOf(typeof(ushort));
        }
        #endregion

        #region ISingleCoefUploadImp members this upload type does not support

        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo, SelectedAreaCoefs selectedAreaCoefs = null)
        {
            // Ignores the selected area and runs the two-argument version, which sends the same
            // Complete command and layer flag.
            return AfterWriteCoefs(baseCoefUpload, scanBoardRegionInfo);
        }

        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            throw new NotSupportedException();
        }

        public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        public void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        public void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        public void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        public bool IsEmptyStep(ISingleCoefCompressStrategy singleCoefCompressStrategy, int step)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
