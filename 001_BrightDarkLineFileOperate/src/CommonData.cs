using System;
using System.Runtime.InteropServices;

namespace BrightDarkLineFileOperate
{
    /// <summary>
    /// 整个明暗线修正概要文件的头信息[<br />
    /// fileVersion	                    <br />文件版本号（非TV）
    /// screenSize                      <br />当前屏幕分辨率信息
    /// len                             <br />修正量数据占用长度
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CoefFileHeader
    {
        /// <summary>
        /// With Pack = 1 there is no padding: the version byte is at offset 0, the width at 1, the
        /// height at 5 and len at 9, for 17 bytes in total.
        /// </summary>
        public byte fileVersion;
        public int screenWidth;
        public int screenHeight;
        /// <summary>
        /// 修正量数据占用长度
        /// </summary>
        public Int64 len;
    }

    /// <summary>
    /// [修正量概要文件]的文件头（第二种方案）<br />
    /// len                             <br />修正量数据占用长度
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AreaCoefFileHeader
    {
        /// <summary>
        /// With Pack = 4, the four ints take offsets 0 to 15 and len starts at 16, for 24 bytes.
        /// The end coordinates are inclusive.
        /// </summary>
        public int startX;
        public int startY;
        public int endX;
        public int endY;
        /// <summary>
        /// Byte count of the area data, which is width * height * 2.
        /// </summary>
        public Int64 len;

    }


    /// <summary>
    /// 操作结果反馈
    /// </summary>
    public enum FileOperateResult
    {
        /// <summary>
        /// 成功完成操作
        /// </summary>
        Success = 0,

        /// <summary>
        /// 操作文件不存在
        /// </summary>
        FileIsNotExist = -1,


        /// <summary>
        /// 像素超出了文件分辨率范围
        /// </summary>
        OutOfResolutionRange = -2,

        /// <summary>
        /// 像素超出了文件长度
        /// </summary>
        OutOfDataLength = -3,

        /// <summary>
        /// 实际的数据长度与系统屏幕分辨率不吻合
        /// </summary>
        DataLengthError = -4,

        /// <summary>
        /// 解密失败
        /// </summary>
        DecryptError = -5,

        /// <summary>
        /// 加密失败
        /// </summary>
        EncryptError = -6,

        /// <summary>
        /// 文件操作出现异常
        /// </summary>
        RaiseAnException = -7,
    }
}
