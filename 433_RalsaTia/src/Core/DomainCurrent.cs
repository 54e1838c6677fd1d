/*
 * Holds process-wide static state for the active chip session. This covers the chip model,
 * register config, attach items, gamma configs, receive card, UI commands, UI rule name, data
 * interops and the register grid object. The setters for the chip model, register config and gamma
 * configs store clones, so later edits by the caller do not reach the stored objects. Register
 * values flow two ways. Grid edits and bulk updates are written into the chip model and the grid
 * cells, and RefershChipData then copies register bits and interop getter results into chip model
 * properties. IsRegInitToProperties is true only while that copy runs, for the two refresh paths
 * inside this class.
 */
using RalsaTia.Common;
using RalsaTia.Core.Components;
using RalsaTia.Data;
using RalsaTia.Diagnostics;
using RalsaTia.Shell;
using System;
using System.Collections.Generic;
using System.Linq;
using static RalsaTia.Common.Extensions;

namespace RalsaTia.Core
{
    /// <summary>
    /// 记录当前激活的领域对象
    /// </summary>
    internal class DomainCurrent
    {
        /// <summary>
        /// 某个寄存器是否在执行初始化到DValue时
        /// 设值到DataGride过程
        /// </summary>
        public static bool IsRegInitToProperties { get; private set; } = false;

        /// <summary>
        /// Kept as an object because the grid is driven only through the delegates of the active UI
        /// rule's data grid rule.
        /// </summary>
        private static object currentRegisterDataGrid = null;
        public static object CurrentRegistersDataGrid => currentRegisterDataGrid;
        /// <summary>
        /// Switched on by the grid applyer once the grid is built. SetCurrentRegistersDataGridValue
        /// writes nothing while this is false.
        /// </summary>
        public static bool CurrentRegisterDataGridEnabled { get; private set; }

        public static UIConfigData CurrentUIConfigs { get; internal set; }
        public static UIGenerateRule CurrentUIGenerateRule { get; internal set; }

        private static ChipModel currentChipModel = null;
        public static ChipModel CurrentChipModel => currentChipModel;

        private static ChipDomainRecvcard currentRecvcard = null;
        public static ChipDomainRecvcard CurrentDomainRecvcard => currentRecvcard;

        /// <summary>
        /// Holds a copy of the items of the current register config, refilled each time a new
        /// config is set.
        /// </summary>
        private readonly static List<RegisterAttachItem> _RegisterAttachItems = new List<RegisterAttachItem>();
        public static IEnumerable<RegisterAttachItem> CurrentRegisterAttachItems => _RegisterAttachItems;

        private readonly static List<UICommand> currentUICommands = new List<UICommand>();
        public static IEnumerable<UICommand> CurrentUICommands => currentUICommands;
        /// <summary>
        /// 当前UI按钮对应的命令集合
        /// </summary>
        public static IDictionary<string, UICommand> CurrentUIBindCommands { get; internal set; }

        private static ChipRegistersConfig currentChipRegistersConfig = null;
        public static ChipRegistersConfig CurrentChipRegistersConfig => currentChipRegistersConfig;

        /// <summary>
        /// Keyed by property route. Item1 takes an accessor and a value, and Item2 returns a value
        /// from the accessor. RefershChipData calls only Item2.
        /// </summary>
        private readonly static Dictionary<string, Tuple<Action<ChipDataAccessor, object>, Func<ChipDataAccessor, object>>> currentDataInterops = new Dictionary<string, Tuple<Action<ChipDataAccessor, object>, Func<ChipDataAccessor, object>>>();
        //芯片独立数据交互
        public static Dictionary<string, Tuple<Action<ChipDataAccessor, object>, Func<ChipDataAccessor, object>>> CurrentDataInterops => currentDataInterops;

        //活动的UI渲染规则
        public static string CurrentChipUIRuleName { get; set; }

        private static GammaDataConfigs currentGammaConfigs;
        public static GammaDataConfigs CurrentGammaConfigs => currentGammaConfigs;

