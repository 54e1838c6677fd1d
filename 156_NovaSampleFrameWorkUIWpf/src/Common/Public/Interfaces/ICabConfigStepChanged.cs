/*
 * Exposes step-change notification and step navigation as settable Action properties rather than
 * events, so assigning one replaces the previous handler.
 */
using Common.Public.Enums;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;

namespace Common.Public.Interfaces
{
    public interface ICabConfigStepChanged
    {

        /// <summary>
        /// 在切换了配置的步骤时，会触发的委托事件。
        /// </summary>
        Action<CabConfigStepEnum> ConfigStepChanged { get; set; }

        /// <summary>
        /// 让配置机柜的所有步骤界面更新为目标步骤
        /// </summary>
        Action<CabConfigStepEnum> StepInto { get; set; }
    }
}
