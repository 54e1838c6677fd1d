/*
 * Answers ID and name questions over FourthChipLoader's ID-to-name map, fetching it on every call
 * so reloads show; first use also runs FourthChipLoader's static constructor.
 */
using System.Collections.Generic;
using System.Linq;

namespace Nova.PDLayer.Plugins.ChipsLoader
{
    public class ModuleChipTypeHelpher
    {
        public static bool IsDefined(int val)
        {
            return FourthChipLoader.GetChipDic().Keys.ToList().Exists(r =>
            {
                return r == val;
            });
        }
        public static string Parse(int chipid)
        {
            if (FourthChipLoader.GetChipDic().Keys.Contains(chipid))
            {
                return FourthChipLoader.GetChipDic()[chipid];
            }
            return "";
        }
        /// <summary>
        /// Scans linearly for an exact name match and returns the first matching ID, or 0 when none
        /// matches, so a result of 0 cannot be told apart from a chip whose ID is 0.
        /// </summary>
        public static int ParseWithNameStr(string chipname)
        {

            foreach (var item in FourthChipLoader.GetChipDic())
            {
                if (item.Value.Equals(chipname))
                {
                    return item.Key;
                }
            }

            return 0;

        }
        public static List<int> GetValues()
        {
            var dic = FourthChipLoader.GetChipDic();
            return dic?.Keys.ToList();
        }
    }
}