        /// <summary>
        /// 设置当前的数据芯片模型
        /// </summary>
        /// <param name="chipModel">芯片模型</param>
        public static void SetCurrentChipModel(ChipModel chipModel)
        {
            // The clone, not the argument, becomes current and is also handed to
            // ChipDataAccessor.Proto, so the accessor and CurrentChipModel refer to the same
            // object.
            currentChipModel = chipModel.Clone() as ChipModel;
            ChipDataAccessor.Proto.SetChipModel(currentChipModel);
        }

        /// <summary>
        /// 设置当前的芯片寄存器配置
        /// </summary>
        /// <param name="registersConfig"></param>
        public static void SetCurrentChipRegistersConfigs(ChipRegistersConfig registersConfig)
        {
            // The attach item list is refilled from the clone, so CurrentRegisterAttachItems
            // matches the stored config and not the caller's instance.
            currentChipRegistersConfig = registersConfig.Clone() as ChipRegistersConfig;
            SetAttachedRegisterItems(currentChipRegistersConfig.RegAttachItems);
        }

        /// <summary>
        /// 设置当前UI命令
        /// </summary>
        public static void SetCurrentChipUICommands(IEnumerable<UICommand> commands)
        {
            currentUICommands.Clear();
            currentUICommands.AddRange(commands);
        }

        /// <summary>
        /// 设置当前的接收卡
        /// </summary>
        /// <param name="recvcard"></param>
        public static void SetCurrentRecvcard(ChipDomainRecvcard recvcard)
        {
            // Stored as given, without a clone.
            currentRecvcard = recvcard;
        }

        /// <summary>
        /// 设置当前活动的伽马配置
        /// </summary>
        /// <param name="gammaCfgs"></param>
        public static void SetCurrentGammaConfigs(GammaDataConfigs gammaCfgs)
        {
            // A null argument is rejected before anything is cloned, so the previous gamma configs
            // stay active.
            if (gammaCfgs == null)
            {
                throw Exceptions.ArgumentNull(nameof(gammaCfgs), "gamma配置项无效");
            }
            currentGammaConfigs = gammaCfgs.Clone() as GammaDataConfigs;
        }

        public static void SetCurrentRegistersDataGrid(object eObj)
        {
            currentRegisterDataGrid = eObj;
        }

        public static void SetCurrentRegistersDataGridEnabled(bool enabled)
        {
            CurrentRegisterDataGridEnabled = enabled;
        }

        /// <summary>
        /// Writes a bit field into one grid cell. It returns false without writing when no UI rule
        /// name is set, the grid is not enabled, the register name is unknown, the index is
        /// negative, or the rule has no default data grid rule.
        /// </summary>
        public static bool SetCurrentRegistersDataGridValue(
            string regName,
            int regIndex,
            byte beginIndex,
            byte endIndex,
            ushort value)
        {
            if (string.IsNullOrWhiteSpace(CurrentChipUIRuleName))
            {
                return false;
            }
            else if (!CurrentRegisterDataGridEnabled)
            {
                return false;
            }
            #region 将属性值写入表格

            // The register name's position in Define.RegsNameList is the same index the grid's
            // change handler reads from ev.Column. It is passed to the cell delegates together
            // with the register index.
            int rowIndex = Define.RegsNameList.IndexOf(regName);
            if (rowIndex == -1)
            {
                return false;
            }
            int colIndex = regIndex;
            if (colIndex < 0)
            {
                return false;
            }
            var genRule = DataContainer.GetUIGenerateRule(CurrentChipUIRuleName);
            UIGenerateRuleItem dataGridRule = genRule?.DefaultDataGridRule;
            if (dataGridRule == null)
            {
                return false;
            }
            // Only positions 0 to 3 are written, matching the four columns the grid applyer
            // builds. For a higher position nothing is written, yet true is still returned.
            if (rowIndex <= 3)
            {
                ushort cellValue = Convert.ToUInt16(dataGridRule.DataGridGetCellValueMethod(
                    currentRegisterDataGrid, rowIndex, colIndex).ToString(), 16);
                // The cell text is parsed as hex, the bits from beginIndex to endIndex are
                // replaced with value, and the result is written back as four hex digits. For
                // example, 0x3FF is written as "03FF".
                NumberUtils.SetBitsValue(ref cellValue, endIndex, beginIndex, value);
                dataGridRule.DataGridSetCellValueMethod?.Invoke(
                    currentRegisterDataGrid, rowIndex, colIndex, $"{cellValue:X4}");
            }
            #endregion
            return true;
        }

