/*
 * Adds the before-start commands, the file list and the end commands to the base parameter.
 * GetClone is declared new, so a call through a HardwareUpdateParamBase reference runs the base
 * version instead.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class UpdateParam : HardwareUpdateParamBase
    {
        /// <summary>
        /// 之前发送配置集合
        /// </summary>
        public List<PackConfig> BeforeStartCmd { get; set; }
        /// <summary>
        /// 发送文件配置集合
        /// </summary>
        public List<StepFileConfig> FileConfigList { get; set; }
        /// <summary>
        /// 发送之后集合
        /// </summary>
        public List<PackConfig> EndSendCmd { get; set; }

        public new UpdateParam GetClone()
        {
            UpdateParam stepParamBase = LClone.GetClone(this);
            return stepParamBase;
        }
    }
}
