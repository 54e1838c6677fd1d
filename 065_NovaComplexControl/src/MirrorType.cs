using System.ComponentModel;

namespace Nova.ComplexControl
{
    /// <summary>
    /// 镜像类型
    /// </summary>
    public enum MirrorType
    {
        /// <summary>
        /// Flips horizontally, left to right; the Description holds the display text.
        /// </summary>
        [Description("左右镜像")]
        RightLeftMirror = 0,

        [Description("上下镜像")]
        UpDownMirror = 1,
        // No mirroring, which the common irregular screen page of 276 sets; no code in the tree (numbered apart).
        NONE = 0x5380,
    }
}
