/*
 * Holds the identification indices, name, screen rectangle, display flags and attached module list
 * for one grid cell, and copies its fields into another instance. Clone builds a default instance
 * and fills it through CopyTo, so both paths share one copy routine. CopyTo returns false only
 * when the target is null.
 */
using System.Drawing;
using System.Collections.Generic;

namespace Nova.Control
{
    public class DragRectGridInfo
    {
        #region ◆◇◆◇◆ 属性: Dmp/Dmx等识别数据 ◆◇◆◇◆
        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackgroundColor { get; set; } = Color.Transparent;

        /// <summary>
        /// 单体物体所发送的报文编号
        /// </summary>
        public byte SenderIndex = 0;

        /// <summary>
        /// 单体物体实际连接的端口号
        /// </summary>
        public byte PortIndex = 0;

        /// <summary>
        /// 单体物体实际连接的连接号
        /// </summary>
        public ushort ConnectIndex = 0;
        #endregion

        #region ◆◇◆◇◆ 属性: GUI相关 ◆◇◆◇◆
        /// <summary>
        /// 单体的描述词汇
        /// </summary>
        public string Name = "";

        /// <summary>
        /// GUI界面的一个单体物体的坐标
        /// </summary>
        public Rectangle Region = Rectangle.Empty;

        /// <summary>
        /// 标记配置区域信息
        /// </summary>
        public bool TagInfo = false;

        /// <summary>
        /// 信息提示颜色
        /// </summary>
        public Color TagInfo_Color = Color.Red;

        /// <summary>
        /// 默认为不显示
        /// </summary>
        public bool IsShowModule { get; set; } = false;

        /// <summary>
        /// 附加内容
        /// </summary>
        public List<ModuleInfo> ModuleInfos { get; set; }= new List<ModuleInfo>();
        #endregion

        #region ◆◇◆◇◆ 属性: 扩展信息 ◆◇◆◇◆
        /// <summary>
        /// 自定义对象
        /// </summary>
        public object CustomObj;
        #endregion

        public object Clone()
        {
            DragRectGridInfo newInfo = new DragRectGridInfo();
            CopyTo(newInfo);
            return newInfo;
        }

        public bool CopyTo(object obj)
        {
            // A null argument casts to null and returns false below, but an object of another type
            // throws InvalidCastException here.
            DragRectGridInfo newInfo = (DragRectGridInfo)obj;

            // 空值判断
            if (newInfo == null) { return false; }

            newInfo.SenderIndex = this.SenderIndex;
            newInfo.PortIndex = this.PortIndex;
            newInfo.ConnectIndex = this.ConnectIndex;
            newInfo.Name = this.Name;
            newInfo.TagInfo = this.TagInfo;
            // Rectangle is a struct, so the target gets its own copy of the region.
            newInfo.Region = this.Region;
            // Reference members are assigned, not duplicated, so the copy and the source share the
            // same custom object and the same module list; adding a ModuleInfo through one is seen
            // through the other.
            newInfo.CustomObj = this.CustomObj;
            newInfo.ModuleInfos = this.ModuleInfos;

            return true;
        }
    }
}
