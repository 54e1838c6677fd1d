using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Drawing;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 多层亮度校正的系数下载实现类
    /// </summary>
    internal class MultiLayerBrightCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        /// <summary>
        /// 写入系数后的操作
        /// </summary>
        /// <param name="baseCoefUpload">系数上传的基本信息</param>
        /// <param name="scanBoardRegionInfo">扫描区域信息</param>
        /// <returns>返回写入系数后的操作成功与否</returns>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Signals receiving cards in the given scan board region that the upload is complete,
            // using the same command word as the prepare step in BeforeWriteCoefs.
            return CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, scanBoardRegionInfo, ReceiveType.Complete, 0x010000BB);
        }

        /// <summary>
        /// 写入系数前的操作
        /// </summary>
        /// <param name="baseCoefUpload">系数上传的基本信息</param>
        /// <param name="screenPortInfos">屏体端口信息</param>
        /// <param name="selectedAreaCoefs">新校正下的端口系数信息</param>
        /// <returns>返回 写入系数前的操作成功与否</returns>
        public bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // Each port gets a prepare command before any coefficients are written, in list order.
            // An empty list sends nothing and returns true.
            for (int portIndex = 0; portIndex < screenPortInfos.Count; portIndex++)
            {
                // Stops at the first port that fails. Ports earlier in the list have already been
                // prepared and are not rolled back.
                if (!CorrectionGlobal.SendDownReceiveCmd(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos[portIndex], ReceiveType.Prepare, 0x010000BB))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 系数转换处理
        /// </summary>
        /// <param name="compressStrategyy">压缩策略</param>
        /// <param name="coefArray">系数数组</param>
        /// <param name="nowUploadIndexForCompsite">目前的上传索引，用于复合操作区分0和1</param>
        /// <returns>返回 系数数组</returns>
        public byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategyy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            // The compress strategy and the composite index are ignored. Multi-layer coefficients
            // are only split into bytes, two per ushort.
            return UshortArrayToByteArray(coefArray);
        }

        /// <summary>
        /// 把ushort数组转换为byte数组
        /// </summary>
        /// <param name="array">输入数组</param>
        /// <returns>输出数组</returns>
        private byte[] UshortArrayToByteArray(ushort[] array)
        {
            // The output is always exactly twice the input length. An empty input gives an empty
            // array.
            byte[] uploadCoefArray = new byte[array.Length * 2];
            //源数组下标
            for (long index = 0, orginalIndex = 0; index < uploadCoefArray.Length; index++)
            {
                byte[] tempArray = CommonHelper.UshortToBytes(array[orginalIndex++]);
                // The two bytes of CommonHelper.UshortToBytes are written in reverse order. The
                // element at index 1 goes first, so the byte order sent differs from the helper's
                // own order.
                uploadCoefArray[index] = tempArray[1];
                uploadCoefArray[++index] = tempArray[0];
            }
            return uploadCoefArray;
        }

        /// <summary>
        /// 取系数的基地址
        /// </summary>
        /// <param name="uploadStrategy">上传策略</param>
        /// <param name="nowUploadIndexForCompsite">目前的上传索引，用于复合操作区分0和1</param>
        /// <returns>返回 系数基地址</returns>
        public int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // A fixed base address for this coefficient type. The upload strategy and composite
            // index play no part.
            return 0x2F000000;
        }
        /// <summary>
        /// 取系数的大小
        /// </summary>
        /// <param name="compressStrategyy">压缩策略</param>
        /// <param name="nowUploadIndexForCompsite">目前的上传索引，用于复合操作区分0和1</param>
        /// <returns>返回 系数的大小</returns>
        public int GetCoefSize(ISingleCoefCompressStrategy compressStrategyy, byte nowUploadIndexForCompsite = 0)
        {
            // Each point's coefficient takes 16 bytes. This must agree with GetWidthRate, which
            // divides the same 16 by the size of a ushort.
            return 16;
        }

        /// <summary>
        /// 得到额外的接受大小倍率
        /// </summary>
        /// <returns>返回 额外的接受大小倍率</returns>
        public int GetExtraRate()
        {
            return 1;
        }

        /// <summary>
        /// 得到稳定发送系数的策略类型
        /// </summary>
        /// <param name="baseCoefUpload">系数上传的基本信息</param>
        /// <param name="lEDDisplay">显示屏类</param>
        /// <returns>返回稳定发送系数的策略类型</returns>
        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Multi-layer correction always uses the Common stable upload strategy, whatever
            // display or upload info is passed.
            return StableSingleCoefUploadStrategyType.Common;
        }

        /// <summary>
        /// 得到稳定压缩系数的策略类型
        /// </summary>
        /// <param name="baseCoefUpload">系数上传的基本信息</param>
        /// <param name="lEDDisplay">显示屏类</param>
        /// <returns>返回稳定压缩系数的策略类型</returns>
        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // The upload strategy enum is mapped to the compress strategy enum by its name. Both
            // enums need a member with the same name, or the conversion cannot match.
            return CommonHelper.GetEnum<SingleCoefCompressStrategyType>(GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString());
        }

        /// <summary>
        /// 得到快速压缩系数的策略类型
        /// </summary>
        /// <param name="baseCoefUpload">系数上传的基本信息</param>
        /// <param name="lEDDisplay">显示屏类</param>
        /// <returns>返回快速压缩系数的策略类型</returns>
        public SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {

            // The fast path is the same as the stable one, so both give the same compress strategy
            // type.
            return GetStableSingleCoefCompressStrategyType(baseCoefUpload, lEDDisplay);
        }

        /// <summary>
        /// 得到宽度倍率
        /// </summary>
        /// <returns>返回 宽度因子</returns>
        public int GetWidthRate()
        {
            // 16 bytes per point divided by the 2 bytes of a ushort gives 8 ushorts per point.
            // Readers multiply the point index by this value to find the point's first
            // coefficient.
            return 16 / System.Runtime.InteropServices.Marshal.SizeOf(typeof(ushort));
        }

        #region Not Used

        /// <summary>
        /// 写入系数后的操作
        /// </summary>
        /// <param name="baseCoefUpload">系数上传的基本信息</param>
        /// <param name="screenPortInfos">屏体端口信息</param>
        /// <param name="selectedAreaCoefs">新校正下的端口系数信息</param>
        /// <returns>返回写入系数后的操作是否成功</returns>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // These members exist only to satisfy ISingleCoefUploadImp. Calling any of them throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 得到指定步骤的点颜色
        /// </summary>
        /// <param name="coefficient">系数</param>
        /// <param name="step">步骤</param>
        /// <param name="position">位置</param>
        /// <param name="areaSize">区域大小</param>
        /// <param name="color">颜色</param>
        public void GetSpecifiedStepPointColor(byte[] coefficient, byte step, Point position, Size areaSize, out Color color)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 发送指定步骤的点颜色
        /// </summary>
        /// <param name="baseCoefUpload">系数上传的基本信息</param>
        /// <param name="ledDisplay">显示屏类</param>
        /// <param name="step">步骤</param>
        public void SendCmdReadCoefficient(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo ledDisplay, int step)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 快速写系数
        /// </summary>
        /// <param name="singleCoefUploadStrategy">单个系数上传策略</param>
        /// <param name="baseSingleCoefUpload">系数上传的基本信息</param>
        /// <param name="coef">系数类</param>
        /// <param name="singleCoefCompressStrategy">单个系数压缩策略</param>
        public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 得到指定步骤的点颜色
        /// </summary>
        /// <param name="singleCoefCompressStrategy">压缩策略</param>
        /// <param name="coefficient">系数</param>
        /// <param name="position">位置</param>
        /// <param name="areaSize">区域大小</param>
        /// <param name="color">颜色</param>
        /// <param name="step">步骤</param>
        public void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 快速写系数
        /// </summary>
        /// <param name="baseSingleCoefUpload">系数上传的基本信息</param>
        /// <param name="singleCoefUploadStrategy">单个系数上传策略</param>
        /// <param name="coef">系数类</param>
        /// <param name="singleCoefCompressStrategy">单个系数压缩策略</param>
        public void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 得到指定步骤的点颜色
        /// </summary>
        /// <param name="singleCoefCompressStrategy">压缩策略</param>
        /// <param name="coefficient">系数</param>
        /// <param name="position">位置</param>
        /// <param name="areaSize">区域大小</param>
        /// <param name="color">颜色</param>
        /// <param name="step">步骤</param>
        public void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 得到指定步骤的点原始颜色的RGB的R值
        /// </summary>
        /// <param name="singleCoefCompressStrategy">系数压缩策略类</param>
        /// <param name="coefficient">系数</param>
        /// <param name="position">位置</param>
        /// <param name="areaSize">区域大小</param>
        /// <param name="color">颜色</param>
        /// <param name="step">步骤</param>
        public void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 是否是空步骤
        /// </summary>
        /// <param name="singleCoefCompressStrategy">系数压缩策略类</param>
        /// <param name="step">步骤</param>
        /// <returns>如果是返回 true，否则返回 false</returns>
        public bool IsEmptyStep(ISingleCoefCompressStrategy singleCoefCompressStrategy, int step)
        {
            throw new NotSupportedException();
        }
        #endregion
        /// <summary>
        /// 市场定制
        /// </summary>
        public CustomType CustomType
        {
            get { return _customType; }
            // The factory sets this once, when it first creates the cached instance.
            set { _customType = value; }
        }
        private CustomType _customType = CustomType.NotCustom;
    }
}
