/*
 * Passes to handlers everything needed to continue a coefficient upload: the succeeded and failed
 * data, plus the server proxy, base uploader, upload implementation and strategy that did the
 * sending.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.UI.CoefUploadNew;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;
using SyveTra.GigabitSystem.UI.Model;

using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 续传完成后引发的事件关联的事件数据类。
    /// </summary>
    public class ResumeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 上传失败数据
        /// </summary>
        internal Dictionary<string, QueueCorrectionCofeOriginal> FailData = null;
        /// <summary>
        /// All members are internal, including the constructor, so only code in this assembly can
        /// create or read this data. The fields stay writable after construction.
        /// </summary>
        internal List<string> SuccessData = null;
        internal ILCTServerBaseProxy ServerProxy = null;
        internal ISingleCoefUploadStrategy UploadStrategy = null;
        internal ISingleCoefUploadImp UploadTypeImp = null;
        internal BaseSingleCoefUpload BaseCoefUpload = null;

        /// <summary>
        /// The parameter order differs from the field order, but each argument is stored in its
        /// like-named field.
        /// </summary>
        internal ResumeChangedEventArgs(List<string> successData, Dictionary<string, QueueCorrectionCofeOriginal> failData, ILCTServerBaseProxy serverProxy, BaseSingleCoefUpload baseCoefUpload,
            ISingleCoefUploadImp uploadTypeImp, ISingleCoefUploadStrategy uploadStrategy)
        {
            SuccessData = successData;
            FailData = failData;
            ServerProxy = serverProxy;
            UploadStrategy = uploadStrategy;
            UploadTypeImp = uploadTypeImp;
            BaseCoefUpload = baseCoefUpload;
        }
    }
}
