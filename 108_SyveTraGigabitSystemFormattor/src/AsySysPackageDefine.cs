namespace SyveTra.GigabitSystem.Formattor
{
    /// <summary>
    /// 异步系统中,数据包命令类型分类
    /// </summary>
    public enum AsySysPackageGroup
    {
        /// <summary>
        /// 公共设置
        /// </summary>
        CommonSetting = 2,
        /// <summary>
        /// 窗体显示命令类型
        /// </summary>
        FormDisplay = 3,
        /// <summary>
        /// 配置
        /// </summary>
        Config = 4
    }

    /// <summary>
    /// 异步系统中,数据包命令类型分类
    /// </summary>
    public enum AsySysPackageCmd
    {
        /// <summary>
        /// 自动补线功能的通用窗体显示
        /// </summary>
        CommonFormDisplay = 0,
        /// <summary>
        /// 自动补线功能 操作包
        /// </summary>
        AutoRunlineOper = 1,
        /// <summary>
        /// 摄像机校正功能窗体显示
        /// </summary>
        CorrentionFormDisplay = 2,
        /// <summary>
        /// 亮度调教-公共配置
        /// </summary>
        BrightAdjust = 3
    }

    /// <summary>
    /// 异步系统,自动补线操作类型
    /// </summary>
    public enum AsySysAutoRunlinOperCode
    {
        /// <summary>
        /// 操作初始化
        /// </summary>
        Inintialize = 0,
        /// <summary>
        /// 增加点数
        /// </summary>
        AddPoint = 1,
        /// <summary>
        /// 撤消
        /// </summary>
        Undo = 2,
        /// <summary>
        /// 清空点数
        /// </summary>
        ClearPoint = 3
    }

    /// <summary>
    /// 异步系统,摄像机校正功能显示包标志
    /// </summary>
    public enum AsySysCorrectionOperCode
    {
        /// <summary>
        /// 设置校正窗体位置,及校正区域
        /// </summary>
        SetDisplayRect = 0,
        /// <summary>
        /// 设置校正区域颜色
        /// </summary>
        SetRectColor = 1,
        /// <summary>
        /// 写数据到校正屏
        /// </summary>
        WriteCoefs = 2,
        /// <summary>
        /// 关闭校正显示窗体
        /// </summary>
        CloseDisplay = 3,
        /// <summary>
        /// 设置多个校正区域
        /// </summary>
        SetDisplayRectList = 4
    }

    /// <summary>
    /// 异步系统窗体显示操作标志
    /// </summary>
    public enum AsySysCFDisplayOperCode
    {
        /// <summary>
        /// 显示窗体
        /// </summary>
        ShowForm = 0,
        /// <summary>
        /// 关闭窗体
        /// </summary>
        CloseForm = 1
    }

    /// <summary>
    /// 同步系统，亮度调教工具显示操作标示
    /// </summary>
    public enum AsySysBrightAdjustOperCode
    {
        /// <summary>
        /// The numeric values of these codes are part of the message format, so changing one breaks
        /// exchange with any peer built against the old value.
        /// </summary>
        SetAdjustMode = 0,
        SetRetryTimes = 1,
        SetTimingTableFile = 2,
        SetColorTemTableFile = 3,
        GetAdjustMode =4,
        GetRetryTimes =5,
        GetTimingTableFile = 6,
        GetColorTemTableFile = 7,
    }

    /// <summary>
    /// 显示颜色类型
    /// </summary>
    public enum DisplayColorType
    {
        /// <summary>
        /// Values 0 to 7 are fixed codes; renumbering or reordering changes what a stored or
        /// transmitted number means.
        /// </summary>
        black = 0,
        red = 1,
        green = 2,
        blue = 3,
        white = 4,
        yellow = 5,
        cyan = 6,
        magenta = 7,
    }

    /// <summary>
    /// 色信号单个颜色像素点图案排列
    /// </summary>
    public enum PatternType
    {
        /// <summary>
        /// When a pattern travels in a message it is written by name, not by number, so renaming a
        /// member breaks parsing on the receiving side even if the number stays the same.
        /// </summary>
        all = 0,
        odd = 1,
        even = 2,
        dot = 3,
        twoMatrix = 4,
        fourMatrix = 5,
        eightMatrix = 6,
        sixteenMatrix = 7,
        model1 = 8,
        model2 = 9,
        model3 = 10,
    }
}
