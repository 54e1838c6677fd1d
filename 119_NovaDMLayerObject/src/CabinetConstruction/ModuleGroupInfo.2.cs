/*
 * Maps one data group's index within a module to its index within the cabinet, and records the
 * order in which the group is connected. A new instance starts with both indices at -1 and
 * ConnectIndex at 0. CopyTo and Clone produce field copies, which ModuleInfo.CopyTo uses to
 * rebuild its group array. The static lookup searches such an array by module index.
 */
using System;
using Newtonsoft.Json;
using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Object.CabinetConstruction
{
    /// <summary>
    /// 模组的数据组信息
    /// </summary>
    public class ModuleGroupInfo : IDeepCopyReferenceType<ModuleGroupInfo>, IDeepCloneable<ModuleGroupInfo>
    {
        /// <summary>
        /// 数据组在柜体中的序号（从0开始）
        /// </summary>
        [JsonProperty(PropertyName = "group")]
        public int DataGroupInCabinet { get; set; }

        /// <summary>
        /// 数据组在模组中的序号
        /// </summary>
        public int DataGroupInModule { get; set; }

        /// <summary>
        /// 连接顺序，当前模组第几个组数据链连接
        /// </summary>
        [JsonProperty(PropertyName = "index")]
        public int ConnectIndex { get; set; }

        /// <summary>
        /// 行线时的连接序号
        /// </summary>
        public int ConnectIndexOfRunLine { get; set; }
       
        /// <summary>
        /// 构造
        /// </summary>
        public ModuleGroupInfo()
        {
            // Both indices start at -1, the same value ModuleInfo.SetDataGroupInCabinet stores
            // when it is given a 1-based index of 0.
            DataGroupInCabinet = -1;
            DataGroupInModule = -1;
            ConnectIndex = 0;
        }
        /// <summary>
        /// Copies to.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public bool CopyTo(ModuleGroupInfo obj)
        {
            // A null target returns false instead of throwing, and Clone relies on this result.
            if (obj == null)
            {
                return false;
            }
            ModuleGroupInfo des = obj;

            // Only the three fields below are written, and the target keeps its other property
            // values.
            des.DataGroupInCabinet = DataGroupInCabinet;
            des.DataGroupInModule = DataGroupInModule;
            des.ConnectIndex = ConnectIndex;
            return true;
        }

        /// <summary>  
        /// 模组数据组信息的深度拷贝
        /// </summary>
        public ModuleGroupInfo Clone()
        {
            ModuleGroupInfo tmp = new ModuleGroupInfo();
            // The target is a fresh non-null object, so CopyTo returns true here and Clone yields
            // the copy.
            if (!CopyTo(tmp))
                return null;
            return tmp;
        }

        /// <summary>
        /// 获取柜体中第一个链的序号（模组数据组序号）
        /// </summary>
        /// <param name="groupInfoArr"></param>
        /// <param name="dataGroupInModule"></param>
        /// <returns></returns>
        public static int GetDataGroupInCabinet(ModuleGroupInfo[] groupInfoArr, int dataGroupInModule)
        {
            // A null array, an empty array and a search with no match all return 0. Because 0 is
            // also a valid cabinet index, callers cannot tell these cases apart from a real match
            // on group 0.
            if (groupInfoArr == null || groupInfoArr.Length == 0)
            {
                return 0;
            }

            // Linear scan in which the first element whose DataGroupInModule matches wins, so
            // later duplicates are ignored. Example: with entries (module 0 → cabinet 2) and
            // (module 1 → cabinet 5), asking for module 1 returns 5 and asking for module 3
            // returns 0. A null element throws.
            foreach (var item in groupInfoArr)
            {
                if (item.DataGroupInModule == dataGroupInModule)
                {
                    return item.DataGroupInCabinet;
                }
            }
            return 0;
        }
    }
}
