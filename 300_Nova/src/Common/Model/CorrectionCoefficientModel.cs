using System.Collections.Generic;
using Common.Params;

namespace Common.Model
{
    /// <summary>
    /// Coefficient blocks for one unit keyed by Cid.
    /// </summary>
    public class CorrectionCoefficientModel
    {
        //cid 
        public ulong Cid { get; set; }

        /// <summary>
        /// No initializer, so this is null until assigned.
        /// </summary>
        public List<CoefficientInfo> CoefficientList { get; set; }

    }

    /// <summary>
    /// Point and Size resolve to the Common.Model classes declared in this file, not the WPF or
    /// System.Drawing types of the same name.
    /// </summary>
    public class CoefficientInfo
    {
        /// <summary>
        /// 系数
        /// </summary>
        public string Coefficient { get; set; }

        /// <summary>
        /// 区域
        /// </summary>
        public Area Area { get; set; }
    }

    /// <summary>
    /// 区域
    /// </summary>
    public class Area
    {
        /// <summary>
        /// 获取或设置此系数块的坐标点。
        /// </summary>
        public Point Point { get; set; }

        /// <summary>
        /// 获取或设置此系数块的尺寸。
        /// </summary>
        public Size Size { get; set; }
    }

    /// <summary>
    /// 点
    /// </summary>
    public class Point
    {


        /// <summary>
        /// 获取或设置点的X坐标值。  值可以为负数或正数。
        /// </summary>
        public int X
        {
            get;
            set;
        }



        /// <summary>
        /// 获取或设置点的Y坐标值。   值可以为负数或正数。
        /// </summary>
        public int Y { get; set; }


    }

    /// <summary>
    /// 区域尺寸
    /// </summary>
    public class Size
    {
        /// <summary>
        /// 此系数块的宽度.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 此系数块的高度.
        /// </summary>
        public int Height { get; set; }
    }

}
