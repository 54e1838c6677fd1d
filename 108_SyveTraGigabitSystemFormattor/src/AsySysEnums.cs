/*
 * Numeric codes for the interaction system's packages. AsySysPackageCmd and AsySysPackageGroup
 * classify a package, and the four OperCode enums list individual operations. DisplayColorType and
 * PatternType describe what a display zone shows. Every member has an explicit value, so
 * reordering the members keeps the numbers unchanged.
 */
namespace SyveTra.GigabitSystem.Formattor
{
    /// <summary>
    /// 自动划线操作码
    /// </summary>
    public enum AsySysAutoRunlinOperCode
    {
        Inintialize = 0,
        AddPoint = 1,
        Undo = 2,
        ClearPoint = 3,
    }

    /// <summary>
    /// 亮度调节操作码
    /// </summary>
    public enum AsySysBrightAdjustOperCode
    {
        SetAdjustMode = 0,
        SetRetryTimes = 1,
        SetTimingTableFile = 2,
        SetColorTemTableFile = 3,
        GetAdjustMode = 4,
        GetRetryTimes = 5,
        GetTimingTableFile = 6,
        GetColorTemTableFile = 7,
    }

    /// <summary>
    /// 通用窗口显示操作码
    /// </summary>
    public enum AsySysCFDisplayOperCode
    {
        ShowForm = 0,
        CloseForm = 1,
    }

    /// <summary>
    /// 校正操作码
    /// </summary>
    public enum AsySysCorrectionOperCode
    {
        SetDisplayRect = 0,
        SetRectColor = 1,
        WriteCoefs = 2,
        CloseDisplay = 3,
        SetDisplayRectList = 4,
    }

    /// <summary>
    /// 数据包命令
    /// </summary>
    public enum AsySysPackageCmd
    {
        CommonFormDisplay = 0,
        AutoRunlineOper = 1,
        CorrentionFormDisplay = 2,
        BrightAdjust = 3,
    }

    /// <summary>
    /// 数据包分组
    /// </summary>
    public enum AsySysPackageGroup
    {
        /// <summary>
        /// The only group has the value 2, so default(AsySysPackageGroup), which is 0, matches no
        /// named member.
        /// </summary>
        CommonSetting = 2,
    }

    /// <summary>
    /// 显示颜色类型
    /// </summary>
    public enum DisplayColorType
    {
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
    /// 显示模式
    /// </summary>
    public enum PatternType
    {
        /// <summary>
        /// PatternType goes over the wire by member name in the display color zone datagram and is
        /// parsed back ignoring case, so renaming a member changes that text. The member all is the
        /// reader's fallback value.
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
