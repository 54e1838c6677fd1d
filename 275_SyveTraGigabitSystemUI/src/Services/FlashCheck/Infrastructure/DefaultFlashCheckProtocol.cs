/*
 * Supplies the fixed register addresses, command values and response sizes the Flash check uses to
 * talk to scan boards. Addresses come straight from AddressMapping. The two length methods give
 * the byte counts that DefaultFlashCheckParser requires: 4 bytes per Flash for check results and
 * 16 per Flash for coefficient validity.
 */
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.UI.Services.FlashCheck.Abstractions;

namespace SyveTra.GigabitSystem.UI.Services.FlashCheck.Infrastructure
{
    /// <summary>
    /// 默认Flash协议描述符实现
    /// </summary>
    public sealed class DefaultFlashCheckProtocol : IFlashCheckProtocol
    {
        /// <summary>
        /// 校验命令起始地址
        /// </summary>
        public uint StartCommandAddress
        {
            get { return AddressMapping.CheckModuleFlashCmdAddr; }
        }

        /// <summary>
        /// 拓扑数据读取地址
        /// </summary>
        public uint TopologyAddress
        {
            get { return AddressMapping.LightPlankFlashTopologyAddr; }
        }

        /// <summary>
        /// 检查结果读取地址
        /// 读取模块Flash检查结果的起始地址（状态码） 
        /// </summary>
        public uint CheckResultAddress
        {
            // The status data to read starts 0x0010 (16) bytes past the check-result base address.
            get { return AddressMapping.CheckModuleFlashResultAddr + 0x0010; }
        }

        /// <summary>
        /// Flash系数有效性读取地址
        /// </summary>
        public uint CoefValidityAddress
        {
            get { return AddressMapping.LightPlankFlashCoefValidityAddr; }
        }

        /// <summary>
        /// Flash系数正确性读取地址
        /// </summary>
        public uint CoefCorrectnessAddress
        {
            get { return AddressMapping.LightPlankFlashCoefCorrectnessAddr; }
        }
        /// <summary>
        /// 拓扑读取期望长度
        /// </summary>
        public int TopologyLength
        {
            // A fixed occupancy rather than a size computed from rows and columns, because the row
            // and column counts are only known from bytes inside the topology reply.
            get { return AddressMapping.LightPlankFlashTopologyOccupancy; }
        }

        /// <summary>
        /// 获取检测命令值
        /// </summary>
        /// <param name="mode">Flash检查模式</param>
        /// <returns>检测命令值整数</returns>
        public int CheckCommandValue(FlashCheckMode mode)
        {
            //快速检查返回5
            //全量检查返回4
            return mode == FlashCheckMode.QuickCheck ? 5 : 4;
        }
        /// <summary>
        /// 获取灯板 Flash 校验命令值。
        /// </summary>
        /// <param name="tier">灯板 Flash 校验档位。</param>
        /// <param name="mode">Flash 检查模式。</param>
        /// <returns>通过控制字发送到下位机的命令值。</returns>
        public int LightPlankVerifyCommandValue(LightPlankFlashVerifyTier tier, FlashCheckMode mode)
        {
            // Hardware-only checks keep the mode-dependent value (5 for quick, 4 for full). The
            // two coefficient tiers use fixed values 9 and 10 regardless of mode.
            switch (tier)
            {
                case LightPlankFlashVerifyTier.FlashHardwareOnly:
                    return CheckCommandValue(mode);
                case LightPlankFlashVerifyTier.FlashAndCoefValidity:
                    return 9;
                case LightPlankFlashVerifyTier.FlashCoefValidityAndCorrectness:
                    return 10;
                default:
                    // An unrecognised tier falls back to the hardware-only command for the given
                    // mode.
                    return CheckCommandValue(mode);
            }
        }

        /// <summary>
        /// 计算校验结果长度
        /// </summary>
        /// <param name="rows">Flash行数</param>
        /// <param name="cols">Flash列数</param>
        /// <returns>校验结果长度</returns>
        public int CheckResultLength(int rows, int cols)
        {
            // For example, 2 rows by 3 columns gives 24 bytes, which is the multiple of 4 that
            // ParseCheckResults requires.
            return rows * cols * 4;
        }

        /// <summary>
        /// 计算系数有效性数据长度
        /// 这个的长度有点长日志实际读取下来的不一定需要这么长
        /// </summary>
        /// <param name="rows">Flash行数</param>
        /// <param name="cols">Flash列数</param>
        /// <returns>系数有效性数据长度</returns>
        public int CoefValidityDataLength(int rows, int cols)
        {
            // Matches the 16-byte stride both coefficient parsers require; 2 by 3 Flashes gives 96
            // bytes.
            return rows * cols * 16;
        }
    }
}
