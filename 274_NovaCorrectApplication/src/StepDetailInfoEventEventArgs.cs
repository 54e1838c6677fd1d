/*
 * Carries a step type and a text to display for that step. Both are set once in the constructor
 * and are read-only afterwards.
 */
using System;

namespace Nova.Correct.Application
{
    /// <summary>
    /// esc步骤详细信息输出的参数
    /// </summary>
    public class StepDetailInfoEventEventArgs : EventArgs
    {
        private StepsType _stempType;
        /// <summary>
        /// 命令类型
        /// </summary>
        public StepsType StempType
        {
            get { return _stempType; }
        }

        private string _strViewInfo;
        /// <summary>
        ///待显示信息
        /// </summary>
        public string StrViewInfo
        {
            get { return _strViewInfo; }
        }

        /// <summary>
        /// The text is stored as given, null included.
        /// </summary>
        public StepDetailInfoEventEventArgs(StepsType stempType, string strViewInfo)
        {
            _stempType = stempType;
            _strViewInfo = strViewInfo;
        }
    }
}
