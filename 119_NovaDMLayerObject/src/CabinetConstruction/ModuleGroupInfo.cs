/*
 * Maps one data group of a module to its position in the cabinet and in the connection order,
 * serialized with Json.NET, where DataGroupInCabinet and ConnectIndex are written as "group" and
 * "index". Equals and GetHashCode use the same three fields, and CopyTo and Clone duplicate them.
 * A static lookup translates a module-side group number into its cabinet-side one.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.CabinetConstruction
{
    /// <summary>
    /// 模组数据组到柜体数据组位置映射信息
    /// </summary>
    public class ModuleGroupInfo : IDeepCopyReferenceType<ModuleGroupInfo>
    {
        /// <summary>
        /// 该数据组在柜体中的序号
        /// </summary>
        [JsonProperty(PropertyName = "group")]
        public int DataGroupInCabinet { get; set; }

        /// <summary>
        /// 该数据组在模组中的序号
        /// </summary>
        public int DataGroupInModule { get; set; }

        /// <summary>
        /// 该数据组在连接顺序中的序号
        /// </summary>
        [JsonProperty(PropertyName = "index")]
        public int ConnectIndex { get; set; }

        /// <summary>
        /// 该数据组在Run连接顺序中的序号
        /// </summary>
        public int ConnectIndexOfRunLine { get; set; }

        /// <summary>
        /// Both group numbers start at -1 rather than 0, keeping a never-assigned entry distinct
        /// from group 0.
        /// </summary>
        public ModuleGroupInfo()
        {
            DataGroupInCabinet = -1;
            DataGroupInModule = -1;
            ConnectIndex = 0;
        }

        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so a subclass instance never compares equal.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            ModuleGroupInfo item = (ModuleGroupInfo)obj;

            return (this.DataGroupInCabinet == item.DataGroupInCabinet) && (this.DataGroupInModule == item.DataGroupInModule) && (this.ConnectIndex == item.ConnectIndex);
        }

        public override int GetHashCode()
        {
            // Int32 hash codes are the values themselves, so the hash is their sum: (2,1,0) and
            // (1,2,0) both give 3. This is allowed because only equal objects need equal hashes.
            int result=0;
            result += DataGroupInCabinet.GetHashCode();
            result += this.DataGroupInModule.GetHashCode();
            result += this.ConnectIndex.GetHashCode();
            return result;
        }

        public bool CopyTo(ModuleGroupInfo obj)
        {
            if (obj == null)
                return false;
            ModuleGroupInfo tmp = obj;
            tmp.DataGroupInCabinet = this.DataGroupInCabinet;
            tmp.DataGroupInModule = this.DataGroupInModule;
            tmp.ConnectIndex = this.ConnectIndex;
            return true;
        }

        public ModuleGroupInfo Clone()
        {
            ModuleGroupInfo moduleGroup = new ModuleGroupInfo();
            if (false == CopyTo(moduleGroup))
                return null;

            return moduleGroup;
        }

        public static int GetDataGroupInCabinet(ModuleGroupInfo[] groupInfoArr, int dataGroupInModule)
        {
            if (groupInfoArr == null || groupInfoArr.Length == 0)
                return 0;

            foreach (var groupInfo in groupInfoArr)
            {
                if (groupInfo.DataGroupInModule == dataGroupInModule)
                {
                    return groupInfo.DataGroupInCabinet;
                }
            }
            return 0;
        }
    }
}
