/*
 * Keeps a fixed set of 43 protocol tags and answers whether a given tag belongs to it. The static
 * constructor fills the list once, before any call to IsSixteenBytePaddingTag, and nothing in the
 * class changes it afterwards. The answer for a tag therefore never varies during a run.
 */
using System.Collections.Generic;

namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    public class SixteenBytePaddingTags
    {
        /// <summary>
        /// The list is static and shared by all callers. Membership is the only thing read from it,
        /// so the order of entries has no effect.
        /// </summary>
        private static List<uint> _sixteenBytePaddingTagList;

        /// <summary>
        /// The runtime runs this once, before the first access to the class, so the list is
        /// complete whenever it is queried.
        /// </summary>
        static SixteenBytePaddingTags()
        {
            _sixteenBytePaddingTagList = new List<uint>();
            _sixteenBytePaddingTagList.Add(0x01);
            _sixteenBytePaddingTagList.Add(0x02);
            _sixteenBytePaddingTagList.Add(0x03);
            _sixteenBytePaddingTagList.Add(0x04);
            _sixteenBytePaddingTagList.Add(0x05);
            _sixteenBytePaddingTagList.Add(0x2b);
            _sixteenBytePaddingTagList.Add(0x39);
            _sixteenBytePaddingTagList.Add(0x42);
            _sixteenBytePaddingTagList.Add(0x4a);
            _sixteenBytePaddingTagList.Add(0x4b);
            _sixteenBytePaddingTagList.Add(0x52);
            _sixteenBytePaddingTagList.Add(0x61);
            _sixteenBytePaddingTagList.Add(0x62);
            _sixteenBytePaddingTagList.Add(0x63);
            _sixteenBytePaddingTagList.Add(0x64);
            _sixteenBytePaddingTagList.Add(0x65);
            _sixteenBytePaddingTagList.Add(0x66);
            _sixteenBytePaddingTagList.Add(0x67);
            _sixteenBytePaddingTagList.Add(0x68);
            _sixteenBytePaddingTagList.Add(0x69);
            _sixteenBytePaddingTagList.Add(0x6a);
            _sixteenBytePaddingTagList.Add(0x6b);
            _sixteenBytePaddingTagList.Add(0x6c);
            _sixteenBytePaddingTagList.Add(0x70);
            _sixteenBytePaddingTagList.Add(0x73);
            _sixteenBytePaddingTagList.Add(0x77);
            _sixteenBytePaddingTagList.Add(0x7f);
            _sixteenBytePaddingTagList.Add(0x80);
            _sixteenBytePaddingTagList.Add(0x81);
            _sixteenBytePaddingTagList.Add(0x82);
            _sixteenBytePaddingTagList.Add(0x83);
            _sixteenBytePaddingTagList.Add(0x84);
            _sixteenBytePaddingTagList.Add(0x85);
            _sixteenBytePaddingTagList.Add(0x86);
            _sixteenBytePaddingTagList.Add(0x87);
            _sixteenBytePaddingTagList.Add(0x91);
            _sixteenBytePaddingTagList.Add(0x92);
            _sixteenBytePaddingTagList.Add(0x95);
            _sixteenBytePaddingTagList.Add(0x9c);
            _sixteenBytePaddingTagList.Add(0x9d);
            _sixteenBytePaddingTagList.Add(0x9e);
            _sixteenBytePaddingTagList.Add(0xa2);
            _sixteenBytePaddingTagList.Add(0xa7);
        }

        /// <summary>
        /// Does an exact match on the full 32-bit value by a linear search of the list. For
        /// example, 0x2b gives true, while 0x2c or 0x12b gives false.
        /// </summary>
        public static bool IsSixteenBytePaddingTag(uint tag)
        {
            return _sixteenBytePaddingTagList.Contains(tag);
        }
    }
}
