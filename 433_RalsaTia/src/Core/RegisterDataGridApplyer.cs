/*
 * Builds a register data grid for one UI element instance, using the delegates of the UI rule's
 * default data grid rule. It lays out the element, creates Index, R, G and B columns with column 0
 * read-only, and fills one row per register with four-digit hex values. It then attaches a change
 * handler that parses an edited cell as hex, writes it as the full 16 bits of that register, and
 * writes the normalised text back. A per-instance lock flag stops that write-back from re-entering
 * the handler. Finally the grid is registered, either in DomainCurrent for instance 0 or in the
 * multi-instance manager for the others.
 */
using RalsaTia.Common;
using RalsaTia.Data;
using RalsaTia.Shell;
using System;
using System.Collections.Generic;
using static RalsaTia.Common.Extensions;
using static RalsaTia.Data.DataContainer;

namespace RalsaTia.Core
{
    /// <summary>
    /// 表示一个寄存器数据表格配置应用器
    /// </summary>
    internal class RegisterDataGridApplyer : IPartElementApplyer
    {
        /// <summary>
        /// The key is the instance index. The value is true only while the change handler writes
        /// back a cell, so the change event that write raises is ignored.
        /// </summary>
        private readonly Dictionary<int, bool> _LockTableEventFlagMap = new Dictionary<int, bool>();

        public bool Apply(UIGenerateRule genRule, UIContainer container, UIElement e, int instanceIndex, ref object eObj)
        {
            var dgvRule = genRule.DefaultDataGridRule;
            ChipUIEngineCommonSettingItem setting = genRule.CommonSettingItem;

            #region 

            var engine = SingletonInternal<UIEngineCore>.Instance;
            engine.ApplyLayout(genRule.CommonSettingItem, container, e, e.Width,
                e.Height, ref eObj);

            #endregion

            #region 构造寄存器列

            // The column order matters. The change handler maps ev.Column through
            // Define.RegsNameList, so these positions must line up with that list.
            string[] names = new string[] { "Index", "R", "G", "B" };
            UIElementSize size = setting.GetSizeMethod(eObj);
            float width = size.Width;
            dgvRule.DataGridColumnsClearAct?.Invoke(eObj);
            for (int i = 0; i < names.Length; i++)
            {
                string colName = names[i];
                dgvRule.DataGridAddColumnAct?.Invoke(eObj, "RegCol_" + colName, colName);
                dgvRule.DataGridAutoColumnWidthAct?.Invoke(eObj, i, EDataGridColumnAutoWidthMode.Fill);
            }
            // Column 0 is made read-only so the row index cannot be edited.
            dgvRule.DataGridColumnReadonlyAct?.Invoke(eObj, 0, true);

            #endregion

            #region 构造寄存器数据行

            // Each apply resets this instance's lock to false, creating the entry on first use.
            if (_LockTableEventFlagMap.ContainsKey(instanceIndex))
            {
                _LockTableEventFlagMap[instanceIndex] = false;
            }
            else
            {
                _LockTableEventFlagMap.Add(instanceIndex, false);
            }

            // When no chip model is active, the columns exist but no rows, handler or registration
            // are added, and false is returned.
            if (DomainCurrent.CurrentChipModel == null)
            {
                return false;
            }
            // Instance 0 shows the current chip model's registers; other instances show the
            // registers of their own multi-instance slot's chip model. A slot is only created when
            // the grid is registered below, as a copy of the current chip model, so the first apply
            // of a slot shows the current chip model's registers.
            HexRGBVItem[] items = instanceIndex == 0 ? DomainCurrent.CurrentChipModel.GetAllRegisters()
                : (SingletonInternal<MultiInstancesManager>.Instance.GetChipModelByIndex(instanceIndex - 1)
                    ?? DomainCurrent.CurrentChipModel).GetAllRegisters();

            for (int i = 0; i < items.Length; i++)
            {
                // Row i holds register i, with its r, g and b values as four hex digits, for
                // example 0x3FF shown as "03FF".
                dgvRule.DataGridAddRowAct?.Invoke(eObj, i, $"{items[i].r:X4}",
                    $"{items[i].g:X4}", $"{items[i].b:X4}");
            }

            #region 绑定数据表格数据变化事件

            dgvRule.AddDataChangedEventHandlerMethod?.Invoke(eObj, new DataGridDataChangedEventHandler(
                (s, ev) =>
                {
                    // This early return ignores the change event raised by the handler's own
                    // write-back below.
                    if (_LockTableEventFlagMap[instanceIndex])
                    {
                        return;
                    }
                    string sRegName = Define.RegsNameList[ev.Column];
                    // Non-hex text or a value above FFFF is ignored and leaves the register unchanged.
                    ushort value;
                    try
                    {
                        // Blank, non-hex or too-large text falls into one of the three catches
                        // below and returns before anything is written.
                        value = Convert.ToUInt16(ev.Value.ToString(), 16);
                    }
                    catch (FormatException)
                    {
                        return;
                    }
                    catch (OverflowException)
                    {
                        return;
                    }
                    catch (ArgumentException)
                    {
                        return;
                    }

                    // The lock is set before the model and cell are written. The finally block
                    // clears it even if a write throws.
                    _LockTableEventFlagMap[instanceIndex] = true;
                    try
                    {
                        if (instanceIndex == 0)
                        {
                            // All bits 0 to 15 of the register in the edited row are replaced, so
                            // the cell always holds the whole register value.
                            RalsaTiaCore.SetRegisterValue(DomainCurrent.CurrentChipModel, ev.Row,
                                sRegName, 0, 15, value);

                            // The cell is written back through DomainCurrent's grid, which is this
                            // element once it has been registered below.
                            dgvRule.DataGridSetCellValueMethod?.Invoke(DomainCurrent.CurrentRegistersDataGrid, ev.Column, ev.Row, $"{value:X4}");
                        }
                        else
                        {
                            var chipModel = SingletonInternal<MultiInstancesManager>.Instance
                                .GetChipModelByIndex(instanceIndex - 1);
                            object view = SingletonInternal<MultiInstancesManager>.Instance
                                 .GetRegisterViewByIndex(instanceIndex - 1);

                            RalsaTiaCore.SetRegisterValue(chipModel, ev.Row, sRegName, 0, 15, value);

                            dgvRule.DataGridSetCellValueMethod?.Invoke(view, ev.Column, ev.Row, $"{value:X4}");
                        }
                    }
                    finally
                    {
                        _LockTableEventFlagMap[instanceIndex] = false;
                    }
                }));

            #endregion

            #endregion

            #region 登记当前的DataGrid

            // Instance 0 becomes the grid used by DomainCurrent's cell updates. Other instances
            // are stored per index in the multi-instance manager and enabled there.
            if (instanceIndex == 0)
            {
                DomainCurrent.SetCurrentRegistersDataGrid(eObj);
                DomainCurrent.SetCurrentRegistersDataGridEnabled(true);
            }
            else
            {
                SingletonInternal<MultiInstancesManager>.Instance.SetRegistersDataGrid(instanceIndex, eObj);
                SingletonInternal<MultiInstancesManager>.Instance.SetRegistersDataGridEnabled(instanceIndex, true);
            }

            #endregion

            return true;
        }
    }
}
