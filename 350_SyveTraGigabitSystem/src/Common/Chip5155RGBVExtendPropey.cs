/*
 * Holds the settings of four colour channels (red, green, blue and a second red) as
 * Chip5155ExtendProperty instances. Each channel copy covers both the fields that type adds and,
 * through its base call, the Chip5153ExtendProperty ones. CopyTo copies channel by channel into
 * another instance of this type. Clone fills a new instance through CopyTo, so each clone owns its
 * own channel objects.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5155扩展属性数据类
    /// </summary>
    public class Chip5155RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// 红色扩展属性
        /// </summary>
        public Chip5155ExtendProperty RedProperty = new Chip5155ExtendProperty();

        /// <summary>
        /// 绿色扩展属性
        /// </summary>
        public Chip5155ExtendProperty GreenProperty = new Chip5155ExtendProperty();

        /// <summary>
        /// 蓝扩展属性
        /// </summary>
        public Chip5155ExtendProperty BlueProperty = new Chip5155ExtendProperty();

        /// <summary>
        /// 第二红色扩展属性
        /// </summary>
        public Chip5155ExtendProperty VRedProperty = new Chip5155ExtendProperty();

        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <param name="obj">拷贝到目的obj, 如果objc为null 本方法返回false,如果objc不为null,本方法返回true 会覆盖Obj的实例属性</param>
        /// <returns>如果ObjC为空或拷贝失败返回false 拷贝成功返回true</returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Chip5155RGBVExtendPropey))
            {
                return false;
            }
            Chip5155RGBVExtendPropey currentData = (Chip5155RGBVExtendPropey)obj;
            // All four channel copies run even if an earlier one fails, and result ends false if
            // any one of them does. A null source channel throws, while a null target channel
            // returns false from that channel's CopyTo.
            bool result = true;
            if (!this.RedProperty.CopyTo(currentData.RedProperty))
            {
                result = false;
            }
            if (!this.GreenProperty.CopyTo(currentData.GreenProperty))
            {
                result = false;
            }
            if (!this.BlueProperty.CopyTo(currentData.BlueProperty))
            {
                result = false;
            }
            if (!this.VRedProperty.CopyTo(currentData.VRedProperty))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>浅复制的示例对象</returns>
        public override object Clone()
        {
            Chip5155RGBVExtendPropey newObj = new Chip5155RGBVExtendPropey();
            // Each Chip5155ExtendProperty channel returns what its base copy reports, so a failure
            // inside the Chip5153ExtendProperty part of any channel makes Clone return null.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
