/*
 * Hands out chip-specific UI controls (extension page, capability page, auto-set home page and
 * decode-mode page) by passing every request to one shared static ChipUIReverberator instance. The
 * single-argument overloads pass the chip type straight through. The versioned overloads first
 * check the library version with ChipVersionManagement.ChipLibVersionMatch and use the version it
 * reports when the check fails. If no control exists for the resulting version, they fall back to
 * the type-only control.
 */
namespace SyveTra.GigabitSystem.ChipMaker
{
    #region using

    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI;
    using SyveTra.GigabitSystem.UI.NewChip;

    #endregion using

    /// <summary>
    /// 不同芯片差异化制造.
    /// </summary>
    public class ChipUIMaker
    {
        #region 成员变量
        /// <summary>
        /// 不同芯片的"不同UI"产生者.
        /// </summary>
        private static ChipUIReverberator _chipReverberator = new ChipUIReverberator();
        #endregion 成员变量

        # region 公共方法体

        /// <summary>
        /// 制造芯片扩展页面.
        /// </summary>
        /// <returns>扩展页面.</returns>
        /// <param name="chipType">芯片类型.</param>
        public static UC_ChipExtendBase GetChipExtendUserControl(ChipType chipType)
        {
            // Returns the version-independent extension page for the chip type; the versioned
            // overload below uses this as its fallback.
            return _chipReverberator.GetChipExtendUserControl(chipType);
        }

        /// <summary>
        /// 制造芯片能力集配置页面.
        /// </summary>
        /// <returns>芯片能力集配置页面.</returns>
        /// <param name="chipType">芯片类型.</param>
        public static UC_Capability_Base GetChipCapabilityUserControl(ChipType chipType)
        {
            return _chipReverberator.GetChipCapabilityUserControl(chipType);
        }

        /// <summary>
        /// 智能设置界面.
        /// </summary>
        /// <param name="chipType">芯片类型.</param>
        /// <returns>智能设置界面.</returns>
        public static UC_AutoSetStepHomeBase GetAutoSetStepHomeBaseControl(ChipType chipType)
        {
            return _chipReverberator.GetAutoSetStepHomeBaseControl(chipType);
        }

        /// <summary>
        /// 制造芯片扩展页面.
        /// </summary>
        /// <param name="chipType">芯片类型.</param>
        /// <param name="chipLibVersion">芯片库版本.</param>
        /// <returns>扩展页面.</returns>
        public static UC_ChipExtendBase GetChipExtendUserControl(ChipType chipType, byte chipLibVersion)
        {
            // chipLibVer keeps the requested version unless the match check below replaces it.
            byte chipLibVer = chipLibVersion;

            byte chipCorVer = 0;
            // When the check fails, its out value replaces the requested version. For example, a
            // request for version 3 with an out value of 2 makes both lookups below use 2. When
            // the check passes, the requested version is kept.
            if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out chipCorVer))
            {
                // RCV5UCFC库版本切换极其频繁,目前光盘库上传相同的内核，无法区分库版本，此处若不匹配，则设置回去
                // 查库的时候会进行校验
                chipLibVer = chipCorVer;
            }

            // A null from the version-specific lookup means there is no extension page for this
            // type and version, so the type-only page is returned instead.
            if (_chipReverberator.GetChipExtendUserControl(chipType, chipLibVer) == null)
            {
                return _chipReverberator.GetChipExtendUserControl(chipType);
            }

            // The versioned lookup runs a second time to produce the returned control; the result
            // of the null check is not reused.
            return _chipReverberator.GetChipExtendUserControl(chipType, chipLibVer);
        }

        /// <summary>
        /// 制造芯片能力集配置页面.
        /// </summary>
        /// <param name="chipType">芯片类型.</param>
        /// <param name="chipLibVersion">芯片库版本.</param>
        /// <returns>芯片能力集配置页面.</returns>
        public static UC_Capability_Base GetChipCapabilityUserControl(ChipType chipType, byte chipLibVersion)
        {
            byte chipLibVer = chipLibVersion;

            byte chipCorVer = 0;
            // This is the same version correction as the extension-page overload: when the check
            // fails, both lookups below use the out value from ChipLibVersionMatch.
            if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out chipCorVer))
            {
                // RCV5UCFC库版本切换极其频繁,目前光盘库上传相同的内核，无法区分库版本，此处若不匹配，则设置回去
                // 查库的时候会进行校验
                chipLibVer = chipCorVer;
            }

            // Falls back to the type-only capability page when the corrected version yields null.
            if (_chipReverberator.GetChipCapabilityUserControl(chipType, chipLibVer) == null)
            {
                return _chipReverberator.GetChipCapabilityUserControl(chipType);
            }

            return _chipReverberator.GetChipCapabilityUserControl(chipType, chipLibVer);
        }

        /// <summary>
        /// 智能设置界面.
        /// </summary>
        /// <param name="chipType">芯片类型.</param>
        /// <param name="chipLibVersion">芯片库版本.</param>
        /// <returns>智能设置界面.</returns>
        public static UC_AutoSetStepHomeBase GetAutoSetStepHomeBaseControl(ChipType chipType, byte chipLibVersion)
        {

            byte chipLibVer = chipLibVersion;

            byte chipCorVer = 0;
            // Applies the same correction again, so all three versioned overloads resolve a
            // mismatched version the same way.
            if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out chipCorVer))
            {
                // RCV5UCFC库版本切换极其频繁,目前光盘库上传相同的内核，无法区分库版本，此处若不匹配，则设置回去
                // 查库的时候会进行校验
                chipLibVer = chipCorVer;
            }

            // Falls back to the type-only auto-set page when the corrected version has none.
            if (_chipReverberator.GetAutoSetStepHomeBaseControl(chipType, chipLibVer) == null)
            {
                return _chipReverberator.GetAutoSetStepHomeBaseControl(chipType);
            }

            return _chipReverberator.GetAutoSetStepHomeBaseControl(chipType, chipLibVer);
        }

        /// <summary>
        /// 增加一个查询方式服务.
        /// </summary>
        /// <param name="decodeType">查询方式.</param>
        /// <returns>控件.</returns>
        public static UC_DecodeMode_Base GetDecodeTypeBaseControl(DecodeType decodeType)
        {
            // Decode-mode controls are chosen by decode type alone, with no version handling.
            return _chipReverberator.GetDecodeTypeBaseControl(decodeType);
        }

        #endregion 公共方法体
    }
}
