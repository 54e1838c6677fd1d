/*
 * Keeps an undo/redo history of module layouts in an irregular cabinet as a list of snapshots,
 * each mapping a module index to its position and data-group assignments. The constructor stores a
 * snapshot of every module as the base state. PushNewState appends a snapshot of only the modules
 * an edit touched and discards any redo branch. Undo and Redo write snapshot values back into the
 * caller's module list, indexed by the snapshot keys, then rebuild the group connection list
 * through recreateModuleConnection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.Control
{
    internal class CabinetStateRecorder
    {
        /// <summary>
        /// Snapshots in push order; entry 0 from the constructor holds every module, while pushed
        /// entries may hold only the changed ones.
        /// </summary>
        private List<Dictionary<int, ModuleState>> _recorders
            = new List<Dictionary<int, ModuleState>>();

        /// <summary>
        /// Index of the snapshot the current layout matches; -1 when there is no history.
        /// </summary>
        private int _currRecordIndex = -1;

        /// <summary>
        /// Copies a module's position and group values when built, so later edits to the module do
        /// not alter a stored snapshot.
        /// </summary>
        public class ModuleState
        {
            public ModuleState(IrRegularCabinetProperty.ModuleInIrRegularCabinet module)
            {
                this.Location = new Point(module.XInCabinet, module.YInCabinet);
                this.DataGroups = module.GroupInfoInCabinet.Select(item => new DataGroupInCabinet(item.groupIndex, item.connectIndex))
                                                            .ToList();
            }

            public Point Location { get; set; }
            public List<DataGroupInCabinet> DataGroups { get; set; }

            public class DataGroupInCabinet
            {
                public readonly int GroupIndex = -1;
                public readonly byte ConnectIndex;
                public DataGroupInCabinet(int groupIndex, byte connectIndex)
                {
                    GroupIndex = groupIndex;
                    ConnectIndex = connectIndex;
                }
            }
        }

        public CabinetStateRecorder(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            // 如果不存在初始状态，则将增加初始状态
            if (moduleListInCabinet != null)
            {
                // Keys are list positions, the same indexes Undo and Redo later use on
                // moduleListInCabinet.
                var recorder = moduleListInCabinet.Select((item, index) => new { Indexer = index, Item = item })
                                                    .ToDictionary(item => item.Indexer, item => new ModuleState(item.Item));
                _recorders.Add(recorder);
                _currRecordIndex = 0;
            }
            else
            {
                _recorders.Clear();
                _currRecordIndex = -1;
            }
        }

        public void PushNewState(Dictionary<int, IrRegularCabinetProperty.ModuleInIrRegularCabinet> modulesState)
        {
            // With four snapshots and index 1, entries 2 and 3 are removed before the new one is
            // appended. With no history, index -1 equals Count - 1, so nothing is removed and the
            // new snapshot becomes entry 0.
            if (_currRecordIndex != _recorders.Count - 1) // 说明_currRecordIndex往前移了一位
            {
                _recorders.RemoveRange(_currRecordIndex + 1, _recorders.Count - (_currRecordIndex + 1)); // 移除当前到最后的所有状态
            }

            var recorder = modulesState.ToDictionary(item => item.Key, item => new ModuleState(item.Value));
            _recorders.Add(recorder);

            _currRecordIndex++;
        }


        /// <summary>
        /// 撤消操作
        /// </summary>
        /// <param name="moduleListInCabinet"></param>
        public void Undo(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet, ref List<IrRegularCabinetConstruction.ModuleConnectInfo> moduleConnectCabinetInfo)
        {
            if (_recorders.Count == 0)
            {
                _currRecordIndex = -1;
                return;
            }

            // The base snapshot cannot be undone.
            if (_currRecordIndex == 0)
            {
                return;
            }

            if (_currRecordIndex <= _recorders.Count - 1)
            {
                _currRecordIndex--;
                Dictionary<int, ModuleState> prevState = _recorders[_currRecordIndex];
                // Each module the undone snapshot touched is restored from the newest earlier
                // snapshot that has it. With snapshots {all}, {2}, {2,5} at index 2, undo restores
                // module 2 from entry 1 and module 5 from entry 0. A module found in none stays as
                // it is.
                foreach (int id in _recorders[_currRecordIndex + 1].Keys) // 仅对操作的项目进行撤销
                {
                    for (int i = _currRecordIndex; i >= 0; i--) // 仍从原位置向后搜索，直到初始状态，如果不存在，则认为你始化就有某个新加的
                    {
                        if (_recorders[i].Keys.Contains(id))
                        {
                            ModuleState state = _recorders[i][id];

                            IrRegularCabinetProperty.ModuleInIrRegularCabinet module = moduleListInCabinet[id];
                            module.XInCabinet = state.Location.X;
                            module.YInCabinet = state.Location.Y;
                            module.GroupInfoInCabinet = state.DataGroups.Select(recordGroup => new IrRegularCabinetProperty.ModuleGroupInCabinet { groupIndex = recordGroup.GroupIndex, connectIndex = recordGroup.ConnectIndex })
                                                        .ToList();
                            break;
                        }
                    }
                }

                // Connection info is rebuilt from the restored groups; snapshots do not store it.
                moduleConnectCabinetInfo = recreateModuleConnection(moduleListInCabinet);
            }
        }


        public void Redo(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet, ref List<IrRegularCabinetConstruction.ModuleConnectInfo> moduleConnectCabinetInfo)
        {
            if (_recorders.Count == 0)
            {
                _currRecordIndex = -1;
                return;
            }

            if (_currRecordIndex == _recorders.Count - 1)
            {
                return;
            }

            if (_currRecordIndex < _recorders.Count - 1)
            {
                _currRecordIndex++;
                Dictionary<int, ModuleState> nextState = _recorders[_currRecordIndex];
                // Only the next snapshot is applied, since it holds the recorded state of every
                // module it touches.
                foreach (var item in nextState)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet module = moduleListInCabinet[item.Key];
                    module.XInCabinet = item.Value.Location.X;
                    module.YInCabinet = item.Value.Location.Y;
                    module.GroupInfoInCabinet = item.Value.DataGroups.Select(recordGroup => new IrRegularCabinetProperty.ModuleGroupInCabinet { groupIndex = recordGroup.GroupIndex, connectIndex = recordGroup.ConnectIndex })
                                .ToList();
                }

                moduleConnectCabinetInfo = recreateModuleConnection(moduleListInCabinet);
            }
        }

        private static List<IrRegularCabinetConstruction.ModuleConnectInfo> recreateModuleConnection(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            // Gathers every module's group assignments, skips groupIndex -1, and groups them by
            // group index in first-seen order.
            var dataGroup = moduleListInCabinet.SelectMany(item => item.GroupInfoInCabinet)
                                               .Where(item => item.groupIndex != -1)
                                               .GroupBy(item => item.groupIndex);

            return dataGroup.Select(item =>
              {
                  List<int> connectNumbers = new List<int>(); ;
                  // ConnectNumber runs 0 to n-1 for n assignments in the group, so three entries
                  // in group 4 give [0, 1, 2]. The numbers come from the count alone, not from the
                  // stored connectIndex values.
                  for (int i = 0; i < item.ToList().Count; i++)
                  {
                      connectNumbers.Add(i);
                  }

                  return new IrRegularCabinetConstruction.ModuleConnectInfo()
                  {
                      CabinetGroupIndex = item.Key,
                      ConnectNumber = connectNumbers,
                  };
              }).ToList();
        }
    }
}
