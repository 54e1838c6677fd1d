/*
 * Declares the members an upload type supplies: a tag, sizes and addresses that take an upload
 * strategy and optional layer, bool-returning steps named for before and after coefficient writes,
 * conversion of ushort coefficients to bytes, and a stable strategy choice.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp
{
    interface IUploadTypeImp
    {
        CustomType CustomType { get; set; }

        string GetTag();

        /// <summary>
        /// The layerIndex default of 0 lets single-layer callers omit it.
        /// </summary>
        int GetCoefSize(IUploadStrategy uploadStrategy, byte layerIndex = 0);

        int GetWidthRate();

        int GetExtraRate();

        int GetCoefsBaseAddr(IUploadStrategy uploadStrategy, byte layerIndex = 0);

        int GetReceiveCoefsAddr(IUploadStrategy uploadStrategy);

        int GetSetCoefTypeAddr(IUploadStrategy uploadStrategy);

        bool BeforeWriteCoefs(BaseSingleLayerCoefUpload baseCoefUpload,
                              List<ScreenPortAddrInfo> screenPortInfos);

        bool AfterWriteCoefs(BaseSingleLayerCoefUpload baseCoefUpload,
                             ScanBoardRegionInfo scanBoardRegionInfo);

        /// <summary>
        /// Receives the strategy and layer, so the conversion may differ by both.
        /// </summary>
        byte[] CoefTransformHandle(IUploadStrategy uploadStrategy, ushort[] coefArray, byte layerIndex = 0);

        StableStrategyType GetStableStrategyType(BaseSingleLayerCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay);
    }
}
