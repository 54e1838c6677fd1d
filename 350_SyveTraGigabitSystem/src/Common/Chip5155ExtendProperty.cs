/*
 * Extends the Chip5153ExtendProperty settings of one colour channel with two more values, an
 * optimisation flag and a gamma preset byte, and raises a change notice on each assignment. CopyTo
 * writes these two onto the target and then hands the rest of the copy to the base class. Clone
 * relies on that chain to fill a fresh instance.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5155 扩展属性数据类
    /// </summary>
    public class Chip5155ExtendProperty : Chip5153ExtendProperty
    {
        /// <summary>
        /// 优化使能 0 DisEnable 1 enable
        /// </summary>
        private bool _optimizationEnable;

        /// <summary>
        /// 优化使能 0 DisEnable 1 enable
        /// </summary>
        public bool OptimizationEnable
        {
            get
            {
                return this._optimizationEnable;
            }

            set
            {
                // The setter stores the value and then notifies, with no check for an unchanged
                // value.
                this._optimizationEnable = value;
                this.NotifyPropertyChanged("OptimizationEnable");
            }
        }

        private byte _gammaPresetType;

        /// <summary>
        /// The setter accepts any byte from 0 to 255 without validation, and a new instance starts
        /// at 0.
        /// </summary>
        public byte GammaPresetType
        {
            get { return this._gammaPresetType; }
            set
            {
                this._gammaPresetType = value;
                this.NotifyPropertyChanged("GammaPresetType");
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Chip5155ExtendProperty()
        {

        }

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
            if (!(obj is Chip5155ExtendProperty))
            {
                return false;
            }

            Chip5155ExtendProperty currentData = (Chip5155ExtendProperty)obj;
            // The two values added here are written before the base copy runs, so they reach the
            // target even if base.CopyTo later returns false.
            currentData.OptimizationEnable = this.OptimizationEnable;
            currentData.GammaPresetType = this.GammaPresetType;
            // The result is whatever the base CopyTo reports for the same object; the null and
            // wrong-type cases have already returned false above.
            return base.CopyTo(obj);
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>浅复制的示例对象</returns>
        public override object Clone()
        {
            Chip5155ExtendProperty newObj = new Chip5155ExtendProperty();
            // A false result from the chained CopyTo makes Clone return null, even though the
            // fields written before the base call were already set on newObj.
            if (this.CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }
    }
}
