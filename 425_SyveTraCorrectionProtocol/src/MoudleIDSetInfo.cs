/*
 * Carries module ID settings, namely a pixel area, the module width and height, and an array of
 * module ID strings. Both classes are marked Serializable.
 */
using System;

namespace SyveTra.CorrectionProtocol
{
    [Serializable]
    public class MoudleIDSetInfo
    {
        /// <summary>
        /// 模组区域
        /// </summary>
        public PixelArea2 PixelArea { get; set; }

        /// <summary>
        /// 模组大小
        /// </summary>
        public ModuleWidthAndHeight ModuleSize { get; set; }

        /// <summary>
        /// 模组ID切换按钮
        /// </summary>
        public string[] ModuleIDArr { get; set; }
    }

    [Serializable]
    public  class ModuleWidthAndHeight
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
