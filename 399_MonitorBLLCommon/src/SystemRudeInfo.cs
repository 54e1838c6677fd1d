/*
 * Holds the serial ports of the two redundant lines and the list of sender redundancy entries.
 * Equals gives them value equality: both ports must match, then every list entry in order.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Common
{
    public class SystemRudeInfo
    {
        /// <summary>
        /// 线路1 幕墙Com
        /// </summary>
        public string MasterCom { get; set; }

        /// <summary>
        /// 线路2 幕墙Com
        /// </summary>
        public string SlaveCom { get; set; }

        /// <summary>
        /// 大屏冗余信息
        /// </summary>
        public List<SenderRedundancyInfo> ReduList { get; set; }

        /// <summary>
        /// 判等
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (this==null||obj==null||!(obj is SystemRudeInfo))
            {
                return false;
            }
            SystemRudeInfo target = obj as SystemRudeInfo;
            // string.Equals is ordinal and treats two nulls as equal.
            if (string.Equals(MasterCom, target.MasterCom)&&string.Equals(SlaveCom, target.SlaveCom))
            {
                // Both lists must be non-null with the same count, so two instances whose lists
                // are both null are unequal.
                if (ReduList!=null&&target.ReduList!=null&&ReduList.Count==target.ReduList.Count)
                {
                    // Order matters: the same entries in a different order make the objects
                    // unequal.
                    for (int i = 0; i < ReduList.Count; i++)
                    {
                        if(!ReduList[i].Equals(target.ReduList[i]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取唯一标识
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Uses the reference-based object hash, which does not follow the value equality
            // above.
            return base.GetHashCode();
        }
    }
}
