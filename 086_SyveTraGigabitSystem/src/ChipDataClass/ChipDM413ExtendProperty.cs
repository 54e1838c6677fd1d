/*
 * Holds one 16-bit register value for a single DM413 colour channel and copies it between
 * instances; Clone builds a fresh object and fills it through CopyTo, so both follow the same copy
 * rules.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDM413ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// ChipDM413RGBVExtendProperty serializes this value as two bytes, low byte first.
        /// </summary>
        public ushort FirstReg { get; set; }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipDM413ExtendProperty()
        {
            ChipType = ChipType.DM413;
        }

        public override object Clone()
        {
            ChipDM413ExtendProperty obj = new ChipDM413ExtendProperty();
            if (CopyTo(obj))
            {
                return obj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Fails on null or on any other type, including other ChipBaseExtendPropey subclasses;
        /// only FirstReg is copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipDM413ExtendProperty))
            {
                return false;
            }
            ChipDM413ExtendProperty prop = obj as ChipDM413ExtendProperty;

            prop.FirstReg = FirstReg;
                          
            return true;
        }
    }
}
