/*
 * Bright/dark line fix coefficients are uploaded here as raw ushort bytes with no compression, so
 * the width rate, extra rate and coefficient size are fixed and the base address comes from the
 * bright/dark line upload strategy. Before writing, a Prepare receive command with value
 * 0x010000AE goes to the scan board of each selected area. After writing, a Complete command with
 * the same value goes to one scan board region. Fast writing, per-step colour lookup, empty-step
 * checks and the port-list AfterWriteCoefs overload all throw NotSupportedException.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.BrightDarkLineFixStableSingleCoefUploadStrategy;
using Nova.Lct.Framework.Common;
using System;
using System.Drawing;
using Torlero.CSharp.Common.Helper;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 亮暗线修正的单条矫正系数上传实现
    /// </summary>
    class BrightDarkLineFixSingleCoefUploadImp : ISingleCoefUploadImp
    {
        /// <summary>
        /// Backing field for CustomType; nothing else in this class reads it, so the custom type
        /// does not change the upload here.
        /// </summary>
        CustomType _customType = CustomType.NotCustom;
        /// <summary>
        /// 客户类型
        /// </summary>
        public CustomType CustomType
        {
            get
            {
                return _customType;
            }
            set
            {
                _customType = value;
            }
        }

        /// <summary>
        /// Returns 1 to match CoefTransformHandle, which converts each element of coefArray on its
        /// own without grouping several values per pixel.
        /// </summary>
        public int GetWidthRate()
        {
            return 1;
        }

        
        /// <summary>
        /// 获得系数基址
        /// </summary>
        /// <param name="uploadStrategy"></param>
        /// <param name="nowUploadIndexForCompsite"></param>
        /// <returns></returns>
        public int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // The strategy must implement IBrightDarkLineFixStableSingleCoefUploadStrategy, or the
            // cast throws InvalidCastException. nowUploadIndexForCompsite is ignored and 0 is
            // always passed on.
            return ((IBrightDarkLineFixStableSingleCoefUploadStrategy)uploadStrategy).GetBrightDarkLineFixUploadCoefsBaseAddr(0);
        }


        /// <summary>
        /// 亮暗线显示屏写入系数前需要做的准备动作
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="screenPortInfos"></param>
        /// <returns></returns>
        public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs=null)
        {
            // A null or empty list returns false before any command is sent. screenPortInfos is
            // never used, so port-wide uploads cannot be prepared here.
            if (selectedAreaCoefs==null ||selectedAreaCoefs.Count==0)
            {
                SystemLogCtrl.Info("selectedAreaCoefs is null");
                return false;
            }

            // The loop stops at the first board that fails. Boards earlier in the list have
            // already received Prepare, and this method sends them nothing to undo it.
            for (int i = 0; i < selectedAreaCoefs.Count;i++)
            {
                // A new ScanBoardRegionInfo is built for each area, copying only the sender, port
                // and connect indices from its ScanBdInfo.
                if (!CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, new ScanBoardRegionInfo
                {
                    SenderIndex = selectedAreaCoefs[i].ScanBdInfo.SenderIndex,
                    PortIndex = selectedAreaCoefs[i].ScanBdInfo.PortIndex,
                    ConnectIndex = selectedAreaCoefs[i].ScanBdInfo.ConnectIndex

                }, ReceiveType.Prepare, 0x010000AE)) //通知扫描板使用新的校正系数
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 亮暗线显示屏写完系数需要做的善后动作
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="scanBoardRegionInfo"></param>
        /// <returns></returns>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
                // Uses the same 0x010000AE command as BeforeWriteCoefs, but with
                // ReceiveType.Complete, and targets only the single region passed in.
                return CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, ReceiveType.Complete, 0x010000AE);//通知扫描板使用屏体自带的校正系数，亮暗修正的系数
        }

        /// <summary>
        /// 将系数经过各种映射算法转换成方便发送到屏体的矫正系数
        /// </summary>
        /// <param name="compressStrategy"></param>
        /// <param name="coefArray"></param>
        /// <returns>传出的系数矩阵，由相应客户的发送系数方法直接发送出去</returns>
        public byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            //将ushort转换成的字节数组大小正好,并且并不需要进行压缩变换
            return coefArray.UshortArrayToByteArray();
        }

        #region 下面的一些接口都是在上传系数位置不一致时生效，所以对于亮暗线模组显示屏来说可以不管
        /// <summary>
        /// SpeedUp is chosen only when the scanner function list reports
        /// BrightDarkLineFixCoefUploadSpeedUp; otherwise Common is used.
        /// </summary>
        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            return CorrectionGlobal.IsSupportNew(ScannerFunctionList.BrightDarkLineFixCoefUploadSpeedUp) ? StableSingleCoefUploadStrategyType.SpeedUp : StableSingleCoefUploadStrategyType.Common;
        }

        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Maps by enum name: SpeedUp becomes the compress type named SpeedUp and Common
            // becomes Common. The compress enum therefore needs members with the same names.
            return CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }

        /// <summary>
        /// The fast path uses the same compress type as the stable path.
        /// </summary>
        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            return GetStableSingleCoefCompressStrategyType(baseCoefUpload, lEDDisplay);
        }

        //获得系数大小
        public int GetCoefSize(ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // Two bytes per coefficient, the same as the output of UshortArrayToByteArray; for
            // example 100 coefficients give 200 bytes.
            return Marshal.SizeOf(typeof(ushort));
        }
        /// <summary>
        /// No extra multiplier is applied to the upload size for this type.
        /// </summary>
        public int GetExtraRate()
        {
            return 1;
        }
        #endregion

        #region ISingleCoefUploadImp members this upload type does not support

        /// <summary>
        /// selectedAreaCoefs is ignored; only the region-based Complete command is sent.
        /// </summary>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo, SelectedAreaCoefs selectedAreaCoefs = null)
        {
            return AfterWriteCoefs(baseCoefUpload, scanBoardRegionInfo);
        }

        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // Calling the port-list overload always throws, so callers of this type must use one
            // of the region-based overloads.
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
