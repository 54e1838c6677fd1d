/*
 * Enumerations for controller settings: display mode, mirroring by rotation angle, start-up
 * position, virtual pixel mode and buffer full or empty state, each backed by Int32 with explicit
 * values counting up from zero.
 */
using System;
using log4net;

namespace Nova.IO.Communication
{
    /// <summary>
    /// Explicit values fix each member's integer, so reordering members leaves stored or
    /// transmitted values unchanged.
    /// </summary>
    public enum DisplayModeType:Int32
    {
        Black = 0,
        SplashScreen = 1,
        NoDVI = 2,
        Normal = 3,
    }


    /// <summary>
    /// 镜像模式
    /// </summary>
    public enum MirrorType : Int32
    {
        Original = 0,
        Angle90 = 1,
        Angle180 = 2,
        Angle270 = 3
    }

    /// <summary>
    /// 开机模式类型
    /// </summary>
    public enum StartModeType : Int32
    {
        ZeroPosition = 0,//起始零点开机
        SelfSavedPos = 1,//上次掉电位置开机
        LayoutPos = 2,//屏图中位置开机
    }

    /// <summary>
    /// 虚拟模式类型
    /// </summary>
    public enum VirtualModeType : Int32
    {
        FourLightVirtualMode1 = 0,
        FourLightVirtualMode2 = 1,
        ThreeLightVirtualMode = 2,
    }

    /// <summary>
    /// 缓存满空类型
    /// </summary>
    public enum BufferType : Int32
    {
        Full = 0,
        Empty = 1
    }
}
