/*
 * Describes the 5958 decode chip as an exported decode parameter with no fields of its own. It
 * reports its chip type and marks itself as a new decode type. Copying and cloning only check the
 * target's type. ToArray and FromArray return true and leave their arguments unchanged.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(DecodeChipParamBase))]
    [System.Serializable] 
    public class Chip5958DecodeParam : DecodeChipParamBase
    {
        #region 属性

        public override DecodeType DecodeChipType
        {
            get { return DecodeType.Chip_5958; }
        }

        public override bool IsNewDecodeType
        {
            get { return true; }
        }

        #endregion

        #region 接口

        /// <summary>
        /// Returns true only for a non-null Chip5958DecodeParam target. With no fields to copy, the
        /// type check is the whole copy.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Chip5958DecodeParam))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The fresh instance always passes CopyTo, so this never returns null.
        /// </summary>
        public override object Clone()
        {
            var newDecodeProp = new Chip5958DecodeParam();

            if (CopyTo(newDecodeProp))
            {
                return newDecodeProp;
            }

            return null;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            return true;
        }

        #endregion
    }
}
