using System;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 处理系数上传过程事件参数类。
    /// </summary>
    public class CoefUploadProcessingEventArgs : EventArgs
    {
        private CoefProcessingType _coefProcessingType;

        /// <summary>
        /// 系数上传类型属性
        /// </summary>
        public CoefProcessingType CoefProcessingType
        {
            get { return _coefProcessingType; }
        }

        /// <summary>
        /// 初始化 <see cref="CoefUploadProcessingEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="coefProcessingType">系数处理类型。</param>
        public CoefUploadProcessingEventArgs(CoefProcessingType coefProcessingType)
        {
            // Set only here and the property has no setter, so handlers receive the processing
            // type exactly as the raiser passed it.
            _coefProcessingType = coefProcessingType;
        }
    }
}
