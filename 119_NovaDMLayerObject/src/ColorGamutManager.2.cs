/*
 * Keeps a table of color gamuts, loaded once from the configuration file when the instance is
 * constructed, and answers lookups by name or as a full list.
 */
using Nova.SampleFrameWork.Common;
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    public class ColorGamutManager : NormalSingleton<ColorGamutManager>
    {
        private Dictionary<string, ColorGamut> _colorGamutTable = new Dictionary<string, ColorGamut>();

        public const string OriginalColorGamutName = "原始色域";

        public ColorGamutManager()
        {
            // GetColorGamutInfo returns null when a coordinate fails to parse. The table is then
            // null, and every method below throws NullReferenceException.
            _colorGamutTable = ColorGamutHelper.GetColorGamutInfo();
        }

        /// <summary>
        /// 根据配置文件的色域名称，获取色域坐标结构体
        /// </summary>
        /// <param name="targetColorGamutName"></param>
        /// <returns></returns>
        public ColorGamut GetTargetColorGamut(string targetColorGamutName)
        {
            // Returns the stored instance itself, not a copy, so a caller's edits are visible to
            // every later lookup. A null name makes ContainsKey throw ArgumentNullException.
            if (_colorGamutTable.ContainsKey(targetColorGamutName))
            {
                return _colorGamutTable[targetColorGamutName];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取色域列表
        /// </summary>
        /// <returns></returns>
        public List<ColorGamut> GetColorGamutList()
        {
            // The list order follows the dictionary's enumeration order.
            var list = new List<ColorGamut>();
            foreach (var item in _colorGamutTable)
            {
                list.Add(item.Value);
            }
            return list;
        }

        /// <summary>
        /// 获取原始色域
        /// </summary>
        /// <returns></returns>
        public ColorGamut GetOriginalColorGamut()
        {
            return GetTargetColorGamut(OriginalColorGamutName);
        }
    }
}
