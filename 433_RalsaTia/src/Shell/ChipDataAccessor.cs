using RalsaTia.Core;
using RalsaTia.Common;
using RalsaTia.Data;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 芯片属性交互方法使用的芯片数据访问器：直接读写所关联芯片模型的寄存器位
    /// </summary>
    public sealed class ChipDataAccessor
    {
        /// <summary>
        /// 关联当前芯片模型的访问器
        /// </summary>
        internal static ChipDataAccessor Proto { get; } = new ChipDataAccessor();

        private ChipModel chipModel;

        internal ChipDataAccessor()
        {
        }

        internal void SetChipModel(ChipModel model)
        {
            chipModel = model;
        }

        /// <summary>
        /// 读取寄存器 regIndex 的 regName 通道 beginIndex..endIndex 位（移到最低位）
        /// </summary>
        public ushort GetRegisterValue(string regName, int regIndex, int beginIndex, int endIndex)
        {
            CheckModel();
            return chipModel.GetRegisterValue(regName, regIndex, (byte)endIndex, (byte)beginIndex);
        }

        /// <summary>
        /// 把 value 写入寄存器 regIndex 的 regName 通道 beginIndex..endIndex 位；
        /// 关联的是当前芯片时同步寄存器表格
        /// </summary>
        public void SetRegisterValue(string regName, int regIndex, int beginIndex, int endIndex, int value)
        {
            CheckModel();
            ushort val = unchecked((ushort)value);
            chipModel.SetRegisterValue(regName, regIndex, (byte)endIndex, (byte)beginIndex, val);
            if (chipModel == DomainCurrent.CurrentChipModel)
            {
                foreach (var name in new[] { "R", "G", "B" })
                {
                    if (regName.IsSourceRegTypeIncludeTargetRegType(name))
                        DomainCurrent.SetCurrentRegistersDataGridValue(name, regIndex, (byte)beginIndex, (byte)endIndex, val);
                }
            }
        }

        private void CheckModel()
        {
            if (chipModel == null)
                throw Diagnostics.Exceptions.NullReference("芯片数据访问器未关联芯片模型", "ChipModel chipModel");
        }
    }
}
