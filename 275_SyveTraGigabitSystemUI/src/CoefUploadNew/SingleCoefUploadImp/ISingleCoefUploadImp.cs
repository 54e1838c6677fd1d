namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy;
    using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
    using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy;

    /// <summary>
    /// 单个修正系数上传实现类
    /// </summary>
    internal interface ISingleCoefUploadImp
    {
        /// <summary>
        /// 单个修正系数上传类型
        /// </summary>
        CustomType CustomType { get; set; }

        /// <summary>
        /// 单个修正系数数据大小
        /// </summary>
        int GetCoefSize(ISingleCoefCompressStrategy compressStrategy, byte nowUploadIndexForCompsite = 0);

        /// <summary>
        /// 使用不同压缩策略转换系数
        /// </summary>
        byte[] CoefTransformHandle(ISingleCoefCompressStrategy compressStrategy, UInt16[] coefArray, byte nowUploadIndexForCompsite = 0);

        /// <summary>
        /// 得到宽度比
        /// </summary>
        int GetWidthRate();

        /// <summary>
        /// 得到额外比
        /// </summary>
        int GetExtraRate();

        /// <summary>
        /// 得到特殊点下的基相对地址
        /// </summary>
        int GetCoefsBaseAddr(ISingleCoefUploadStrategy uploadStrategy, byte nowUploadIndexForCompsite = 0);

        /// <summary>
        /// 准备写入系数前做一些额外处理
        /// </summary>
        bool BeforeWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs=null);

        /// <summary>
        /// 写入系数后做一些额外处理
        /// </summary>
        bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo);

        /// <summary>
        /// 写入系数后做一些额外处理(需优化为内部常量)
        /// </summary>
        bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, ScanBoardRegionInfo scanBoardRegionInfo, SelectedAreaCoefs selectedAreaCoefs = null);

        /// <summary>
        /// 写入系数后做一些额外处理
        /// </summary>
        bool AfterWriteCoefs(BaseSingleCoefUpload baseCoefUpload, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs = null);

        /// <summary>
        /// 得到稳定修正系数上传类型
        /// </summary>
        StableSingleCoefUploadStrategyType GetStableSingleCoefUploadStrategyType(
            BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay);

        /// <summary>
        /// 得到总体分段压缩策略
        /// </summary>
        SingleCoefCompressStrategyType GetStableSingleCoefCompressStrategyType(
            BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay);

        /// <summary>
        /// 得到确认帧分段压缩策略
        /// </summary>
        SingleCoefCompressStrategyType GetFastSingleCoefCompressStrategyType(
            BaseSingleCoefUpload baseCoefUpload, ILEDDisplayInfo lEDDisplay);

        /// <summary>
        /// 快速写入系数(过渡期)
        /// </summary>
        void FastWriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy);

        /// <summary>
        /// 获取指定坐标颜色
        /// </summary>
        void GetSpecifiedStepPointColor(ISingleCoefCompressStrategy singleCoefCompressStrategy
                                        , ushort[] coefficient
                                        , Point position
                                        , Size areaSize
                                        , out Color color
                                        , byte step = 0);

        /// <summary>
        /// 快速写入系数(过渡期)
        /// </summary>
        void FastWriteCoefsEx(BaseSingleCoefUpload baseSingleCoefUpload, ISingleCoefUploadStrategy singleCoefUploadStrategy, BaseCoef coef, ISingleCoefCompressStrategy singleCoefCompressStrategy);

        /// <summary>
        /// 获取指定坐标颜色
        /// </summary>
        void GetSpecifiedStepPointColorEx(ISingleCoefCompressStrategy singleCoefCompressStrategy
                                          , ushort[] coefficient
                                          , Point position
                                          , Size areaSize
                                          , out UInt16 color
                                          , byte step = 0);

        /// <summary>
        /// 检测该位是不是补上去的
        /// </summary>
        bool IsEmptyStep(ISingleCoefCompressStrategy singleCoefCompressStrategy, int step);
    }
}
