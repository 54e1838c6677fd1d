/*
 * Extends a base support contract with per-chip lookups keyed by an int chip id or chip type.
 * These lookups return extended properties, auto-set step factories, capability objects, chip info
 * and scanner config, and answer yes/no feature checks. The contract also exposes the chip-domain
 * extended property type, RAM tables keyed by string, building a configuration XML node for a
 * chip, and analysing a loaded ScanBoardProperty.
 */
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    public interface IChipDomainDataSupports : IChipDomainDataSupportsBase
    {
        ChipBaseExtendPropey GetExtendProperty(int chipId);
        IChipAutoSetFactory GetAutoSetFactory(int selectChipType);
        IScanBoardNewCapability GetCapInterface(int driverChipType);
        ChipInfoBase CreateChipInfo(int driverChipType);
        ChipScannerConfigDataBase GetChipScannerConfig(int driverChipType);
        ChipAutoAdjustRefreshRateParamBase GetChipDomainAutoAdjustRefreshRateParam(int chipId);// 芯片域自动调新刷特性参数

        bool IsChipSupportAutoRefreshRate(int chipType);
        bool IsChipSupportCurrentGain(int chipType);
        bool IsChipSupportCapability(int chipId);
        bool IsPWMChip(int chipId);   
        bool IsSupportAddr1B(int chipId);// 芯片是否支持addr1b

        bool IsChipDomainChipProperty(object obj);  // 是否包含芯片域附件属性：在判断是否需要 芯片域特性检查 时使用
        /// <summary>
        /// 芯片域附加属性类型，用户导入特殊配置时使用
        /// </summary>
        Type NeoChipDomainExtendPropertyType { get; }


        bool IsSpecialRegisterConfig(int chipId); // 是否为4组特殊发送

        IDictionary<string, byte[]> GetRamTable(int chipId);


        bool ConstructRcfgxChipPropertyNode(XmlNode node, int chipId);
        void AnalsisLoadedScanBoardProperty(ScanBoardProperty tempScanBdProp);


        /// <summary>
        /// dst is passed by ref, so an implementation may replace the caller's object rather than
        /// only filling it; the bool reports success.
        /// </summary>
        bool ExpCopyToNeo(ScanBoardProperty src, ref ScanBoardProperty dst);
    }
}
