/*
 * Describes one LED screen's configuration: its address, senders, combine-display entries,
 * topology tiles and a validity flag. Equals compares the validity flag, the address and the
 * combine flag. It compares the combine entries only when combining is on and always compares the
 * topology. Lists are compared position by position, and both sides must be non-null and non-empty
 * with equal counts. Senders never take part in equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// LED显示屏的配置信息
    /// </summary>
    public class SystemScreenInfo
    {
        /// <summary>
        /// 获取或设置屏体唯一标识地址（SenderSN + screenIndex）
        /// </summary>
        public ScreenAddress Address { get; set; }

        /// <summary>
        /// 增加发送器列表
        /// </summary>
        public List<SystemSenderInfo> Senders { get; set; }

        /// <summary>
        /// 2.0组合信息集合
        /// </summary>
        public List<CombineDisplayInfo> CombineDisplayInfos { get; set; }

        /// <summary>
        /// 是否开启组合
        /// </summary>
        public bool IsCombineDisplay { get; set; }

        /// <summary>
        /// 获取或设置拓扑数据信息
        /// </summary>
        public List<SystemScreenTopology> Topologys { get; set; }

        /// <summary>
        /// 屏体是否有效
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// 初始化对象
        /// </summary>
        public SystemScreenInfo()
        {

        }

        /// <summary>
        /// 判等
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj==null||!(obj is SystemScreenInfo))
            {
                return false;
            }
            SystemScreenInfo temp = obj as SystemScreenInfo;
            // object.Equals makes two null addresses equal and one null unequal; otherwise
            // ScreenAddress.Equals compares only SN.
            if (IsValid==temp.IsValid&&object.Equals(Address, temp.Address)&&IsCombineDisplay==temp.IsCombineDisplay)
            {
                // When combining is off, CombineDisplayInfos is ignored entirely, even if the
                // lists differ.
                if (IsCombineDisplay)
                {
                    // An empty list counts as a mismatch, so two combining screens with no combine
                    // entries are unequal.
                    if (CombineDisplayInfos!=null&&temp.CombineDisplayInfos!=null&&CombineDisplayInfos.Count!=0&&temp.CombineDisplayInfos.Count!=0&&CombineDisplayInfos.Count==temp.CombineDisplayInfos.Count)
                    {
                        for (int i = 0; i < CombineDisplayInfos.Count; i++)
                        {
                            if (!CombineDisplayInfos[i].Equals(temp.CombineDisplayInfos[i]))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // Example: two screens with three tiles each are equal only if tile 0 matches tile
                // 0 and so on. Tile equality covers Com, the indices and the geometry, but not
                // SubItemIndex. Null or empty topology on either side makes them unequal.
                if (Topologys!=null&&temp.Topologys!=null&&Topologys.Count!=0&&temp.Topologys.Count!=0&&Topologys.Count==temp.Topologys.Count)
                {
                    for (int i = 0; i < Topologys.Count; i++)
                    {
                        if (!Topologys[i].Equals(temp.Topologys[i]))
                        {
                            return false;
                        }
                    }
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
            // Reached only after every check above has passed.
            return true; 
        }

        /// <summary>
        /// 获取Hash
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Reference-based hash from object, independent of the fields compared in Equals.
            return base.GetHashCode();
        }
    }


  
}
