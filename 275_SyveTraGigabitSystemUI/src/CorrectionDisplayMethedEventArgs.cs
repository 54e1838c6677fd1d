/*
 * Carries one settable flag telling handlers whether the brightness correction display choice is
 * for class III coefficients.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 亮度校正显示方式选择的相关数据类
    /// </summary>
    public class CorrectionDisplayMethedEventArgs : EventArgs
    {
        /// <summary>
        /// 是否为矫正III类系数
        /// </summary>
        public bool IsCorrectThree { get; set; } = false;

        public CorrectionDisplayMethedEventArgs(bool isCorrectThree)
        {
            IsCorrectThree = isCorrectThree;
        }
    }
}
