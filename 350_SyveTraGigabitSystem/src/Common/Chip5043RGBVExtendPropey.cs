/*
 * Holds MBI5043 settings for four colour channels (red, green, blue and a second red), each in its
 * own ChipMBI5043ExtendProperty instance created with the object. CopyTo pushes each channel's
 * values into the matching channel object of another instance. Clone builds a fresh instance and
 * fills it through CopyTo, so the clone gets its own channel objects rather than sharing the
 * source's.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5043扩展属性数据类
    /// </summary>
    public class Chip5043RGBVExtendPropey : ChipBaseExtendPropey
    {
        /// <summary>
        /// 红色扩展属性
        /// </summary>
        public ChipMBI5043ExtendProperty RedProperty = new ChipMBI5043ExtendProperty();

        /// <summary>
        /// 绿色扩展属性
        /// </summary>
        public ChipMBI5043ExtendProperty GreenProperty = new ChipMBI5043ExtendProperty();

        /// <summary>
        ///蓝色扩展属性
        /// </summary>
        public ChipMBI5043ExtendProperty BlueProperty = new ChipMBI5043ExtendProperty();

        /// <summary>
        ///红色扩展属性
        /// </summary>
        public ChipMBI5043ExtendProperty VRedProperty = new ChipMBI5043ExtendProperty();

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
            // The is test also accepts subclasses of this type, but only the four channels
            // declared here are copied into them.
            if (!(obj is Chip5043RGBVExtendPropey))
            {
                return false;
            }
            Chip5043RGBVExtendPropey currentData = (Chip5043RGBVExtendPropey)obj;
            // The copy attempts all four channels even after one fails, and result only records
            // that at least one of them returned false. A null channel on the source side throws,
            // while a null channel on the target makes ChipMBI5043ExtendProperty.CopyTo return
            // false.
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
            Chip5043RGBVExtendPropey newObj = new Chip5043RGBVExtendPropey();
            // A new instance's channels are non-null and of the right type, so this fails only
            // when a channel copy reports false. In that case Clone returns null instead of a
            // partly filled object.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
