using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The LS9001 chip's extend property: the LS family's register image (128) under this chip's
    /// type, with the driver member index and the pass-through switch that its pages set, as in
    /// its LS9001H sibling (019).
    /// </summary>
    [Common.ChipCommon.Reflection.NeedReflect]
    public class ChipLS9001ExtendProperty : ChipLSExtendProperty
    {
        public ChipLS9001ExtendProperty()
        {
            ChipType = ChipType.LS9001;
        }

        internal byte _chipMemberIndex = 0;

        public override object Clone()
        {
            ChipLS9001ExtendProperty ep = new ChipLS9001ExtendProperty();
            return CopyTo(ep) ? ep : null;
        }

        /// <summary>
        /// Pass-through (1) or not (0); the SDK's gamma maximum is read again after the change.
        /// </summary>
        public unsafe int UpdatePassThrough(bool val)
        {
            PassThroughMode = val ? 1 : 0;
            int returnval = SDK.Set16to16Mode(PassThroughMode);
            int gammaMax;
            SDK.GetGammaMax6619(&gammaMax);
            GammaMaxValue = gammaMax;
            return returnval;
        }
    }
}