        public static void SetCurrentChipDataInterops(
           Dictionary<string, Tuple<Action<ChipDataAccessor, object>, Func<ChipDataAccessor, object>>> interopsMap)
        {
            // The flag stays true for the whole refresh, so code that checks IsRegInitToProperties
            // can tell these property writes apart from user edits.
            currentDataInterops.Clear();
            DomainCurrent.IsRegInitToProperties = true;
            foreach (var item in interopsMap)
            {
                currentDataInterops.Add(item.Key, item.Value);
            }

            // The refresh runs only after every interop is in the map, so each getter contributes
            // a property value. It also reads CurrentChipRegistersConfig and CurrentChipModel, so
            // both must already be set.
            DomainCurrent.RefershChipData();
            DomainCurrent.IsRegInitToProperties = false;
        }

        public static FormulaData FindCurrentFormula(string formulaName)
        {
            // This returns null rather than throwing when the name is blank or no chip model is
            // active.
            if (string.IsNullOrWhiteSpace(formulaName) || CurrentChipModel == null)
            {
                return null;
            }
            //先从芯片专属中找
            FormulaData sourceFormula = CurrentChipModel.PrivateFormulas.FirstOrDefault(
                x => x.UniqueSign == formulaName);
            if (sourceFormula == null)
            {
                //从公共文件中找
                sourceFormula = DataContainer.GetSharedFormulaData(formulaName);
            }
            return sourceFormula;
        }

        /// <summary>
        /// 获取到当前活动的计算器上下文对象
        /// </summary>
        public static FormulaOperatorData FindCurrentOperator(string operatorName)
        {
            // Lookup works as in FindCurrentFormula, but operators match on Name, and a private
            // operator takes precedence over a shared one.
            if (string.IsNullOrWhiteSpace(operatorName) || CurrentChipModel == null)
            {
                return null;
            }
            //先从芯片专属中找
            FormulaOperatorData sourceOperator = CurrentChipModel.PrivateOperators.FirstOrDefault(
                x => x.Name == operatorName);
            if (sourceOperator == null)
            {
                //从公共文件中找
                sourceOperator = DataContainer.GetSharedFormulaOperatorData(operatorName);
            }
            return sourceOperator;
        }

        /// <summary>
        /// 点击刷新所有寄存器后调用该方法更新所有需要的对象
        /// </summary>
        /// <returns></returns>
        internal static bool UpdateAllRegisters(IEnumerable<HexRGBVItem> items)
        {
            
            var genRule = DataContainer.GetUIGenerateRule(CurrentChipUIRuleName);
            UIGenerateRuleItem dataGridRule = genRule?.DefaultDataGridRule;
            if (dataGridRule == null)
            {
                return false;
            }
            // The items are materialised once. The loop reads them by index, and the same items
            // are passed on to SetAllRegisters.
            var registerItems = items.ToArray();
            if (currentRegisterDataGrid != null
                    && dataGridRule.DataGridRowsCountAct(currentRegisterDataGrid) > 0)
            {
                // For each register i, its r, g and b values go to positions 1, 2 and 3 as
                // four-digit hex. This step is skipped when no grid is registered or the grid has
                // no rows.
                for (int i = 0; i < registerItems.Length; i++)
                {
                    dataGridRule.DataGridSetCellValueMethod?.Invoke(
                        currentRegisterDataGrid, 1, i, $"{registerItems[i].r:X4}");
                    dataGridRule.DataGridSetCellValueMethod?.Invoke(
                        currentRegisterDataGrid, 2, i, $"{registerItems[i].g:X4}");
                    dataGridRule.DataGridSetCellValueMethod?.Invoke(
                        currentRegisterDataGrid, 3, i, $"{registerItems[i].b:X4}");
                }
            }
            // RefershChipData reads registers from CurrentChipModel, which SetAllRegisters
            // updates first, so the refresh here sees the new register values.
            bool setResult = CurrentChipModel.SetAllRegisters(items);
            // This refresh runs after SetAllRegisters has applied the new register values to the
            // chip model.
            DomainCurrent.IsRegInitToProperties = true;
            RefershChipData();
            DomainCurrent.IsRegInitToProperties = false;
            return setResult;
        }

