/*
 * Plain field container for the gamma settings of a video source: base address, bit depth, source
 * mode, on/off state, table length and a 22-bit switch.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class GammaAddrInfo
    {
        //Gamma统一基址
        public Int32 GammaAddr;

        //视频源位深
        public GammaBitDepth BitDepth;

        //视频源模式
        public VideoSourceMode SourceMode;

        //视频源的状态（打开或关闭）
        public GammaState State;

        //视频源的矫正系数表长度
        public Int32 GammaTableLength;

        //是否启用22bit
        public bool Switch22bit;
    }
}
