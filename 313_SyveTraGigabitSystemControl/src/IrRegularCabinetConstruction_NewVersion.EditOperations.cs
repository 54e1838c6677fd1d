/*
 * Edits the irregular-cabinet design grid in place: it assigns group and connect indices to
 * selected modules, clears a group's connections, runs undo and redo, and overwrites module
 * properties. Most public methods first refuse a static cabinet or one whose properties are not
 * yet set. SetCabinetCurrentGroupIndex or SetCabinetCurrentHUBIndex must run before
 * SetModuleGroupIndexFast, because they store the start index in _groupIndexOfConnectModule and
 * set the flag it checks. Assignments are written into each module's GroupInfoInCabinet and
 * tracked per group in _moduleConnectCabinetInfo. Several edits push snapshots keyed by module
 * position onto _stateRecorder, which UndoLastOperation and RedoOperation hand the module and
 * connect lists to, and the editing methods redraw with Refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Nova.Control.Grid;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control.IrRegularCabinet;
using ModuleInIrRegularCabinet = SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// 不规则屏-机柜设计区 的交互操作，按键按下即响应
    /// </summary>
    public partial class IrRegularCabinetConstruction_NewVersion : BasicGrid
    {
        #region Methods

        /// <summary>
        /// 快速设置机柜中模组的连接关系(快捷运算)
        /// </summary>
        /// <param name="direction">连接方位</param>
        /// <param name="style">连接设置方式</param>
        /// <returns></returns>
        public bool SetModuleGroupIndexFast(Direction direction, FastOpStyle style)
        {
            // 静态机柜
            if (_isStaticCabinet)
            {
                return false;
            }

            // 机柜属性是否已被设定
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            // 激活（是否设定了连接赋值的组索引）
            if (!_isSetGroupIndexToConnectModule)
            {
                // Nothing can be assigned until a start group or hub has been chosen. Because this
                // guard must pass, the start-index ternaries further down always take
                // _groupIndexOfConnectModule.
                return false;
            }

            // 没有被选中的模组矩形
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
            {
                // An empty or null selection returns false with no state pushed and no redraw.
                return false;
            }

            // Selected indices map straight into ModuleListInCabinet, so each must be in range of
            // that list. The touched set is the selection plus every cabinet module sharing any of
            // the selection's group indices other than -1. For example, selecting one module in
            // group 2 also pulls in every other group-2 module. That union is what gets recorded
            // for undo at the end.
            List<ModuleInIrRegularCabinet> selectRects = _selectedModuleIndexList.Select(index =>
                _curCabinetProperty.ModuleListInCabinet[index]).ToList();
            // 收集鼠标拖放选中的模组原始组索引
            IEnumerable<int> groupIndexSelected = selectRects.SelectMany(item => item.GroupInfoInCabinet)
                .Where(item => item.groupIndex != -1).Select(item => item.groupIndex).Distinct().ToList();
            // 重叠的其他模组矩形
            IEnumerable<ModuleInIrRegularCabinet> rectsOverlap = _curCabinetProperty.ModuleListInCabinet.Where(item =>
                item.GroupInfoInCabinet.Any(group =>
                    groupIndexSelected.Contains(group.groupIndex))).ToList();
            // 全部横连区域模组矩形 = 鼠标拖放选中的模组矩形 + 与鼠标拖放选中的模组矩形重叠的其他模组矩形
            IEnumerable<ModuleInIrRegularCabinet> rectsModified = selectRects.Union(rectsOverlap).ToList();

            // Alignment and spacing run before any index is rewritten. Vertical linking aligns to
            // the top and clears vertical gaps; any other direction aligns left and clears
            // horizontal gaps.
            if (direction == Direction.Vertical)
            {
                // 设置横向方格的对齐方式为 AlignStyle.Top
                SetAlign(AlignStyle.Top, false);
                SetSpace(Direction.Vertical, SpaceStyle.ClearSpace, false);
            }
            else
            {
                // 设置横向方格的对齐方式为 AlignStyle.Left
                SetAlign(AlignStyle.Left, false);
                SetSpace(Direction.Horizontal, SpaceStyle.ClearSpace, false);
            }

            // 模组矩形的组索引或连接索引是否需要清零
            foreach (var rect in selectRects)
            {
                foreach (var group in rect.GroupInfoInCabinet)
                {
                    // CheckConnectInfo is called for every pair that is already assigned, meaning
                    // both indices are non-negative. It runs only on the selected modules, not on
                    // the overlapping ones.
                    if (group.groupIndex >= 0 && group.connectIndex >= 0) CheckConnectInfo(group.groupIndex, group.connectIndex);
                }
            }

            // This stays null for a direction other than Horizontal or Vertical. In that case
            // neither mode assigns anything, but the state is still pushed and the grid redrawn.
            List<ModuleInIrRegularCabinet> rectsSorted = null;

            // 顺序链接区域接收模组矩形的先后顺序
            switch (direction)
            {
                case Direction.Horizontal:
                    // Horizontal linking orders modules top to bottom by YInCabinet, and vertical
                    // linking orders them left to right by XInCabinet. OrderBy is stable, so
                    // modules with equal coordinates keep their selection order.
                    rectsSorted = selectRects.OrderBy(item => item.YInCabinet).ToList();
                    break;
                case Direction.Vertical:
                    rectsSorted = selectRects.OrderBy(item => item.XInCabinet).ToList();
                    break;
            }

            // This equals the number of modules in the cabinet and caps how many connect indices
            // one group may hold in GroupFirst mode.
            int connectCount = _curCabinetProperty.ModuleListInCabinet.Count;

            // In GroupFirst one counter runs across all group entries of all sorted modules, so
            // consecutive entries land in consecutive groups. Example with four groups, start 2
            // and no existing connections: the entries get groups 2, 3, 0 and 1, each with connect
            // index 0. The fifth entry returns to group 2 and gets connect index 1.
            if (style == FastOpStyle.GroupFirst) // 组连接模式
            {
                // 组起始索引号
                int dataGroupIndexInConnect = _isSetGroupIndexToConnectModule ? _groupIndexOfConnectModule : 0;

                if (rectsSorted != null)
                {
                    // 赋值的组索引和连接索引
                    foreach (var rect in rectsSorted)
                    {
                        foreach (var group in rect.GroupInfoInCabinet)
                        {
                            // At most _cabinetGroupCount groups are tried for each entry. A group
                            // is skipped when its ConnectNumber list already holds connectCount
                            // items. If every group is full, info stays null and the exception
                            // below is thrown, with earlier entries already rewritten.
                            ModuleConnectInfo? info = null;

                            // 模组矩形被指定组数不应该超过绘制组数
                            for (int index = 0; index < _cabinetGroupCount; index++)
                            {
                                // 预期的组索引号已经超出最大可绘组数，组索引号回归到从零开始
                                if (dataGroupIndexInConnect == _cabinetGroupCount)
                                    dataGroupIndexInConnect = 0;

                                // 被指定到目标组中的模组矩形集合
                                var tmpConnect = _moduleConnectCabinetInfo.Where(item =>
                                    item.CabinetGroupIndex == dataGroupIndexInConnect);

                                // The wrap test above uses equality, so it relies on the counter
                                // starting below _cabinetGroupCount. A group index with no
                                // ModuleConnectInfo yet gets a new one whose first connect index
                                // is 0.
                                if (tmpConnect.Count() == 0) // 机柜组索引中第一次被指定的模组矩形集合为空，代表该组索引号被首次使用
                                {
                                    // 新建一个ModuleConnectInfo实例
                                    ModuleConnectInfo moduleConnectInfo = new ModuleConnectInfo
                                    {
                                        CabinetGroupIndex = dataGroupIndexInConnect,
                                        ConnectNumber = new List<int>() { 0 },
                                        HubIndex = dataGroupIndexInConnect // 默认Hub索引号与组索引号相等
                                    };

                                    // Storing the new entry lets later entries in the same run
                                    // find this group and append to it.
                                    _moduleConnectCabinetInfo.Add(moduleConnectInfo);

                                    info = moduleConnectInfo;

                                    dataGroupIndexInConnect++;
                                    break;
                                }

                                // Only the first ModuleConnectInfo with this group index is
                                // consulted.
                                if (tmpConnect.First().ConnectNumber.Count < connectCount) // 该组的连接总数未最大
                                {
                                    info = tmpConnect.First();
                                    // ModuleConnectInfo is a value type, since it is used through
                                    // Nullable, so info is a copy. ConnectNumber, however, refers
                                    // to the same list as the stored entry, so Add updates the
                                    // stored group. The appended value is the old count, so {0,1}
                                    // becomes {0,1,2}.
                                    info.Value.ConnectNumber.Add(info.Value.ConnectNumber.Count); // 新添一个ConnectIndex
                                    dataGroupIndexInConnect++;
                                    break;
                                }

                                // 新组的组索引号是上一次组索引号加1，是要区别于旧组的组索引号
                                dataGroupIndexInConnect++;
                            }

                            if (info != null)
                            {
                                group.groupIndex = info.Value.CabinetGroupIndex;
                                // The connect index is the last number in the list, either the one
                                // just added or the initial 0. The byte cast keeps only the low 8
                                // bits in the default unchecked context.
                                group.connectIndex = (byte)info.Value.ConnectNumber.Last();
                            }
                            else
                            {
                                throw new Exception("获取到空的连接关系");
                            }
                        }
                    }
                }

            }
            else if (style == FastOpStyle.ModuleFirst) // 模组连接模式
            {
                // In ModuleFirst the counter restarts at the start group for every module. Module
                // k's i-th data group therefore goes to group start+i, wrapping at
                // _cabinetGroupCount, with connect index k when those groups began empty. Example
                // with start 1, four groups and DataGroup 2: the first module gets groups 1 and 2
                // with index 0, and the second gets groups 1 and 2 with index 1.
                if (rectsSorted != null)
                {
                    // 赋值的组索引和连接索引
                    foreach (var rect in rectsSorted)
                    {
                        // 组起始索引号
                        int dataGroupIndexInConnect = _isSetGroupIndexToConnectModule ? _groupIndexOfConnectModule : 0;

                        // 将同一模组类型全部连在新组，一个组为一个模组矩形所占据的格子数
                        for (int groupIndexInRect = 0; groupIndexInRect < rect.ModuleProperty.DataGroup; groupIndexInRect++)
                        {
                            // 预期的组索引号已经超出最大可绘组数，组索引号回归到从零开始
                            if (dataGroupIndexInConnect == _cabinetGroupCount)
                                dataGroupIndexInConnect = 0;

                            // 被指定到目标组中的模组矩形集合
                            var tmpConnect = _moduleConnectCabinetInfo.Where(item =>
                                item.CabinetGroupIndex == dataGroupIndexInConnect);

                            ModuleConnectInfo? info = null;

                            // Entries are filled by position up to ModuleProperty.DataGroup, so
                            // GroupInfoInCabinet must hold at least that many items. Unlike
                            // GroupFirst, an existing group is always appended to, with no
                            // connectCount limit.
                            if (tmpConnect.Count() == 0) // 机柜组索引中第一次被指定的模组矩形集合为空，代表该组索引号被首次使用
                            {
                                ModuleConnectInfo moduleConnectInfo = new ModuleConnectInfo
                                {
                                    CabinetGroupIndex = dataGroupIndexInConnect,
                                    ConnectNumber = new List<int>() { 0 },
                                    HubIndex = dataGroupIndexInConnect // 默认Hub索引号与组索引号相等
                                };

                                _moduleConnectCabinetInfo.Add(moduleConnectInfo);

                                info = moduleConnectInfo;
                            }
                            else // 修改info
                            {
                                info = tmpConnect.First();
                                info.Value.ConnectNumber.Add(info.Value.ConnectNumber.Count); // 新添一个ConnectIndex
                            }

                            // 新组的组索引号是上一次组索引号加1，是要区别于旧组的组索引号
                            dataGroupIndexInConnect++;

                            if (info != null)
                            {
                                rect.GroupInfoInCabinet[groupIndexInRect].groupIndex = info.Value.CabinetGroupIndex;
                                rect.GroupInfoInCabinet[groupIndexInRect].connectIndex = (byte)info.Value.ConnectNumber.Last();
                            }
                            else
                            {
                                throw new Exception("获取到空的连接关系");
                            }
                        }
                    }
                }
            }

            // 状态记录的压入
            _stateRecorder.PushNewState(rectsModified
                .ToDictionary(item => _curCabinetProperty.ModuleListInCabinet.IndexOf(item), item => item)); //入栈当前机柜属性;

            // The pushed state maps each module in rectsModified to its position in
            // ModuleListInCabinet, taken after the new indices were written. Unlike the undo, redo
            // and clear operations, no CurrentOperateEvent is raised here.
            Refresh();

            return true;
        }

        /// <summary>
        /// 设置被指定的组，它也决定了机柜中组的数量
        /// </summary>
        /// <param name="groupIndexOfCabinet"></param>
        /// <returns></returns>
        public bool SetCabinetCurrentGroupIndex(int groupIndexOfCabinet)
        {
            // 静态机柜
            if (_isStaticCabinet)
            {
                return false;
            }

            // 机柜属性是否已被设定
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            // 单组索引值应该小于绘制组数
            if (groupIndexOfCabinet >= _cabinetGroupCount)
            {
                // Only the upper bound is checked. A rejected value leaves the earlier start group
                // and the active flag as they were.
                return false;
            }

            // Both SetModuleGroupIndexFast modes start counting from this value.
            _groupIndexOfConnectModule = groupIndexOfCabinet; // 被指定的组索引号

            // 相关设置功能是否已被激活
            _isSetGroupIndexToConnectModule = true;

            return true;
        }

        /// <summary>
        /// 设置被指定的HUB中心，它也决定了机柜中组的数量
        /// </summary>
        /// <param name="hubIndexOfCabinet">需要指定的HUB的索引</param>
        /// <param name="gruopList">需要绘制的组索引列表</param>
        /// <returns></returns>
        public bool SetCabinetCurrentHUBIndex(int hubIndexOfCabinet, List<int> gruopList)
        {
            // 静态机柜
            if (_isStaticCabinet)
            {
                return false;
            }

            // 机柜属性是否已被设定
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            // The hub index goes into the same field that SetCabinetCurrentGroupIndex fills, so
            // whichever runs last sets the start index. No range check is made here against
            // _cabinetGroupCount.
            _groupIndexOfConnectModule = hubIndexOfCabinet; // 被指定的HUB中心索引号

            // The caller's list reference is stored as given.
            _hubGruopList = gruopList;

            // 相关设置功能是否已被激活
            _isSetGroupIndexToConnectModule = true;

            return true;
        }

        /// <summary>
        /// 判断机柜中的某一组组索引的连接情况
        /// </summary>
        /// <param name="groupIndexOfCabinet"></param>
        /// <returns></returns>
        public bool DetectIsConnectGroupByIndex(int groupIndexOfCabinet)
        {
            // 判断机柜是否含有此组的连接关系
            if (_moduleConnectCabinetInfo != null)
            {
                // 循环判断组索引的连接情况
                for (int index = 0; index < _moduleConnectCabinetInfo.Count; index++)
                {
                    // This is a linear scan that returns true at the first ModuleConnectInfo
                    // carrying the group index. A null list or no match gives false.
                    if (_moduleConnectCabinetInfo[index].CabinetGroupIndex == groupIndexOfCabinet)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 当 最后一次操作时点击了撤销按键
        /// </summary>
        public bool UndoLastOperation()
        {
            // 静态机柜
            if (_isStaticCabinet)
            {
                return false;
            }

            // 机柜属性是否已被设定
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            // An empty cabinet or a missing recorder counts as success: true comes back and
            // nothing changes. The static and unset guards above return false instead.
            if (_curCabinetProperty.ModuleListInCabinet == null || _curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                return true;
            }

            // 状态记录
            if (_stateRecorder == null)
            {
                return true;
            }

            // 撤销操作
            _stateRecorder.Undo(_curCabinetProperty.ModuleListInCabinet, ref _moduleConnectCabinetInfo);

            // The connect list is passed by ref so the recorder can replace
            // _moduleConnectCabinetInfo itself. The selection is replaced only after that call.
            _selectedModuleInfo = new SelectedModuleGroupInfo(); //清空选中的对象

            Refresh();

            if (CurrentOperateEvent != null)
            {
                // Listeners receive the operate type, the current module rectangles and the grid
                // size as columns by rows.
                CurrentOperateEvent(IrRegularCabinet.OperateType.UndoConnect, GetMaoduleRectInCabinet(),
                new Size(_gridCols, _gridRows));
            }

            return true;
        }

        /// <summary>
        /// 当 前一次操作时点击了重做按键
        /// </summary>
        public bool RedoOperation()
        {
            // 静态机柜
            if (_isStaticCabinet)
            {
                return false;
            }

            // 机柜属性是否已被设定
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            if (_curCabinetProperty.ModuleListInCabinet == null || _curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                return true;
            }

            // 状态记录
            if (_stateRecorder == null)
            {
                return true;
            }

            // 重做操作
            _stateRecorder.Redo(_curCabinetProperty.ModuleListInCabinet, ref _moduleConnectCabinetInfo);

            _selectedModuleInfo = new SelectedModuleGroupInfo(); //清空选中的对象

            Refresh();

            if (CurrentOperateEvent != null)
            {
                // Redo raises the same UndoConnect type as UndoLastOperation, so handlers receive
                // identical arguments for both.
                CurrentOperateEvent(IrRegularCabinet.OperateType.UndoConnect, GetMaoduleRectInCabinet(),
                new Size(_gridCols, _gridRows));
            }

            return true;
        }

        /// <summary>
        /// 删除机柜中一组连接
        /// </summary>
        /// <param name="groupIndexOfCabinet"></param>
        /// <returns></returns>
        public bool ClearModuleConnectionOfCabinetGroup(int groupIndexOfCabinet)
        {
            // 静态机柜
            if (_isStaticCabinet)
            {
                return false;
            }

            // 机柜属性是否已被设定
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            // 被删除的组索引在组索引范围内
            if (groupIndexOfCabinet < 0 || groupIndexOfCabinet >= _cabinetGroupCount)
            {
                // A negative index or one at or above _cabinetGroupCount returns false.
                return false;
            }

            // An empty cabinet returns true with no deletion and no state push.
            if (_curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                return true;
            }

            // 被删除的组索引相关模组矩形
            var rectsModified = _curCabinetProperty.ModuleListInCabinet.Select((item, index) =>
                new { Item = item, Index = index }).Where(item =>
                item.Item.GroupInfoInCabinet.Any(group =>
                    group.groupIndex == groupIndexOfCabinet)).ToDictionary(item => item.Index, item => item.Item);

            // 相关组的连接信息
            DeleteConnectionInCabinetGroup(groupIndexOfCabinet);

            // The affected modules were collected, keyed by position, before
            // DeleteConnectionInCabinetGroup ran. The dictionary holds the module objects
            // themselves, and the event is raised before the state is pushed.
            Refresh();

            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(IrRegularCabinet.OperateType.ClearModuleConnectionOfCabinetGroup, GetMaoduleRectInCabinet(),
                new Size(_gridCols, _gridRows));
            }

            // 状态记录压入
            _stateRecorder.PushNewState(rectsModified); //入栈当前机柜属性;

            return true;
        }
		
		/// <summary>
        /// 设置机柜中指定的模组矩形的属性为无效
        /// </summary>
        public void SetModuleListRectInvalid(List<ModuleInIrRegularCabinet> moduleInIrRegularCabinetList)
        {
            //当前机柜中模组矩形属性为空或者模组矩形列表中没有模组矩形
            if (moduleInIrRegularCabinetList == null ||
                moduleInIrRegularCabinetList.Count <= 0 ||
                _curCabinetProperty == null ||
                _curCabinetProperty.ModuleListInCabinet == null ||
                _curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                // If either list is null or empty, nothing is pushed or redrawn.
                return;
            }
			
			//状态记录压入
			_stateRecorder.PushNewState(
				_curCabinetProperty.ModuleListInCabinet.Select((item, index) =>
				new { Item = item, Index = index }).ToDictionary(item => item.Index, item => item.Item));
			
            //循环刷新模组矩形属性列表
            foreach (var ModuleRect in moduleInIrRegularCabinetList)
            {
                // The whole module list is pushed, keyed by position, before any change. Each
                // input module is then cloned and compared with the cabinet modules that share its
                // HubIndex and have the same number of group entries.
                var rectTemp = (ModuleInIrRegularCabinet)ModuleRect.Clone();
                
				foreach (var ModuleContained in _curCabinetProperty.ModuleListInCabinet)
                {
                    //同一个Hub中的模组矩形
                    if (ModuleContained.HubIndex == rectTemp.HubIndex &&
						ModuleContained.GroupInfoInCabinet != null &&
                        rectTemp != null &&
                        ModuleContained.GroupInfoInCabinet.Count == rectTemp.GroupInfoInCabinet.Count)
                    {
						//寻找配对的模组矩形进行属性刷新
                        if (ModuleContained.Id != null && rectTemp.Id != null)
                        {
                            // When both Ids exist the match is by Id, and the break ends the
                            // search at the first match. The cabinet module takes the clone's
                            // ModuleProperty, and every point in its IrregularPointInfoArray ends
                            // as (-1, -1).
                            if (ModuleContained.Id.Equals(rectTemp.Id))
                            {
                                ModuleContained.ModuleProperty = rectTemp.ModuleProperty;

                                foreach (var item in ModuleContained.ModuleProperty.IrregularPointInfoArray)
                                {
                                    if (item.PointX != -1 ||
                                        item.PointY != -1)
                                    {
                                        //设置规则像素点对数据组不可见
                                        item.PointX = -1;
                                        item.PointY = -1;
                                    }
                                }

                                break;
                            }
                        }
                        else
                        {
                            // Without Ids, a cabinet module matches when any single position has
                            // equal groupIndex and connectIndex in both lists. The break leaves
                            // only this index loop, so the outer search continues and every such
                            // module is changed. Only this path sets _isSetOneModuleRectInValid.
                            for (var index = 0; index < ModuleContained.GroupInfoInCabinet.Count; index++)
                            {
                                if (ModuleContained.GroupInfoInCabinet[index].groupIndex == rectTemp.GroupInfoInCabinet[index].groupIndex &&
                                    ModuleContained.GroupInfoInCabinet[index].connectIndex == rectTemp.GroupInfoInCabinet[index].connectIndex)
                                {
                                    _isSetOneModuleRectInValid = true;

                                    ModuleContained.ModuleProperty = rectTemp.ModuleProperty;

                                    foreach (var item in ModuleContained.ModuleProperty.IrregularPointInfoArray)
                                    {
                                        if (item.PointX != -1 ||
                                            item.PointY != -1)
                                        {
                                            //设置规则像素点对数据组不可见
                                            item.PointX = -1;
                                            item.PointY = -1;
                                        }
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
            }

            //重绘当前机柜
            Refresh();
        }

        /// <summary>
        /// 更新机柜中多个模组的参数
        /// </summary>
        public void UpdateModuleInfoInCabinet(List<ModuleInIrRegularCabinet> moduleListInIrRegularCabinet)
        {
            // A null list is ignored. Each module goes through the single-module overload, which
            // redraws once per module.
            if (moduleListInIrRegularCabinet == null)
            {
                return;
            }
            foreach (ModuleInIrRegularCabinet module in moduleListInIrRegularCabinet)
            {
                UpdateModuleInfoInCabinet(module);
            }
        }

        /// <summary>
        /// 更新机柜中模组的参数
        /// </summary>
        /// <param name="moduleInIrRegularCabinet"></param>
        public void UpdateModuleInfoInCabinet(ModuleInIrRegularCabinet moduleInIrRegularCabinet)
        {
            //模组矩形属性为空或者当前机柜中模组矩形属性为空或者模组矩形列表为空
            if (moduleInIrRegularCabinet == null ||
                _curCabinetProperty == null ||
                _curCabinetProperty.ModuleListInCabinet == null ||
                _curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                // No state is pushed by this method, and the incoming object is used directly
                // rather than cloned.
                return;
            }

            //更新机柜中模组矩形属性列表
            foreach (var ModuleContained in _curCabinetProperty.ModuleListInCabinet)
            {
                //同一个Hub中的模组矩形
                if (ModuleContained.HubIndex == moduleInIrRegularCabinet.HubIndex &&
                    ModuleContained.GroupInfoInCabinet != null &&
                    moduleInIrRegularCabinet != null &&
                    ModuleContained.GroupInfoInCabinet.Count == moduleInIrRegularCabinet.GroupInfoInCabinet.Count)
                {
                    //寻找配对的模组矩形进行属性刷新
                    if (ModuleContained.Id != null && moduleInIrRegularCabinet.Id != null)
                    {
                        // The Id match stops at the first cabinet module found. The position,
                        // pixel size, sector fields and ModuleProperty are then taken from the
                        // argument as they are.
                        if (ModuleContained.Id.Equals(moduleInIrRegularCabinet.Id))
                        {
                            ModuleContained.ModuleProperty = moduleInIrRegularCabinet.ModuleProperty;
                            ModuleContained.PixelColInCabinet = moduleInIrRegularCabinet.PixelColInCabinet;
                            ModuleContained.PixelRowInCabinet = moduleInIrRegularCabinet.PixelRowInCabinet;
                            ModuleContained.XInCabinet = moduleInIrRegularCabinet.XInCabinet;
                            ModuleContained.YInCabinet = moduleInIrRegularCabinet.YInCabinet;
                            ModuleContained.IsSector = moduleInIrRegularCabinet.IsSector;
                            ModuleContained.SectorPoint = moduleInIrRegularCabinet.SectorPoint;
							
                            break;
                        }
                    }
                    else
                    {
                        // The group-index path has no break, so every matching position repeats
                        // the same copy. Every matching cabinet module in the hub is also updated.
                        for (var index = 0; index < ModuleContained.GroupInfoInCabinet.Count; index++)
                        {
                            if (ModuleContained.GroupInfoInCabinet[index].groupIndex == 
								moduleInIrRegularCabinet.GroupInfoInCabinet[index].groupIndex &&
                                ModuleContained.GroupInfoInCabinet[index].connectIndex == 
								moduleInIrRegularCabinet.GroupInfoInCabinet[index].connectIndex)
                            {
                                ModuleContained.ModuleProperty = moduleInIrRegularCabinet.ModuleProperty;
                                ModuleContained.PixelColInCabinet = moduleInIrRegularCabinet.PixelColInCabinet;
                                ModuleContained.PixelRowInCabinet = moduleInIrRegularCabinet.PixelRowInCabinet;
                                ModuleContained.XInCabinet = moduleInIrRegularCabinet.XInCabinet;
                                ModuleContained.YInCabinet = moduleInIrRegularCabinet.YInCabinet;
                                ModuleContained.IsSector = moduleInIrRegularCabinet.IsSector;
                                ModuleContained.SectorPoint = moduleInIrRegularCabinet.SectorPoint;
                            }
                        }
                    }
                }
            }

            //重绘当前机柜
            Refresh();
        }
        #endregion
    }
}
