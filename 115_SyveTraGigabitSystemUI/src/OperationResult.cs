/*
 * Delegates and enums shared across the UI: four file-event delegate signatures, selection modes
 * and border positions, gamma and file operation kinds, send areas, and the three-state code
 * NewAdjustLines uses to pair stop and resume notifications.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// FileWather_OnChanged in NewAdjustLines has this (filepath, name) signature.
    /// </summary>
    public delegate void CreatedHandle(string filepath, string name);
    public delegate void ChangedHandle(string filepath, string name);
    public delegate void DeletedHandle(string filepath, string name);
    public delegate void RenamedHandle(string filepath, string name);

    public enum SelectType
    {
        Click,
        Rect,
    }

    /// <summary>
    /// SelectBorderType is the only enum here marked Serializable.
    /// </summary>
    [Serializable]
    public enum SelectBorderType
    {
        /// <summary>
        /// 左上角的点
        /// </summary>
        LeftTopPoint,
        /// <summary>
        /// 上边界
        /// </summary>
        TopBorder,

        /// <summary>
        /// 右上角的点
        /// </summary>
        RightTopPoint,

        /// <summary>
        /// 左边界
        /// </summary>
        LeftBorder,

        /// <summary>
        /// 右边界
        /// </summary>
        RightBorder,

        /// <summary>
        /// 左下角的点
        /// </summary>
        LeftBottomPoint,

        /// <summary>
        /// 下边界
        /// </summary>
        BottomBorder,

        /// <summary>
        /// 右下角的点
        /// </summary>
        RightBottomPoint,

    }

    public enum GammaOperaterType
    {
        Read,
        Write,
    }

    public enum FileOpretionType
    {
        Recovery,
        Repeal,
    }

    public enum SendArea
    {
        UserArea,
        MerchantArea,
        FactoryArea,
    }

    /// <summary>
    /// NoSend at the start of each run, SendStop once a stop has been raised, and SendResume once
    /// its resume has been raised; a resume is sent only from SendStop.
    /// </summary>
    public enum SendResumeCode
    { 
        NoSend,
        SendStop,
        SendResume,
    }
}
