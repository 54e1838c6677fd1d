using RalsaTia.Common;
using RalsaTia.Core;
using RalsaTia.Data;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 多实例管理：除当前芯片（实例0）外，每个寄存器表格实例 n 占用槽位 n-1，
    /// 槽位持有登记表格时当前芯片模型的副本
    /// </summary>
    public class MultiInstancesManager : SingletonInternal<MultiInstancesManager>
    {
        private sealed class InstanceSlot
        {
            public ChipModel ChipModel;
            public object RegistersView;
            public bool Enabled;
        }

        private readonly List<InstanceSlot> slots = new List<InstanceSlot>();

        internal ChipModel GetChipModelByIndex(int slotIndex)
        {
            return slotIndex >= 0 && slotIndex < slots.Count ? slots[slotIndex].ChipModel : null;
        }

        internal object GetRegisterViewByIndex(int slotIndex)
        {
            return slotIndex >= 0 && slotIndex < slots.Count ? slots[slotIndex].RegistersView : null;
        }

        /// <summary>
        /// 登记实例 instanceIndex（从1开始）的寄存器表格
        /// </summary>
        internal void SetRegistersDataGrid(int instanceIndex, object view)
        {
            var slot = GetOrCreateSlot(instanceIndex - 1);
            slot.RegistersView = view;
        }

        internal void SetRegistersDataGridEnabled(int instanceIndex, bool enabled)
        {
            var slot = GetOrCreateSlot(instanceIndex - 1);
            slot.Enabled = enabled;
        }

        private InstanceSlot GetOrCreateSlot(int slotIndex)
        {
            if (slotIndex < 0)
            {
                throw Diagnostics.Exceptions.ArgumentInvaild("int instanceIndex", "多实例的序号从1开始");
            }
            while (slots.Count <= slotIndex)
            {
                slots.Add(new InstanceSlot
                {
                    ChipModel = DomainCurrent.CurrentChipModel?.Clone() as ChipModel,
                });
            }
            return slots[slotIndex];
        }
    }
}
