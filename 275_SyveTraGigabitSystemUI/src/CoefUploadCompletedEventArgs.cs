/*
 * Carries the outcome of a coefficient upload for one logical screen to event handlers. The
 * constructor takes all six values at once and the read-only properties hand them back unchanged,
 * so a handler cannot alter what the uploader reported. Besides the result, it tells the handler
 * which coefficient type was sent, which upload mode was used, and whether the scan board supports
 * the dynamic correction and compressed coefficient methods.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系数上传完成后引发的事件关联的事件数据类。
    /// </summary>
    public class CoefUploadCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Each field is set only by the constructor, and none has a setter, so the values are
        /// fixed once the event data exists.
        /// </summary>
        private int _screenIndex = 0;
        private CoefOperationResult _result = CoefOperationResult.Unknown;
        private bool _isSupportNewHWCoefs = false;//是否支持动态校正法
        private bool _isSupportCompressCoefs = false;//是否支持压缩系数法
        private Common.CoefType _coefType = Common.CoefType.common;
        private UploadMode _uploadMode = UploadMode.SerialPort;


        #region 属性
        /// <summary>
        /// 逻辑屏的下标索引。
        /// </summary>
        public int ScreenIndex
        {
            get { return _screenIndex; }
        }

        /// <summary>
        /// 系数上传的结果属性
        /// </summary>
        public CoefOperationResult Result
        {
            get { return _result; }
        }

        /// <summary>
        /// 扫描板是否支持动态校正法属性
        /// </summary>
        public bool IsSupportNewHWCoefs
        {
            get { return _isSupportNewHWCoefs; }
        }
        /// <summary>
        /// 扫描板是否支持NoneLinear压缩系数法属性
        /// </summary>
        public bool IsSupportCompressCoefs
        {
            get { return _isSupportCompressCoefs; }
        }
        /// <summary>
        /// 系数类型
        /// </summary>
        public Common.CoefType CurCoefType
        {
            get { return _coefType; }
        }

        /// <summary>
        /// 系数上传方式SerialPort or Ethernet or EthernetLoadSingleBoard 上传方式
        /// 隐含信息是扫描板操作是分单板操作还是整屏操作，如果是Ethernet的话就是单板操作，
        /// 默认是为整屏操作
        /// </summary>
        public UploadMode CurUploadMode
        {
            get { return _uploadMode; }
        }
        #endregion


        /// <summary>
        /// 初始化 <see cref="CoefUploadCompletedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="screenIndex">逻辑屏的下标索引。</param>
        /// <param name="result">加载系数的结果。</param>
        /// <param name="coeftype">低灰调校系数还是常规系数</param>
        public CoefUploadCompletedEventArgs(int screenIndex, CoefOperationResult result, bool isSupportNewHWCoefs, bool isSupportCompressCoefs, Common.CoefType coeftype, UploadMode uploadmode)
        {
            // The assignment order does not match the parameter order, but each parameter still
            // lands in its like-named field, so reordering these lines changes nothing.
            _screenIndex = screenIndex;
            _result = result;
            _coefType = coeftype;
            _uploadMode = uploadmode;
            _isSupportNewHWCoefs = isSupportNewHWCoefs;
            _isSupportCompressCoefs = isSupportCompressCoefs;
        }
    }
}
