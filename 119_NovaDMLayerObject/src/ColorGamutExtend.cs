/*
 * A named gamut described by a list of ColorItem entries, each an LED type with luminance and x, y
 * chromaticity. CopyTo replaces the target's name and list with a new list of newly built items,
 * so the target shares no items with this object.
 */
namespace Nova.DMLayer.Object
{
    using System.Collections.Generic;

    /// <summary>
    /// LED色域Info.
    /// </summary>
    public class ColorGamutExtend
    {
        /// <summary>
        /// 色域名.
        /// </summary>
        public string ColorGamutName { get; set; }

        /// <summary>
        /// LED color list.
        /// </summary>
        public List<ColorItem> ColorItemList { get; set; } = new List<ColorItem>();

        /// <summary>
        /// CopyTo.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <returns>Returns.</returns>
        public bool CopyTo(object obj)
        {
            // The cast throws InvalidCastException for an object of another type; only a null
            // argument reaches the false branch.
            ColorGamutExtend colorGamutExtend = (ColorGamutExtend)obj;
            if (colorGamutExtend == null)
            {
                return false;
            }

            colorGamutExtend.ColorGamutName = this.ColorGamutName;
            // this.ColorItemList must not be null, because the loop reads its Count.
            colorGamutExtend.ColorItemList = new List<ColorItem>();
            for (int i = 0; i < this.ColorItemList.Count; i++)
            {
                var colorItem = new ColorItem
                {
                    ColLedType = this.ColorItemList[i].ColLedType,
                    LedCx = this.ColorItemList[i].LedCx,
                    LedCy = this.ColorItemList[i].LedCy,
                    LedLum = this.ColorItemList[i].LedLum
                };
                colorGamutExtend.ColorItemList.Add(colorItem);
            }

            return true;
        }
    }
}
