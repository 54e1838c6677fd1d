/*
 * Brackets a coefficient write with the sender speed-up flag. The before-write hook switches the
 * flag on for the screen's ports through CorrectionGlobal.SenderSpeedUpFlag, and the screen-level
 * after-write hook switches it off again with the same proxy, comm port and port list. The two
 * calls pair up, so a caller running the before hook should also run the screen-level after hook.
 * The per-scan-board after hook only logs an error.
 */
using System.Collections.Generic;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Model;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.DynamicCorrectionStableSingleCoefUploadStrategy
{
    /// <summary>
    /// 动修稳态校正系数加速协议单个上传策略
    /// </summary>
    class DynamicCorrectionStableSingleSpeedUpCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        #region 校正系数写入之前

        /// <summary>
        /// 执行校正系数写入之前的策略
        /// </summary>
        /// <param name="singleCoefUpload">单个校正系数上传Form</param>
        /// <param name="uploadTypeImp">上传类型实现</param>
        /// <param name="ledDisplay">显示屏信息</param>
        /// <param name="screenPortInfos">端口信息</param>
        /// <param name="selectedAreaCoefs"> 选中四片区域内</param>
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload,
            ISingleCoefUploadImp uploadTypeImp,
            ILEDDisplayInfo ledDisplay,
            List<ScreenPortAddrInfo> screenPortInfos,
            List<SelectedAreaCoefs> selectedAreaCoefs)
        {
            // Sets the flag to true on the ports in screenPortInfos, using the upload form's
            // server proxy and comm port.
            CorrectionGlobal.SenderSpeedUpFlag(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos, true);
        }

        #endregion

        #region 校正系数写入之后

        /// <summary>
        /// 执行校正系数写入之后的策略
        /// </summary>
        /// <param name="singleCoefUpload">单个校正系数上传Form</param>
        /// <param name="uploadTypeImp">上传类型实现</param>
        /// <param name="ledDisplay">显示屏信息</param>
        /// <param name="screenPortInfos">端口信息</param>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload,
            ISingleCoefUploadImp uploadTypeImp,
            ILEDDisplayInfo ledDisplay,
            List<ScreenPortAddrInfo> screenPortInfos)
        {
            // Same proxy, comm port and port list as the before hook, now with false, clearing
            // what the before hook set.
            CorrectionGlobal.SenderSpeedUpFlag(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos,
                false);
        }

        /// <summary>
        /// 执行校正系数写入之后的策略
        /// </summary>
        /// <param name="singleCoefUpload">单个校正系数上传Form</param>
        /// <param name="uploadTypeImp">上传类型实现</param>
        /// <param name="scanBoardRegionInfo">扫描板区域信息（包含Sender、Port、ScanIndex、width、heigh、location）</param>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, 
            ISingleCoefUploadImp uploadTypeImp,
            ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // This per-board overload, which AfterWriteAction calls for each scan board, does not
            // clear the speed-up flag; only the screen-level overload does.
            SystemLogCtrl.Error("DynamicCorrectionStableSingleSpeedUpCoefUploadStrategy>>ExecuteAfterWriteCoefsStrategy");
        }

        #endregion
    }
}
