/*
 * Bundles what a scanner configuration view needs into one mutable object: a server proxy, scan
 * board properties, the selected port name, LED display info and built-in chip attributes. The
 * constructor fills these five, and the mode flags, validation state and MinOE are set afterwards
 * through their public setters.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    public class ScannerData
    {
        public ILCTServerBaseProxy ServerProxy { get; set; }

        public ScanBoardProperty ScanBdProperty { get; set; }

        /// <summary>
        /// 异步设备的LED屏信息列表
        /// </summary>
        public List<ILEDDisplayInfo> LedDisplayInfoList { get; set; }

        public string SelectedPortName { get; set; }

        /// <summary>
        /// Assigns each argument without checks, so a null argument leaves a null property;
        /// properties not passed here start as false, 0 or the enum's default until a caller sets
        /// them.
        /// </summary>
        public ScannerData(ILCTServerBaseProxy serverProxy, ScanBoardProperty scanBdProperty, string selectedPortName, List<ILEDDisplayInfo> ledDisplayInfoList, Dictionary<ChipType,ChipInfo> chipBuildInAttributeDict)
        {
            ServerProxy = serverProxy;
            ScanBdProperty = scanBdProperty;
            SelectedPortName = selectedPortName;
            LedDisplayInfoList = ledDisplayInfoList;
            ChipBuildInAttributeDict = chipBuildInAttributeDict;
        }

        /// <summary>
        /// 芯片的内置属性
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }

        /// <summary>
        /// 配置不规则扫描箱时传入
        /// </summary>
        public bool RadioButton_IrregularChecked { get; set; }

        /// <summary>
        /// 硬件类型
        /// </summary>
        public NSCardType HwCardType { get; set; }

        /// <summary>
        /// 以demo模式打开
        /// </summary>
        public bool IsDemoMode { get; set; }

        /// <summary>
        /// 以test模式打开
        /// </summary>
        public bool IsTestMode { get; set; }

        /// <summary>
        /// 扫描板参数是否验证通过
        /// </summary>
        public bool IsParametersValidate { get; set; }

        /// <summary>
        /// 清除ghost值
        /// </summary>
        public bool IsClearGhost { get; set; }

        /// <summary>
        /// 配置60Hz/TPC模式时传入
        /// </summary>
        public int MinOE { get; set; }
    }
}
