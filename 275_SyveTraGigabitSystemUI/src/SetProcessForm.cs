namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 进度窗体提示文字的语言键：名字即语言表中的键（ToString 后查表）。
    /// No file of the tree numbers them: codes from the 0x4400 block.
    /// </summary>
    public enum SetProcessForm
    {
        /// <summary>选择应用区域</summary>
        SelectedApplyArea = 0x4402,
        /// <summary>正在上传系数</summary>
        BusyUploadCoefs = 0x4403,
        /// <summary>系数加载失败</summary>
        CofeLoadFail = 0x4404,
        /// <summary>系数加载成功</summary>
        CofeLoadOK = 0x4405,
        /// <summary>发送参数失败</summary>
        SendParamsError = 0x4406,
        /// <summary>发送参数成功</summary>
        SendParamsSuccessful = 0x4407,
    }
}
