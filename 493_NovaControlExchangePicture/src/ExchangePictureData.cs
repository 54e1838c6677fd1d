using System.Collections.Generic;
using System.Drawing;

namespace Nova.Control.ExchangePicture
{
    /// <summary>
    /// What a virtual-pixel thumbnail shows: the colour patch images by index, the order they are
    /// laid out in, and how many of them the style shows.
    /// </summary>
    public class ExchangePictureData
    {
        public Dictionary<int, Image> PictureDataList { get; set; } = new Dictionary<int, Image>();

        public List<int> DisplaySeriationList { get; set; } = new List<int>();

        public PictureStyleType PictureStyle { get; set; }
    }
}
