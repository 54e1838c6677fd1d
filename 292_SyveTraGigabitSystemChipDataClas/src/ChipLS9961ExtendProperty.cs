using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9961芯片扩展属性：the LS chips' common register image and SDK calls (128's ChipLSExtendProperty)
    /// for the LS9961 (code 141), as its extend, capability and auto-set pages read it.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9961ExtendProperty : ChipLSExtendProperty
    {
        public ChipLS9961ExtendProperty()
        {
            this.ChipType = ChipType.Chip_LS9961;
        }

        public override object Clone()
        {
            ChipLS9961ExtendProperty newObj = new ChipLS9961ExtendProperty();
            if (!this.CopyTo(newObj)) return null;
            return newObj;
        }
    }
}
