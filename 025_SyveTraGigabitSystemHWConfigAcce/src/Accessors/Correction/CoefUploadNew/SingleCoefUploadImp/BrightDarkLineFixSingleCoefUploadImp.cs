/*
 * Prepares bright/dark line fix coefficient uploads: it picks the hardware address, converts the
 * data to bytes and signals the boards before and after a write. BeforeWriteCoefs sends a Prepare
 * receive command to each screen port in list order and stops at the first failure. The
 * region-based AfterWriteCoefs sends a single Complete command, and both commands use 0x010000AE.
 * The upload strategy comes from a scanner capability check (SpeedUp when supported, Common
 * otherwise), and the compress type is found by that strategy's enum name. The base address comes
 * from the upload strategy, which must implement IBrightDarkLineFixStableSingleCoefUploadStrategy.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.BrightDarkLineFixStableSingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Nova.Lct.Framework.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 明暗线相机下发系数实现类
    /// </summary>
    internal class BrightDarkLineFixSingleCoefUploadImp : ISingleCoefUploadImp
    {
        #region 变量、常量、属性
   
        /// <summary>
        /// 当前自定义类型
        /// </summary>
        public CustomType CustomType { get => _customType; set => _customType = value; }

        /// <summary>
        /// Only stored and returned through CustomType; nothing else in this class reads it.
        /// </summary>
        private CustomType _customType = CustomType.NotCustom;

        #endregion

        #region 公共方法

        /// <summary>
        /// 得到宽度比例
        /// </summary>
        /// <returns></returns>
        public int GetWidthRate()
        {
            // One to one: coefficient width is not scaled for this type, unlike the blue-white
            // implementation, which reports 4.
            return 1;
        }

        /// <summary>
        /// 得到不同类型的校正系数存储的基本地址
        /// </summary>
        /// <param name="uploadStrategy">系数传输策略</param>
        /// <param name="nowUploadIndexForCompsite">组合拼接：示当前正在发送的坐标，0为主屏，值越大，屏号也越大</param>
        /// <returns></returns>
        public int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // Precondition: uploadStrategy must implement
            // IBrightDarkLineFixStableSingleCoefUploadStrategy, otherwise the as-cast gives null
            // and the call throws NullReferenceException. The composite index is ignored and 0 is
            // always passed on.
            return (uploadStrategy as IBrightDarkLineFixStableSingleCoefUploadStrategy).GetBrightDarkLineFixUploadCoefsBaseAddr(0);
        }

        /// <summary>
        /// 下发单个系数的时候需要调用的接口函数
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="screenPortInfos"></param>
        /// <param name="selectedAreaCoefsList"></param>
        public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefsList = null)
        {
            // Ports are prepared one at a time in list order. An empty list sends nothing and
            // returns true, and a null list throws.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                // Each port gets a Prepare receive command carrying 0x010000AE, the same value the
                // completion command uses.
                if (!CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort,
                    screenPortInfos[i], ReceiveType.Prepare, 0x010000AE))
                {
                    // Stops at the first port that fails; ports earlier in the list have already
                    // received Prepare and are not rolled back.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 下发系数都之后需要调用的接口函数 
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="scanBoardRegionInfo"></param>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // The result of this single Complete command is the whole result of the hook, and the
            // command goes to the region, not port by port.
            return CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo,
                ReceiveType.Complete, 0x010000AE);
        }

        /// <summary>
        /// 将校正系数进行压缩到发送缓存
        /// </summary>
        /// <param name="compressStrategy">校正系数压缩策略</param>
        /// <param name="coefArray">校正系数数组</param>
        /// <param name="nowUploadIndexForCompsite">组合拼接：示当前正在发送的坐标，0为主屏，值越大，屏号也越大</param>
        /// <returns></returns>
        public byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            // The conversion is left entirely to CommonHelper; GetCoefSize reports 2 bytes per
            // coefficient to match.
            return CommonHelper.UshortArrayToByteArray(coefArray);
        }

        /// <summary>
        /// 得到一个稳定下发单系数的策略类型
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="lEDDisplay"></param>
        /// <returns></returns>
        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Queried on every call through the server proxy. A scanner reporting
            // BrightDarkLineFixCoefUploadSpeedUp gets BrightDarkLineFix_SpeedUp, anything else
            // falls back to Common.
            return CorrectionGlobal.IsSupport(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, lEDDisplay, ScannerFunctionList.BrightDarkLineFixCoefUploadSpeedUp) ? 
                StableSingleCoefUploadStrategyType.BrightDarkLineFix_SpeedUp : StableSingleCoefUploadStrategyType.Common;
        }

        /// <summary>
        /// 得到一个稳定下发单系数的策略压缩类型
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="lEDDisplay"></param>
        /// <returns></returns>
        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Matched by enum member name, so the compress type follows the same capability check:
            // BrightDarkLineFix_SpeedUp or Common.
            return CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }

        /// <summary>
        /// 得到一个快速单系数下发策略压缩类型
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="lEDDisplay"></param>
        /// <returns></returns>
        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The fast path reuses the stable lookup, so it repeats the same capability query and
            // gives the same compress type.
            return GetStableSingleCoefCompressStrategyType(baseCoefUpload, lEDDisplay);
        }
   
        /// <summary>
        /// 得到数据尺寸
        /// </summary>
        /// <returns></returns>
        public int GetCoefSize(ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // Marshal.SizeOf of ushort is 2, so each coefficient takes two bytes in the upload
            // buffer.
            return Marshal.SizeOf(typeof(ushort));
        }
        
        /// <summary>
        /// 得到额外扩展比率
        /// </summary>
        /// <returns></returns>
        public int GetExtraRate()
        {
            // No extra expansion for this type; the value is always 1.
            return 1;
        }
        #endregion
       
        /// <summary>
        /// 下发系数都之后需要调用的接口函数
        /// </summary>
        /// <param name="baseCoefUpload">单系数上传</param>
        /// <param name="screenPortInfos">端口信息</param>
        /// <param name="selectedAreaCoefs">选中区域系数</param>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // The port-list completion hook is not supported; completion is signalled through the
            // region overload, which sends Complete.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 得到屏幕上指定坐标点的颜色值
        /// </summary>
        /// <param name="coefficient">校正系数数组</param>
        /// <param name="step">步骤：只有步骤为0/1和最终步骤之外，才有数据</param>
        /// <param name="position">位置</param>
        /// <param name="areaSize">区域大小</param>
        /// <param name="color">颜色值</param>
        public void GetSpecifiedStepPointColor(byte[] coefficient, byte step, Point position, Size areaSize, out Color color)
        {
            // Reading back, previewing and fast-writing coefficients are not offered by this type;
            // this and every member below throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 发送读原始修正系数指令
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="ledDisplay"></param>
        /// <param name="step"></param>
        public void SendCmdReadCoefficient(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo ledDisplay, int step)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 快速调整系数
        /// </summary>
        /// <param name="baseSingleCoefUpload"></param>
        /// <param name="singleCoefUploadStrategy"></param>
        /// <param name="coef"></param>
        /// <param name="singleCoefCompressStrategy"></param>
        public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        public void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        public void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        public void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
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
    }
}
