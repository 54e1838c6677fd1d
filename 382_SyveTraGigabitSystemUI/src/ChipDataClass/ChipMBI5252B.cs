using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    // Written for the build: the MBI5252B capability page (382) opens these chip classes and no file holds
    // them. The tree gives no MBI5252B registers or timing; the chip is taken as its MBI525x sibling MBI5251
    // (285) under its own code (Chip_MBI5252B, 223): placeholders. The added GCLK count the page sets (the
    // coupling level 0-28) is kept on the property; no register for it is known.

    /// <summary>
    /// MBI5252B 芯片扩展属性
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5252BRGBVExtendProperty : ChipMBI5251RGBVExtendProperty
    {
        public ChipMBI5252BRGBVExtendProperty()
        {
            ChipType = ChipType.Chip_MBI5252B;
        }

        /// <summary>
        /// 附加GCLK数（耦合等级 0、4 … 28）
        /// </summary>
        public byte GclkAddedNumer { get; set; }

        /// <summary>
        /// PWM子场数 (the MBI5251's SubFeild)
        /// </summary>
        public byte SubField
        {
            get { return SubFeild; }
            set { SubFeild = value; }
        }

        public override bool CopyTo(object obj)
        {
            if (!base.CopyTo(obj))
            {
                return false;
            }
            ChipMBI5252BRGBVExtendProperty dst = obj as ChipMBI5252BRGBVExtendProperty;
            if (dst != null)
            {
                dst.GclkAddedNumer = GclkAddedNumer;
            }
            return true;
        }

        public override object Clone()
        {
            ChipMBI5252BRGBVExtendProperty clone = new ChipMBI5252BRGBVExtendProperty();
            return CopyTo(clone) ? clone : null;
        }
    }

    /// <summary>
    /// MBI5252B 扫描板能力 (the MBI5251's)
    /// </summary>
    public class ChipMBI5252BScannerCapability : ChipMBI5251ScannerCapability
    {
    }

    /// <summary>
    /// MBI5252B 芯片信息
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipMBI5252BInfo : ChipMBI5251Info
    {
        private readonly IScanBoardNewCapability _scanBdCap = new ChipMBI5252BScannerCapability();

        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;

        public override ChipType ChipType => ChipType.Chip_MBI5252B;
    }
}
