using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LEDScreenConfig
    {
        /// <summary>
        /// 上传备份文件 (the main program calls it at start with "LCT启动", 20). PLACEHOLDER: which backup files go to
        /// the cloud host, and what the number limits, is known nowhere in the tree; the call is logged, nothing is sent.
        /// </summary>
        public static void UploadBakFile(string reason, int count)
        {
            SystemLogCtrl.Info("UploadBakFile " + reason + " " + count + ": no backup upload in this build");
        }
    }
}
