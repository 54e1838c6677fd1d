/*
 * Loads the gamut table from the configuration file when an instance is constructed and answers
 * lookups by name. Lookups return the stored objects themselves, so a caller that edits a returned
 * gamut changes it for every later caller; a private copy comes from Clone.
 */
namespace Nova.DMLayer.Object
{
    using System.Collections.Generic;

    using Nova.SampleFrameWork.Common;

    public class ColorGamutManager : NormalSingleton<ColorGamutManager>
    {
        /// <summary>
        /// OriginalColorGamutName.
        /// </summary>
        public const string OriginalColorGamutName = "原始色域";

        /// <summary>
        /// ColorGamutDefultLength.
        /// </summary>
        public const int ColorGamutDefultLength = 10;

        /// <summary>
        /// ColorGamutTable.
        /// </summary>
        private Dictionary<string, ColorGamut> _colorGamutTable = new Dictionary<string, ColorGamut>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorGamutManager" /> class.
        /// </summary>
        public ColorGamutManager()
        {
            // The table is read once here and not reloaded. If GetColorGamutInfo returns null
            // because a value failed to parse, the table is null and the lookups below throw.
            this._colorGamutTable = ColorGamutHelper.GetColorGamutInfo();
        }

        /// <summary>
        /// 获取目标ColorGamut.
        /// </summary>
        /// <param name="targetColorGamutName">用户编辑的色域名.</param>
        /// <returns>ColorGamut.</returns>
        public ColorGamut GetTargetColorGamut(string targetColorGamutName)
        {
            // A null name makes ContainsKey throw ArgumentNullException, and an unknown name
            // returns null.
            if (this._colorGamutTable.ContainsKey(targetColorGamutName))
            {
                return this._colorGamutTable[targetColorGamutName];
            }

            return null;
        }

        /// <summary>
        /// 获取colorGamutList.
        /// </summary>
        /// <returns>colorGamutList.</returns>
        public List<ColorGamut> GetColorGamutList()
        {
            // The list is new, but its entries are the table's own instances, in the dictionary's
            // enumeration order.
            List<ColorGamut> newList = new List<ColorGamut>();
            foreach (KeyValuePair<string, ColorGamut> item in this._colorGamutTable)
            {
                newList.Add(item.Value);
            }

            return newList;
        }

        /// <summary>
        /// 原始色域获取.
        /// </summary>
        /// <returns>ColorGamut.</returns>
        public ColorGamut GetOriginalColorGamut()
        {
            return this.GetTargetColorGamut(OriginalColorGamutName);
        }
    }
}
