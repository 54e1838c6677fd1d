/*
 * Declares what one kind of single-coefficient upload supplies: the size of its coefficient data,
 * the conversion of raw ushort coefficients to bytes, a base address, and hooks that run before
 * and after coefficients are written. The compress and upload strategies arrive as parameters on
 * each call, and the three Get...StrategyType methods pick, from the upload and the display, which
 * strategy types to use.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
    public interface ISingleCoefUploadImp
    {
        CustomType CustomType { get; set; }

        /// <summary>
        /// nowUploadIndexForCompsite defaults to 0 here and on the transform and base-address
        /// methods, so a caller with a single part can leave it out.
        /// </summary>
        int GetCoefSize(ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0);

        /// <summary>
        /// Takes the raw ushort coefficients and returns the bytes to write; the compress strategy
        /// is passed in so the byte layout can depend on it.
        /// </summary>
        byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategy, ushort[] coefArray, byte nowUploadIndexForCompsite = 0);

        int GetWidthRate();

        int GetExtraRate();

        /// <summary>
        /// 基于 1024 端口的扫描板1个bin文件内部偏移地址
        /// </summary>
        int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0);

        /// <summary>
        /// selectedAreaCoefs defaults to null, so implementations must handle a call that omits it.
        /// </summary>
        bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null);


        bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo);

        StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay);

        SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay);

        SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay);

        /// <summary>
        /// Overload of the scan board region form that works on a list of port address infos
        /// instead; it also takes an optional selectedAreaCoefs that defaults to null.
        /// </summary>
        bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null);

        void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef,ISingleCoefCompressStrategy singleCoefCompressStrategy);

        void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0);

        /// <summary>
        /// Same parameters as FastWriteCoefs.
        /// </summary>
        void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy);

        /// <summary>
        /// Like GetSpecifiedStepPointColor, but hands back the point's value as a raw ushort
        /// instead of a Color; step again defaults to 0.
        /// </summary>
        void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0);

        bool IsEmptyStep(ISingleCoefCompressStrategy singleCoefCompressStrategy, int step);
    }


}
