/*
 * Keeps an undo/redo history of the module layout inside one cabinet as a list of snapshots. Each
 * snapshot maps a module's index in the cabinet's module list to a copy of its position, pixel
 * size, hub, property and data-group assignments. The constructor stores every module as entry 0.
 * PushNewState then appends snapshots that may cover only some modules, first discarding any
 * entries ahead of the current position. Undo and Redo move the position by one, write the stored
 * values back onto the caller's module objects found by that index, and rebuild the connection
 * list from the resulting group assignments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.Control
{
    class CabinetStateRecorder_NewVersion
    {
        /// <summary>
        /// Position of the snapshot that matches the modules' current state; it is -1 only while
        /// the history is empty, and any entries after it are redo steps.
        /// </summary>
        int _currRecordIndex = -1;

        /// <summary>
        /// Each entry holds only the modules recorded at that step. A module's state at a given
        /// position is therefore found in the latest entry at or before it that contains its key.
        /// </summary>
        List<Dictionary<int, ModuleState>> _recorders = new List<Dictionary<int, ModuleState>>();

        public CabinetStateRecorder_NewVersion(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            if (moduleListInCabinet != null)
            {
                // Keys come from list position, and Undo and Redo later use them to index
                // moduleListInCabinet, so the list order must stay the same between recording and
                // restoring.
                var record = moduleListInCabinet.Select((item, index) => new { Indexer = index, Item = item })
                    .ToDictionary(item => item.Indexer, item => new ModuleState(item.Item));
                this._recorders.Add(record);
                this._currRecordIndex = 0;
            }
            else
            {
                this._recorders.Clear();
                this._currRecordIndex = -1;
            }
        }

        public void PushNewState(Dictionary<int,IrRegularCabinetProperty.ModuleInIrRegularCabinet> modulesState)
        {
            try
            {
                if (_currRecordIndex != _recorders.Count - 1)
                {
                    // After an Undo, pushing a new state drops the redo entries: with 4 entries
                    // and the index at 1, entries 2 and 3 are removed, and the new snapshot
                    // becomes entry 2.
                    _recorders.RemoveRange(_currRecordIndex + 1, _recorders.Count - (_currRecordIndex + 1));
                }

                var record = modulesState.ToDictionary(item => item.Key, item => new ModuleState(item.Value));
                this._recorders.Add(record);
                // This also covers an empty history, where the index goes from -1 to 0.
                this._currRecordIndex++;
            }
            catch (Exception ee)
            {
                // The exception is dropped here, so a snapshot that fails to build is not added
                // and the index keeps its value.
                ee.ToString();
            }
        }

        public void Undo(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet ,ref List<ModuleConnectInfo> moduleConnectCabinetInfo)
        {
            if (_recorders.Count == 0)
            {
                _currRecordIndex = -1;
                return;
            }
            // Entry 0 is the base snapshot, so there is nothing earlier to restore.
            if (_currRecordIndex == 0)
                return;
            if (_currRecordIndex <= _recorders.Count - 1)
            {
                _currRecordIndex--;
                Dictionary<int, ModuleState> cabinet = _recorders[_currRecordIndex];
                // Only the modules recorded in the entry being undone changed at that step, and
                // each one is restored from the newest earlier entry holding its key. For example,
                // with entries [all modules, {2}, {1,2}] at index 2, undo moves to 1: module 2
                // comes from entry 1 and module 1 from entry 0.
                foreach (var id in _recorders[_currRecordIndex + 1].Keys)
                {
                    for (int j = _currRecordIndex; j >= 0; j--)
                    {
                        if (_recorders[j].Keys.Contains(id))
                        {
                            ModuleState record = _recorders[j][id];
                            IrRegularCabinetProperty.ModuleInIrRegularCabinet module = moduleListInCabinet[id];
                            module.XInCabinet = record.Location.X;
                            module.YInCabinet = record.Location.Y;
                            module.HubIndex = record.HubIndex;
                            module.ModuleProperty = record.ModuleProperty;
                            module.PixelColInCabinet = record.PixelColInCabinet;
                            module.PixelRowInCabinet = record.PixelRowInCabinet;
                            module.GroupInfoInCabinet = record.DataGroups.Select(recordGroup => new IrRegularCabinetProperty.ModuleGroupInCabinet()
                            {
                                groupIndex = recordGroup.GroupIndex,
                                connectIndex = recordGroup.ConnectIndex,
                            }).ToList();
                            break;
                        }
                    }
                }
                // Connection info is rebuilt from the restored group assignments rather than
                // stored in the history.
                moduleConnectCabinetInfo = recreateModuleConnection(moduleListInCabinet);
            }
        }

        public void Redo(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet, ref List<ModuleConnectInfo> moduleConnectCabinetInfo)
        {
            if (_recorders.Count == 0)
            {
                _currRecordIndex = -1;
                return;
            }
            // Already at the newest entry, so there is nothing to redo.
            if (_currRecordIndex == _recorders.Count - 1)
                return;
            if (_currRecordIndex < _recorders.Count-1)
            {
                _currRecordIndex++;
                Dictionary<int,ModuleState> shelf = _recorders[_currRecordIndex];
                // The entry reached holds exactly the state recorded by that push, so its modules
                // are applied directly without searching earlier entries.
                foreach (var item in shelf)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet module = moduleListInCabinet[item.Key];
                    module.XInCabinet = item.Value.Location.X;
                    module.YInCabinet = item.Value.Location.Y;
                    module.PixelColInCabinet = item.Value.PixelColInCabinet;
                    module.PixelRowInCabinet = item.Value.PixelRowInCabinet;
                    module.ModuleProperty = item.Value.ModuleProperty;
                    module.HubIndex = item.Value.HubIndex;
                    // A fresh list is built, so the module shares no group objects with the stored
                    // snapshot.
                    module.GroupInfoInCabinet = item.Value.DataGroups.Select(recordGroup => new IrRegularCabinetProperty.ModuleGroupInCabinet()
                    {
                        groupIndex = recordGroup.GroupIndex,
                        connectIndex = recordGroup.ConnectIndex,
                    }).ToList();
                }
                moduleConnectCabinetInfo = recreateModuleConnection(moduleListInCabinet);
            }
        }

        private static List<ModuleConnectInfo> recreateModuleConnection(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet)
        {
            // Group entries from all modules are gathered, those with groupIndex -1 are left out,
            // and the rest are grouped by group index in order of first appearance.
            var dataGroups = moduleListInCabinet.SelectMany(item => item.GroupInfoInCabinet).Where(item => item.groupIndex != -1)
                .GroupBy(item => item.groupIndex);
            return dataGroups.Select(item =>
                {
                    List<int> designNumberList = new List<int>();
                    // ConnectNumber becomes 0..n-1, where n is the number of entries in the group;
                    // the stored connectIndex values are not used. A group with 3 entries yields
                    // [0, 1, 2].
                    for (int currConnectNumber = 0; currConnectNumber < item.ToList().Count; currConnectNumber++)
                    {
                        designNumberList.Add(currConnectNumber);
                    }
                    return new ModuleConnectInfo()
                        {
                            CabinetGroupIndex = item.Key,
                            ConnectNumber = designNumberList,
                        };
                }).ToList();
        }

        /// <summary>
        /// Copy of one module's layout fields, taken when a snapshot is made.
        /// </summary>
        public class ModuleState
        {
            public Point Location { get; set; }
            public List<DataGroupInCabinet> DataGroups { get; set; }
            public int PixelColInCabinet { get; set; }
            public int PixelRowInCabinet { get; set; }
            public LEDModuleProperty ModuleProperty { get; set;}
            public int HubIndex = -1;
            public ModuleState(IrRegularCabinetProperty.ModuleInIrRegularCabinet module)
            {
                this.Location = new Point(module.XInCabinet, module.YInCabinet);
                // Group entries are copied into a new list of new objects, so later edits to the
                // module's group list do not alter the snapshot.
                this.DataGroups = module.GroupInfoInCabinet.Select(item => new DataGroupInCabinet(item.groupIndex, item.connectIndex)).ToList();
                this.HubIndex = module.HubIndex;
                this.ModuleProperty = module.ModuleProperty;
                this.PixelColInCabinet = module.PixelColInCabinet;
                this.PixelRowInCabinet = module.PixelRowInCabinet;
            }

            public class DataGroupInCabinet
            {
                public readonly int GroupIndex = -1;
                public readonly byte ConnectIndex;
                public DataGroupInCabinet(int groupIndex,byte connectIndex)
                {
                    this.GroupIndex = groupIndex;
                    this.ConnectIndex = connectIndex;
                }
            }
        }
    }
}
