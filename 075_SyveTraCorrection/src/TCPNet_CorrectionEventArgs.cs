/*
 * Defines the parameter classes for correction commands. Each one subclasses CorrectionEventArgs
 * and adds only auto-implemented properties with public get and set and no logic, so one side
 * fills the values and the other reads them back. The instances share no state, and nothing is
 * checked when a value is assigned.
 */
using System.Drawing;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    #region SetCorrectionScreenID /* 设置受矫正屏幕索引 - SetCorrectionScreenIndexEventArgs */

    /// <summary>
    /// 设置受矫正屏幕索引命令参数类
    /// </summary>
    public class SetCorrectionScreenIndexEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 受矫正屏幕索引
        /// </summary>
        public int CorrectionScreenIndex
        {
            // No range check is done, so any int, including a negative one, is stored. An unset
            // instance reads 0.
            get;
            set;
        }
    }
    #endregion

    #region SetCorrectionScreenName /* 设置受矫正屏幕名称 - SetCorrectionScreenNameEventArgs */

    /// <summary>
    /// 设置受矫正屏幕名称命令参数类
    /// </summary>
    public class SetCorrectionScreenNameEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 受矫正屏幕名称
        /// </summary>
        public string CorrectionScreenName
        {
            // Reads null until assigned. An empty string is stored as given.
            get;
            set;
        }
    }
    #endregion

    #region GetDisplayCountNew /* 获取所有屏幕名称列表 - GetDisplayCountNewEventArgs */

    /// <summary>
    /// 获取所有屏幕名称列表命令参数类
    /// </summary>
    public class GetDisplayCountNewEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 屏幕显示名称的列表
        /// </summary>
        public System.Collections.Generic.List<string> DisplayList
        {
            // The setter stores the list reference, so later changes to that list by its holder
            // show through this property. Reads null until assigned.
            get;
            set;
        }
    }
    #endregion

    #region SetCurrentScreenUseMode /* 设置整个大屏幕使用方式 - SetCurrentScreenUseModeEventArgs */

    /// <summary>
    /// 设置整个大屏幕使用方式的命令参数类
    /// </summary>
    public class SetCurrentScreenUseModeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 大屏幕使用方式
        /// </summary>
        public ScreenOperationMode ScreenOperationModeValue { get; set; }
    }
    #endregion

    #region SetUploadCoefsMode /* 设置修正数据的上传类型 - SetUploadCoefsModeEventArgs */

    /// <summary>
    /// 设置修正数据的上传类型命令参数类
    /// </summary>
    public class SetUploadCoefsModeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 修正系数的上传类型
        /// </summary>
        public int ModeType
        {
            // Any int is accepted without validation. The unset value is 0.
            get;
            set;
        }
    }
    #endregion

    #region GetControllerVersion /* 获取系统配置卡控制器版本号 - GetControllerVersionEventArgs */

    /// <summary>
    /// 获取系统配置卡控制器版本号命令参数类
    /// </summary>
    public class GetControllerVersionEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 控制器版本号
        /// </summary>
        public string ControllerVersion
        {
            // Reads null until a value is assigned.
            get;
            set;
        }
    }
    #endregion

    #region SetCustomBitmap /* 设置矫正过程中画面选择 - SetCustomBitmapEventArgs */

    /// <summary>
    /// 设置矫正过程中画面选择命令参数类
    /// </summary>
    public class SetCustomBitmapEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 校正过程中黑色背景上最中央区域显示区域
        /// </summary>
        public Rectangle DrawArea
        {
            // Rectangle is a struct, so the getter returns a copy. Writing DrawArea.Width in place
            // does not compile, so assign a whole new Rectangle instead. The unset value has all
            // four fields zero.
            get;
            set;
        }

        /// <summary>
        /// 校正过程中显示Bitmap形式
        /// </summary>
        public CustomBMShowMode ShowMode
        {
            // The unset value is the enum's zero value.
            get;
            set;
        }

        /// <summary>
        /// 图片完整路径
        /// </summary>
        public string BitmapFileName
        {
            // The path is stored as given, with no check that the file exists.
            get;
            set;
        }
    }
    #endregion

    #region SetReloadCoefficientsEventArgs /* 设置重新加载系数 - SetReloadCoefficientsEventArgs */

    /// <summary>
    /// 设置重新加载系数的命令参数类
    /// </summary>
    public class SetReloadCoefficientsEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 重新加载系数的区域
        /// </summary>
        public Rectangle AreaReload
        {
            // The same rule as DrawArea applies: replace the whole Rectangle, since its fields
            // cannot be set through the property.
            get;
            set;
        }
    }
    #endregion
}
