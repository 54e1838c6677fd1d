using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自动上传开关状态的相关数据类。
    /// </summary>
    public class AutoCorrectLightUploadEventArgs : EventArgs
    {
        /// <summary>
        /// 判断自动上传开关是否状态
        /// </summary>
        public bool AutoCorrectLightUpload { get; set; }

        /// <summary>
        /// 判断低灰调校自动上传开关是否状态
        /// </summary>
        public bool AutoHotCorrectLightUpload { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AutoCorrectLightUploadEventArgs"/> class.
        /// </summary>
        /// <param name="autoCorrectLightUpload">if set to <c>true</c> [automatic correct light upload].</param>
        /// <param name="autoHotCorrectLightUpload">if set to <c>true</c> [automatic hot correct light upload].</param>
        public AutoCorrectLightUploadEventArgs(bool autoCorrectLightUpload, bool autoHotCorrectLightUpload)
        {
            // Both flags are auto-properties with public setters, so a handler can change them
            // after the constructor sets them. There is no validation.
            AutoCorrectLightUpload = autoCorrectLightUpload;
            AutoHotCorrectLightUpload = autoHotCorrectLightUpload;
        }
    }
}
