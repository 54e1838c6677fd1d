/*
 * Event data for brightness reads and writes on one screen, plus an exception tied to a screen
 * address. Each event args type takes all of its values in its constructor. Their properties keep
 * public setters, so a handler can still change them afterwards, while BrightException exposes its
 * address read-only.
 */
using System;
using Monitor.BLL.Common;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 读取亮度成功返回参数
    /// </summary>
    public class ReadBrightEventArgs : EventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReadBrightEventArgs(ScreenAddress address, bool isSuccessed, byte brightValue)
        {
            this.Address = address;
            this.IsSuccessed = isSuccessed;
            // The value is stored as given whatever IsSuccessed says, since the constructor does
            // no checks.
            this.BrightValue = brightValue;
        }
        /// <summary>
        /// 屏体地址
        /// </summary>
        public ScreenAddress Address
        {
            get;
            set;
        }
        /// <summary>
        /// 是否读取成功
        /// </summary>
        public bool IsSuccessed
        {
            get;
            set;
        }

        /// <summary>
        /// 亮度值
        /// </summary>
        public byte BrightValue
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 设置亮度成功返回参数
    /// </summary>
    public class SetBrightEventArgs : EventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SetBrightEventArgs(ScreenAddress address, bool isSuccessed, SetBrightType sType, byte brightValue)
        {
            // Beyond what ReadBrightEventArgs holds, this also records the SetBrightType the write
            // used.
            this.Address = address;
            this.IsSuccessed = isSuccessed;
            this.SType = sType;
            this.BrightValue = brightValue;
        }
        /// <summary>
        /// 是否写入成功
        /// </summary>
        public bool IsSuccessed
        {
            get;
            set;
        }

        /// <summary>
        /// 屏体地址
        /// </summary>
        public ScreenAddress Address
        {
            get;
            set;
        }

        /// <summary>
        /// 设置亮度的类型
        /// </summary>
        public SetBrightType SType
        {
            get;
            set;
        }

        /// <summary>
        /// 亮度值
        /// </summary>
        public byte BrightValue
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 亮度控制异常
    /// </summary>
    public class BrightException : Exception
    {
        /// <summary>
        /// Can be set only through the constructor below, so the screen an exception refers to
        /// cannot change after it is thrown.
        /// </summary>
        public ScreenAddress Address
        {
            get;
            private set;
        }
        /// <summary>
        /// message becomes the base Exception.Message; address is kept alongside it for handlers
        /// that need to know which screen failed.
        /// </summary>
        public BrightException(ScreenAddress address, string message)
            : base(message)
        {
            this.Address = address;
        }
    }
}
