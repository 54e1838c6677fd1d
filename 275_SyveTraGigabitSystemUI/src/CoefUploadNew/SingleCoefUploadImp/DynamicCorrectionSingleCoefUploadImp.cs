/*
 * Runs the dynamic-correction kind of single-coefficient upload to scan boards. BeforeWriteCoefs
 * checks that each selected board is free before every command. When CorrectionGlobal.IsSupportNew
 * reports DynamicCorrection, it also sends each board the multi-layer and dynamic base/shift
 * tables, then sends an upload-prepare value of 2. AfterWriteCoefs later sends 0 to that same
 * prepare address. The same support flag picks the compression (TBS or self-adaptive) and the
 * per-point coefficient size, so those choices stay consistent with each other. The base/shift
 * tables are read once from CorrectionConfig and feed both the commands sent to the board and the
 * TBS compression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using LCT.DataManager;
using LCT.Utils.Models;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Config;
using SyveTra.GigabitSystem.Common;
using TGDataManager = LCT.DataManager.TGDataManager;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp
{
    /// <inheritdoc/>
    /// 动态校正的系数上传实现
    internal class DynamicCorrectionSingleCoefUploadImp : ISingleCoefUploadImp
    {
        /// <summary>
        /// Six values in base, shift order for red, green and blue, read from CorrectionConfig when
        /// the object is built; int.Parse throws if a setting is missing or not numeric. Bases sit
        /// at even indices and shifts at odd ones, and both IntArrayTransformByteArray and
        /// CompressTBS rely on that layout.
        /// </summary>
        private readonly int[] _dataBaseAndShiftMultiLayer = {
            int.Parse(CorrectionConfig.GetSetting("MultiLayerBase_red")),
            int.Parse(CorrectionConfig.GetSetting("MultiLayerBitShift_red")),
            int.Parse(CorrectionConfig.GetSetting("MultiLayerBase_green")),
            int.Parse(CorrectionConfig.GetSetting("MultiLayerBitShift_green")),
            int.Parse(CorrectionConfig.GetSetting("MultiLayerBase_blue")),
            int.Parse(CorrectionConfig.GetSetting("MultiLayerBitShift_blue")),
        };

        /// <summary>
        /// Same base, shift layout per colour as the multi-layer table, here for the dynamic layer.
        /// </summary>
        private readonly int[] _dataBaseAndShiftDynamic = {
            int.Parse(CorrectionConfig.GetSetting("DynamicBase_red")),
            int.Parse(CorrectionConfig.GetSetting("DynamicBitShift_red")),
            int.Parse(CorrectionConfig.GetSetting("DynamicBase_green")),
            int.Parse(CorrectionConfig.GetSetting("DynamicBitShift_green")),
            int.Parse(CorrectionConfig.GetSetting("DynamicBase_blue")),
            int.Parse(CorrectionConfig.GetSetting("DynamicBitShift_blue")),
        };

        public CustomType CustomType { get; set; }

        /// <summary>
        /// 多层插值点数
        /// </summary>
        public int MultiLayerNum { get; set; }

        /// <summary>
        /// 动态插值点数
        /// </summary>
        public int DynamicNum { get; set; }


        /// <summary>
        /// 上传系数之后操作
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="scanBoardRegionInfo"></param>
        /// <returns></returns>
        public virtual bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Addresses the one board named by the region info; its ConnectIndex becomes the scan
            // board index.
            ScanBoardPositionNew to = new ScanBoardPositionNew()
            {
                SelectedPortName = baseCoefUpload.CommPort,
                SenderIndex = scanBoardRegionInfo.SenderIndex,
                PortIndex = scanBoardRegionInfo.PortIndex,
                ScanBdIndex = scanBoardRegionInfo.ConnectIndex,
            };

            // Writes a single 0 byte to the upload-prepare address, closing the prepare state that
            // BeforeWriteCoefs opened with 2; the result is whether this send succeeded.
            return TGDataManager.MarsDataSend.SendCommandByScanner(baseCoefUpload.ServerProxy, to,
                TGDataManager.AddressMappingScanner.Scanner_Dynamic_UploadPrepareAddr,
                "SetUploudePrepareComplete", new byte[] { 0 });
        }

        /// <summary>
        /// 上传系数之前操作
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="screenPortInfos"></param>
        /// <param name="selectedAreaCoefs"></param>
        /// <returns></returns>
        public virtual bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos,
            List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            // With nothing selected no board is prepared, and the caller gets false.
            if (null == selectedAreaCoefs || 0 == selectedAreaCoefs.Count)
            {
                return false;
            }

            // Boards are handled in list order, and any failed step returns false at once. Boards
            // handled earlier in the loop stay in the prepared state.
            for (int j = 0; j < selectedAreaCoefs.Count; j++)
            {
                bool isSendSuccess = false;
                // Each board must report free before the first command goes out; any reply other
                // than Success stops the whole batch.
                ResultData resultData = CorrectionGlobal.CheckScannerIsFree(baseCoefUpload.ServerProxy,
                    baseCoefUpload.CommPort, selectedAreaCoefs[j].ScanBdInfo, 60000,
                     100, 500);
                if (resultData.ReplyPackageResult != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
                {
                    return false;
                }

                // Target position built from this area's scan board info and the upload's
                // communication port.
                ScanBoardPositionNew to = new ScanBoardPositionNew()
                {
                    SelectedPortName = baseCoefUpload.CommPort,
                    SenderIndex = selectedAreaCoefs[j].ScanBdInfo.SenderIndex,
                    PortIndex = selectedAreaCoefs[j].ScanBdInfo.PortIndex,
                    ScanBdIndex = selectedAreaCoefs[j].ScanBdInfo.ConnectIndex,
                };

                //支持双校正的再发下面的两条命令
                if (CorrectionGlobal.IsSupportNew(ScannerFunctionList.DynamicCorrection))
                {
                    // Sends the multi-layer table packed into six bytes, two per colour.
                    isSendSuccess = TGDataManager.MarsDataSend.SendCommandByScanner(baseCoefUpload.ServerProxy, to,
                        TGDataManager.AddressMappingScanner.Scanner_MultiLayerBaseShiftAddr,
                        "SetBaseAndShiftMultiLayer", IntArrayTransformByteArray(_dataBaseAndShiftMultiLayer));
                    if (!isSendSuccess)
                    {
                        return false;
                    }

                    // The free check is repeated after each command so the next one only goes to
                    // an idle board.
                    resultData = CorrectionGlobal.CheckScannerIsFree(baseCoefUpload.ServerProxy,
                        baseCoefUpload.CommPort, selectedAreaCoefs[j].ScanBdInfo, 60000,
                        100, 500);
                    if (resultData.ReplyPackageResult != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
                    {
                        return false;
                    }

                    // Sends the dynamic table, packed the same way as the multi-layer table.
                    isSendSuccess = TGDataManager.MarsDataSend.SendCommandByScanner(baseCoefUpload.ServerProxy, to,
                        TGDataManager.AddressMappingScanner.Scanner_DynamicBaseShiftAddr,
                        "SetBaseAndShiftDynamic", IntArrayTransformByteArray(_dataBaseAndShiftDynamic));
                    if (!isSendSuccess)
                    {
                        return false;
                    }

                    resultData = CorrectionGlobal.CheckScannerIsFree(baseCoefUpload.ServerProxy,
                        baseCoefUpload.CommPort, selectedAreaCoefs[j].ScanBdInfo, 60000,
                        100, 500);
                    if (resultData.ReplyPackageResult != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
                    {
                        return false;
                    }
                }

                // Upload-prepare value 2 is sent whether or not the dynamic-correction support
                // flag is set; AfterWriteCoefs later sends 0 to the same address.
                isSendSuccess = TGDataManager.MarsDataSend.SendCommandByScanner(baseCoefUpload.ServerProxy, to,
                    TGDataManager.AddressMappingScanner.Scanner_Dynamic_UploadPrepareAddr,
                    "SetUploudePrepare", new byte[] { 2 });
                if (!isSendSuccess)
                {
                    return false;
                }

                // Short pause after each board before moving on to the next area.
                CustomTransform.Delay(100, 5);
            }

            // Reached only when every selected area passed every check and send.
            return true;
        }

        /// <summary>
        /// int数组转换为byte数组
        /// 每两个int型的数合并为两个byte：first 低8位，first 高4位与 second 低2位
        /// </summary>
        /// <param name="intArray"></param>
        /// <returns></returns>
        private byte[] IntArrayTransformByteArray(int[] intArray)
        {
            // Output length equals input length because each (base, shift) pair becomes two bytes.
            // The input must have even length, or intArray[i + 1] throws IndexOutOfRangeException
            // on the last element.
            byte[] byteArray = new byte[intArray.Length];
            for (int i = 0; i < intArray.Length; i += 2)
            {
                // First byte holds bits 0 to 7 of the base.
                byteArray[i] = (byte)((intArray[i] & 0xFF));
                // Second byte holds bits 8 to 11 of the base in its low nibble and the low two
                // bits of the shift in bits 4 to 5; higher base bits and higher shift bits are
                // dropped. Example: base 0x3A5 with shift 6 gives 0xA5, then 0x03 | (2 << 4) =
                // 0x23.
                byteArray[i + 1] = (byte)((((intArray[i] & 0xF00) >> 8) | ((intArray[i + 1] & 0x03) << 4)));
            }

            return byteArray;
        }

        /// <summary>
        /// 对校正系数进行一些操作
        /// </summary>
        /// <param name="compressStrategy"></param>
        /// <param name="coefArray"></param>
        /// <param name="nowUploadIndexForCompsite"></param>
        public byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            //传送所有插值点的系数，TBS或老驱动方式
            return CorrectionGlobal.IsSupportNew(ScannerFunctionList.DynamicCorrection) ? CompressTBS(coefArray) : CompressCob(coefArray);
        }

        /// <summary>
        /// TBS压缩校正数据
        /// </summary>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        private byte[] CompressTBS(ushort[] coefArray)
        {
            // TBS path, used by CoefTransformHandle when dynamic correction is supported.
            CorrectionAlgorithm.CorrectionFactorDecompression tbsData = new CorrectionAlgorithm.CorrectionFactorDecompression();
            // The interleaved config tables are split into per-colour arrays in red, green, blue
            // order, with bases from even indices and shifts from odd ones.
            int[] multiLayerBase = {
                _dataBaseAndShiftMultiLayer[0],
                _dataBaseAndShiftMultiLayer[2],
                _dataBaseAndShiftMultiLayer[4]
            };
            int[] multiLayerShift = {
                _dataBaseAndShiftMultiLayer[1],
                _dataBaseAndShiftMultiLayer[3],
                _dataBaseAndShiftMultiLayer[5]
            };
            int[] dynamicBase = {
                _dataBaseAndShiftDynamic[0],
                _dataBaseAndShiftDynamic[2],
                _dataBaseAndShiftDynamic[4]
            };
            int[] dynamicShift = {
                _dataBaseAndShiftDynamic[1],
                _dataBaseAndShiftDynamic[3],
                _dataBaseAndShiftDynamic[5]
            };

            byte[] sendBytes;
            // Compression uses the same base and shift values that BeforeWriteCoefs sends to the
            // board, along with the multi-layer and dynamic point counts.
            tbsData.CorrectionDataCompressMultiLayerAndDynamic(coefArray, out sendBytes, multiLayerBase,
                multiLayerShift, dynamicBase, dynamicShift, MultiLayerNum, DynamicNum);
            return sendBytes;
        }

        /// <summary>
        /// 压缩系数
        /// </summary>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        private byte[] CompressCob(ushort[] coefArray)
        {
            // Older path compresses over CorrectionGlobal.MultiLightLayers_scan layers, with all
            // interpolation points counted together. For example, 2 multi-layer and 3 dynamic
            // points give 5.
            return coefArray.CompressSelfAdaption(CorrectionGlobal.MultiLightLayers_scan, MultiLayerNum + DynamicNum);
        }

        /// <summary>
        /// 获取系数的基址
        /// </summary>
        /// <param name="uploadStrategy"></param>
        /// <param name="nowUploadIndexForCompsite"></param>
        public virtual int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // Fixed coefficient address that ignores the strategy and the composite index.
            return (int)TGDataManager.AddressMappingScanner.Scanner_Dynamic_UploadCoefAddr;
        }

        /// <summary>
        /// 每个点的系数大小
        /// </summary>
        /// <param name="compressStrategy"></param>
        /// <param name="nowUploadIndexForCompsite"></param>
        public int GetCoefSize(ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0)
        {
            // Returns 20 bytes per point on the TBS path, otherwise four bytes per light layer;
            // for example, 3 layers give 12.
            return CorrectionGlobal.IsSupportNew(ScannerFunctionList.DynamicCorrection) ? 20 : CorrectionGlobal.MultiLightLayers_scan * 4;
        }



        /// <summary>
        /// 获取复合要用到点的系数相对比例
        /// 设计这样的目的是增加复合途径的可拓展性
        /// 比如 提高这个比例 会增加复合占用的资源，从该厂家下载到本地的系数bin文件越大(当然是相对而言)，复合可能会更加精确。
        /// </summary>
        /// <returns></returns>
        public int GetExtraRate()
        {
            // A ratio of 1 adds no extra points when composing.
            return 1;
        }

        /// <summary>
        ///  获取稳定快扫的上传策略
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="lEDDisplay"></param>
        /// <returns></returns>
        public StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Picks the sped-up stable strategy only when the scanner reports
            // UpLoadCorrectionCofeSpeedUp support, otherwise the common one.
            return CorrectionGlobal.IsSupportNew(ScannerFunctionList.UpLoadCorrectionCofeSpeedUp)
                ? StableSingleCoefUploadStrategyType.SpeedUp
                : StableSingleCoefUploadStrategyType.Common;
        }

        public SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Maps the upload strategy onto the compress strategy by enum member name, so the two
            // enums need matching names such as SpeedUp and Common.
            return GetStableSingleCoefUploadStrategyType(baseCoefUpload, lEDDisplay).ToString().GetEnum<SingleCoefCompressStrategyType>();
        }

        /// <summary>
        /// 获取快扫时的策略类型
        /// </summary>
        /// <param name="baseCoefUpload"></param>
        /// <param name="lEDDisplay"></param>
        /// <returns></returns>
        public virtual SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay)
        {
            // Fast scans always use Common compression, whatever the arguments.
            return SingleCoefCompressStrategyType.Common;
        }

        /// <summary>
        /// 获取系数的额外宽度的扩展比率
        /// 查询系数的时候拓宽系数用到的
        /// </summary>
        /// <returns></returns>
        public int GetWidthRate()
        {
            // A width rate of 1 means coefficients are not widened when queried.
            return 1;
        }

        #region ISingleCoefUploadImp members this upload type does not support

        /// <summary>
        /// The selected area is ignored, and the call goes to the two-argument AfterWriteCoefs for
        /// the single board.
        /// </summary>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo, SelectedAreaCoefs selectedAreaCoefs = null)
        {
            return AfterWriteCoefs(baseCoefUpload, scanBoardRegionInfo);
        }

        /// <summary>
        /// The list-based after-write is not available for this upload type, so callers must use
        /// the per-board overloads.
        /// </summary>
        public bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fast writing is not available for dynamic correction; this method and FastWriteCoefsEx
        /// both throw NotSupportedException.
        /// </summary>
        public void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        public void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reading a point's colour at a given step is not available here, in either the Color or
        /// the ushort form.
        /// </summary>
        public void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        public void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Step emptiness cannot be queried for this upload type.
        /// </summary>
        public bool IsEmptyStep(ISingleCoefCompressStrategy singleCoefCompressStrategy, int step)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
