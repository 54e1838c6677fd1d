/*
 * Turns blue-white correction coefficients into the bytes sent to hardware, and answers the upload
 * framework's questions about size, address and strategy with fixed values. CoefTransformHandle
 * keeps only the low byte of each 16-bit coefficient, working through the array in steps of four,
 * which matches the size and width rate of 4 reported by GetCoefSize and GetWidthRate. The stable
 * strategy query returns Common, and the compress-type queries derive their answer from it by enum
 * name, so the fast and stable paths agree. Both pre-write hooks and the region-based post-write
 * hook do nothing and report success; every other member throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.BrightDarkLineFixStableSingleCoefUploadStrategy;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 蓝白校正上传类
    /// </summary>
    internal class BlueWhiteCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        /// <summary>
        /// 当前自定义类型
        /// </summary>
        public CustomType CustomType { get => _customType; set => _customType = value; }

        /// <summary>
        /// Only stored and returned through CustomType; no other member of this class reads it, so
        /// changing it does not change the bytes, sizes or address produced here.
        /// </summary>
        private CustomType _customType = CustomType.NotCustom;

        /// <summary>
        /// 得到数据尺寸
        /// </summary>
        /// <returns></returns>
        public int GetCoefSize(ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // Fixed at 4 for every compression strategy and composite index; it matches the four
            // values that SoftCoefsToHWCoefs1 copies on each pass of its loop.
            return 4;
        }

        /// <summary>
        /// 得到宽度比例
        /// </summary>
        /// <returns></returns>
        public int GetWidthRate()
        {
            // Also fixed at 4 whatever the state of the object; nothing in this class scales by
            // it, the value is only reported back to the upload framework.
            return 4;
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
            // The boolean from the conversion is not looked at, so when coefArray.Length is not a
            // multiple of 4 the caller gets null instead of a buffer. An empty array gives an
            // empty buffer, and a null array throws NullReferenceException on the Length read.
            SoftCoefsToHWCoefs1(coefArray, out byte[] byteArray);
            return byteArray;
        }
          
        /// <summary>
        /// 将矫正系数的软件图像转换成硬件格式
        /// </summary>
        /// <param name="coefsUInt16">矫正系数数组</param>
        /// <param name="coefs">矫正系数</param>
        /// <returns></returns>
        private bool SoftCoefsToHWCoefs1(ushort[] coefsUInt16, out byte[] coefs)
        {
            // Assigned before the length check so the out parameter is set even on the early false
            // return.
            coefs = null;
            // Precondition: the input must come in whole groups of four values, so a length of 6
            // is rejected while 8 passes.
            if (coefsUInt16.Length % 4 != 0)
            {
                return false;
            }

            //一个像素需要占用8个字节，但是因为单系数的写系数格式是0,1,2,3是第一个值，4,5,6,7是第二个值，所以我们把它拆分开来，不然数组角标会越界
            int iCoefLength = (coefsUInt16.Length / 4);
            // One output byte per input value, not two: each ushort is narrowed to its low byte,
            // so the output has the same length as the input.
            coefs = new byte[coefsUInt16.Length];
            // Both indices start at 0 and move forward by 4 together, so each output position
            // equals its input position.
            int u8_colorDataCount = 0;
            int u8_Idx = 0;
            // Runs Length/4 times. Example: input {0x0102, 0x00FF, 0x0300, 0x0007} gives bytes
            // {0x02, 0xFF, 0x00, 0x07}; the high byte is dropped with no range check or clamping.
            for (int i = 0; i < iCoefLength; i++)
            {
                coefs[u8_Idx] = (byte)coefsUInt16[u8_colorDataCount];
                coefs[u8_Idx + 1] = (byte)coefsUInt16[u8_colorDataCount + 1];
                coefs[u8_Idx + 2] = (byte)coefsUInt16[u8_colorDataCount + 2];
                coefs[u8_Idx + 3] = (byte)coefsUInt16[u8_colorDataCount + 3];

                u8_Idx += 4;
                u8_colorDataCount += 4;
            }
            // True is returned only after every group has been copied; the single caller ignores
            // it.
            return true;
        }

        /// <summary>
        /// 得到额外扩展比率
        /// </summary>
        /// <returns></returns>
        public int GetExtraRate()
        {

            // No extra expansion for this coefficient type; the value is always 1.
            return 1;
        }

        /// <summary>
        /// 得到一个稳定下发单系数的策略类型
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="lEDDisplay"></param>
        /// <returns></returns>
        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Always Common: the arguments are not used and no device capability is queried.
            return StableSingleCoefUploadStrategyType.Common;
        }

        /// <summary>
        /// 得到一个稳定下发单系数的策略压缩类型
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="lEDDisplay"></param>
        /// <returns></returns>
        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Reuses the upload strategy type's name to pick the compress type, so the two enums
            // are matched by member name ("Common" here) and not by numeric value.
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
            // The fast path delegates to the stable lookup, so both paths use the same compress
            // type.
            return GetStableSingleCoefCompressStrategyType(baseCoefUpload, lEDDisplay);
        }

        /// <summary>
        /// 得到不同类型的校正系数存储的基本地址
        /// </summary>
        /// <param name="uploadStrategy">系数传输策略</param>
        /// <param name="nowUploadIndexForCompsite">组合拼接：示当前正在发送的坐标，0为主屏，值越大，屏号也越大</param>
        /// <returns></returns>
        public int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // The same fixed base address is used for every upload strategy and composite index;
            // neither argument changes it.
            return 0x26000000;
        }

        /// <summary>
        /// 下发系数都之后需要调用的接口函数 
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="scanBoardRegionInfo"></param>
        /// <returns></returns>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Region-based completion hook: nothing needs to be sent after writing, so it only
            // reports success.
            return true;
        }

        /// <summary>
        /// 在下发单个系数的时候需要调用的接口函数
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="screenPortInfos"></param>
        /// <returns></returns>
        public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // Nothing is sent to the ports before writing; returning true lets the caller
            // continue.
            return true;
        }

        /// <summary>
        /// 下发系数都之后需要调用的接口函数
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="screenPortInfos"></param>
        /// <param name="selectedAreaCoefs"></param>
        /// <returns></returns>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // The port-list overload of the completion hook is not supported by this type; only
            // the region overload above succeeds.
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
