namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Members of the coefficient-adjust page that its host (UC_AdjustAreaCoef) calls and no file
    /// of the tree declares.
    /// </summary>
    public partial class UC_CoefAdjustNew
    {
        /// <summary>上传和保存系数按钮是否可用（多层调整回退时关闭）</summary>
        public void SetSaveUploadEnabled(bool enabled)
        {
            this.crystalButton_uploadCoef.Enabled = this.crystalButton_saveCoefs.Enabled = enabled;
        }
    }
}
