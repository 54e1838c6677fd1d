/*
 * Holds one sender's DVI images keyed by DVI index, each with its size and origin;
 * CorrectSingleDVISenderDviRegion shifts SingleDviX/Y and SetILEDDisplayInfoXandY reads them back.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public class SingleDVISenderDviRegion
    {
        #region 构造函数
        public SingleDVISenderDviRegion()
        {
            // Starts empty rather than null; readers still check for null because the field is
            // public and can be replaced.
            SingleDVIOffsetsDic = new Dictionary<byte, SingleDVIOffset>();
        }
        #endregion
        /// <summary>
        /// 单个DVI信息的字典
        /// </summary>
        public Dictionary<byte, SingleDVIOffset> SingleDVIOffsetsDic;
        /// <summary>
        /// 单个DVI的信息
        /// </summary>
        public class SingleDVIOffset
        {
            /// <summary>
            /// 此DVI口图像的宽
            /// </summary>
            public ushort DviWidth;
            /// <summary>
            /// 此DVI口图像的高
            /// </summary>
            public ushort DviHeight;
            /// <summary>
            /// 此DVI口图像的X坐标
            /// </summary>
            public ushort SingleDviX;
            /// <summary>
            /// 此DVI口图像的Y坐标
            /// </summary>
            public ushort SingleDviY;
        }
    }
}
