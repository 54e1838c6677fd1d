/*
 * Holds a named list of LED color items and deep-copies it by building new ColorItem objects for
 * the target.
 */
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    public class ColorGamutExtend
    {
        public List<ColorItem> ColorItemList { get; set; } = new List<ColorItem>();

        public string ColorGamutName { get; set; }

        public bool CopyTo(object o)
        {
            // The explicit cast throws InvalidCastException for an object of any other type. Only
            // a null argument reaches the false return.
            var destColorGamut = (ColorGamutExtend)o;

            if (destColorGamut == null)
            {
                return false;
            }

            destColorGamut.ColorGamutName = this.ColorGamutName;
            // A new list replaces the target's list, so the target never shares its list or its
            // items with the source.
            destColorGamut.ColorItemList = new List<ColorItem>() ;
            for(int i =0 ;i < this.ColorItemList.Count;++i)
            {
                ColorItem item = new ColorItem()
                {
                    ColLedType = this.ColorItemList[i].ColLedType,
                    LedCx = this.ColorItemList[i].LedCx,
                    LedCy = this.ColorItemList[i].LedCy,
                    LedLum = this.ColorItemList[i].LedLum,
                };

                destColorGamut.ColorItemList.Add(item);
            }
            return true;
        }
    }
}
