using System;
using Nova.Correct.Algorithm.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 调节RGB值事件事件定义
    /// </summary>
    public class AdjustRGBValueEventArgs : EventArgs
    {
        /// <summary>
        /// 调节系数
        /// </summary>
        private Coefficient _adjusCoefficient;

        /// <summary>
        /// 调节RGB值构造函数
        /// </summary>
        public AdjustRGBValueEventArgs(Coefficient adjustCoefficient)
        {
            // The coefficient is stored as passed, with no check, so handlers receive exactly what
            // the code raising the event supplied, including null if that is what it passed.
            this._adjusCoefficient = adjustCoefficient;
        }

        /// <summary>
        /// 获取调节系数
        /// </summary>
        public Coefficient AdjustCoefficient
        {
            get { return _adjusCoefficient; }
            // The setter is public, so a handler can replace the coefficient. When one args object
            // is passed to every handler, later handlers and the code that raised the event see
            // the last value assigned here.
            set { _adjusCoefficient = value; }
        }
    }

    /// <summary>
    /// 调整RGB值范围结构体
    /// </summary>
    public struct AdjustRGBRange
    {
        /// <summary>
        /// 获取或设置红色最小值
        /// </summary>
        public int RedRMin { get; set; }

        /// <summary>
        /// 获取或设置红色绿色最小值
        /// </summary>
        public int RedGMin { get; set; }

        /// <summary>
        /// 获取或设置红色蓝色最小值
        /// </summary>
        public int RedBMin { get; set; }

        /// <summary>
        /// 获取或设置绿色红色最小值
        /// </summary>
        public int GreenRMin { get; set; }

        /// <summary>
        /// 获取或设置绿色绿色最小值
        /// </summary>
        public int GreenGMin { get; set; }

        /// <summary>
        /// 获取或设置绿色蓝色最小值
        /// </summary>
        public int GreenBMin { get; set; }

        /// <summary>
        /// 获取或设置蓝色红色最小值
        /// </summary>
        public int BlueRMin { get; set; }

        /// <summary>
        /// 获取或设置蓝色绿色最小值
        /// </summary>
        public int BlueGMin { get; set; }

        /// <summary>
        /// 获取或设置蓝色蓝色最小值
        /// </summary>
        public int BlueBMin { get; set; }

        /// <summary>
        /// 获取或设置白色时红色最小值
        /// </summary>
        public int WhiteRMin { get; set; }

        /// <summary>
        /// 获取或设置白色时绿色最小值
        /// </summary>
        public int WhiteGMin { get; set; }

        /// <summary>
        /// 获取或设置白色时蓝色最小值
        /// </summary>
        public int WhiteBMin { get; set; }

        /// <summary>
        /// 获取或设置白色时白色最小值
        /// </summary>
        public int WhiteMainMin { get; set; }

        /// <summary>
        /// 获取或设置红色最大值
        /// </summary>
        public int RedRMax { get; set; }

        /// <summary>
        /// 获取或设置红色绿色最大值
        /// </summary>
        public int RedGMax { get; set; }

        /// <summary>
        /// 获取或设置红色蓝色最大值
        /// </summary>
        public int RedBMax { get; set; }

        /// <summary>
        /// 获取或设置绿色红色最大值
        /// </summary>
        public int GreenRMax { get; set; }

        /// <summary>
        /// 获取或设置绿色绿色最大值
        /// </summary>
        public int GreenGMax { get; set; }

        /// <summary>
        /// 获取或设置绿色蓝色最大值
        /// </summary>
        public int GreenBMax { get; set; }

        /// <summary>
        /// 获取或设置蓝色红色最大值
        /// </summary>
        public int BlueRMax { get; set; }

        /// <summary>
        /// 获取或设置蓝色绿色最大值
        /// </summary>
        public int BlueGMax { get; set; }

        /// <summary>
        /// 获取或设置蓝色蓝色最大值
        /// </summary>
        public int BlueBMax { get; set; }

        /// <summary>
        /// 获取或设置白色时红色最大值
        /// </summary>
        public int WhiteRMax { get; set; }

        /// <summary>
        /// 获取或设置白色时绿色最大值
        /// </summary>
        public int WhiteGMax { get; set; }

        /// <summary>
        /// 获取或设置白色时蓝色最大值
        /// </summary>
        public int WhiteBMax { get; set; }

        /// <summary>
        /// 获取或设置白色时白色最大值
        /// </summary>
        public int WhiteMainMax { get; set; }
    }
    /// <summary>
    /// 调整RGB值结构体
    /// </summary>
    public struct AdjustRGBValue
    {
        /// <summary>
        /// 获取或设置红色
        /// </summary> 
        public int RedR { get; set; }
        /// <summary>
        /// 获取或设置红色绿色
        /// </summary>
        public int RedG { get; set; }
        /// <summary>
        /// 获取或设置红色蓝色
        /// </summary>
        public int RedB { get; set; }
        /// <summary>
        /// 获取或设置绿色红色
        /// </summary>
        public int GreenR { get; set; }
        /// <summary>
        /// 获取或设置绿色绿色
        /// </summary>
        public int GreenG { get; set; }
        /// <summary>
        /// 获取或设置绿色蓝色
        /// </summary>
        public int GreenB { get; set; }
        /// <summary>
        /// 获取或设置蓝色红色
        /// </summary>
        public int BlueR { get; set; }
        /// <summary>
        /// 获取或设置蓝色绿色
        /// </summary>
        public int BlueG { get; set; }
        /// <summary>
        /// 获取或设置蓝色蓝色
        /// </summary>
        public int BlueB { get; set; }
        /// <summary>
        /// 获取或设置白色时红色
        /// </summary>
        public int WhiteR { get; set; }
        /// <summary>
        /// 获取或设置白色时绿色
        /// </summary>
        public int WhiteG { get; set; }
        /// <summary>
        /// 获取或设置白色时蓝色
        /// </summary>
        public int WhiteB { get; set; }
        /// <summary>
        /// 获取或设置白色时白色
        /// </summary>
        public int WhiteMain { get; set; }
    }
}