        /// <summary>
        /// 根据指定的属性名获取到从芯片模型中找到所有公式
        /// </summary>
        /// <param name="field"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        internal static IEnumerable<FormulaData> FindFormulasByPropertyName(string field, string property)
        {
            // This returns null, not an empty sequence, on blank input or when no chip model is
            // active.
            if (string.IsNullOrWhiteSpace(field) || string.IsNullOrWhiteSpace(property) || CurrentChipModel == null)
            {
                return null;
            }
            // 从芯片模型文件中找到属性与之对应的算法
            var results = CoreMethods.FindFormulasByPropertyName(field, property, DataContainer.AllShardFormulas);
            var results2 = CoreMethods.FindFormulasByPropertyName(field, property, CurrentChipModel.PrivateFormulas);
            
            // Shared-formula matches come first, followed by chip-private matches. Duplicates
            // across the two sets are kept.
            return results.Concat(results2);
        }

        private static void SetAttachedRegisterItems(IEnumerable<RegisterAttachItem> regAttachItems)
        {
            _RegisterAttachItems.Clear();
            _RegisterAttachItems.AddRange(regAttachItems);
        }

        #region 刷新芯片模型


        /// <summary>
        /// 手动刷新芯片模型中的属性值
        /// </summary>
        private static void RefershChipData()
        {
            // Copies register bits into linked properties, then values from each data interop
            // getter. An attach item with several ranges takes only its first range. Items without
            // ranges, and interops without a getter or with a null result, are skipped.
            ushort regCurrentValue = 0;
            object objCurrentValue = 0;
            // This loop runs before the interop loop. An interop whose route is also linked to a
            // register therefore overwrites the register-derived value.
            foreach (var regAttach in CurrentChipRegistersConfig.RegAttachItems)
            {
                if (regAttach.RangeItems.Count == 0)
                {
                    continue;
                }
                var rangeItem = regAttach.RangeItems[0];
                // The register is read at the first range's register index and type. Its bit range
                // bounds are cast to bytes for the call.
                regCurrentValue = RalsaTiaCore.GetRegisterValue(
                    CurrentChipModel,
                    rangeItem.RegisterIndex,
                    rangeItem.RegisterType,
                    (byte)rangeItem.BitRange.Min,
                    (byte)rangeItem.BitRange.Max);
                RalsaTiaCore.SetPropertyValueByRoute(
                    CurrentChipModel,
                    regAttach.Route,
                    regCurrentValue);
            }

            if (DomainCurrent.CurrentDataInterops != null)
            {
                foreach (var item in DomainCurrent.CurrentDataInterops)
                {
                    // Getters receive ChipDataAccessor.Proto, which SetCurrentChipModel pointed at
                    // the current chip model clone.
                    objCurrentValue = item.Value.Item2?.Invoke(ChipDataAccessor.Proto);
                    if (objCurrentValue == null)
                    {
                        continue;
                    }
                    RalsaTiaCore.SetPropertyValueByRoute(
                        CurrentChipModel,
                        item.Key,
                        objCurrentValue);
                }
            }
        }
        #endregion
    }
}
