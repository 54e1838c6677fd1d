/*
 * Static entry points that tie the core data layer together. They load resources, register data
 * constructors, converters, gamma configs and command collections into DataContainer or
 * CommandManager, and switch the current chip by copying its model, register config, gamma config,
 * UI config and interop map into DomainCurrent. Properties are reached through "group/name" route
 * strings: each route is checked on the model, may be redirected through a registered interop
 * getter/setter pair, and is converted with ValueConvert. A register write updates the model,
 * rebuilds every property whose mapped bits overlap the written bits, writes those properties back
 * by route, and reruns the grayscale formula when it depends on that register.
 */
using RalsaTia.Common;
using RalsaTia.Core.Components;
using RalsaTia.Data;
using RalsaTia.Data.Scripts;
using RalsaTia.Diagnostics;
using RalsaTia.Shell;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

#pragma warning disable CS1591

namespace RalsaTia.Core
{
    /// <summary>
    /// 核心内部初始化类，请勿使用
    /// </summary>
    internal static class RalsaTiaCore
    {
        public static void LoadSharedResource()
        {
            // SharedResource.LoadSharedResource returns false only when no shared directory is
            // set, so formula or operator parse failures are only logged and still reach the
            // success message here.
            if (!SingletonInternal<SharedResource>.Instance.LoadSharedResource())
            {
                throw Exceptions.InvalidOperation("读取共享资源目录失败");
            }

            MessageCenter.PushMessageByType("读取共享资源目录成功", EMessageClass.Information);
        }

        public static void LoadInternalResource()
        {
            // Same pattern as the shared loader: a false return becomes an InvalidOperation
            // exception, and success posts an information message.
            if (!SingletonInternal<InternalResource>.Instance.LoadInternalResource())
            {
                throw Exceptions.InvalidOperation("读取内部资源目录失败");
            }

            MessageCenter.PushMessageByType("读取内部资源目录成功", EMessageClass.Information);
        }

        /// <summary>
        /// 拓展芯片数据构造规则的方法
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="rule"></param>
        public static void RegistDataConstructorRule<TSource>(DataConstructorRule<TSource> rule)
            where TSource : class
        {
            // The chip model must already be registered under this exact id and version, or the
            // rule is rejected before anything reaches DataContainer.
            if (!IsChipExisted(rule.ChipId, rule.ChipVersion))
            {
                throw Exceptions.NullReference("未能找到所需注入的芯片数据类型，请检查芯片版本和芯片Id", "DataConstructorRule<TSource> rule");
            }

            // The rule's constructors are copied into a new array, so items added to
            // rule.DataConstructors after registration are not seen by the registered constructor.
            List<IDataConstructorItem> items = new List<IDataConstructorItem>();

            foreach (var item in rule.DataConstructors)
            {
                items.Add(item);
            }

            // TSource becomes part of the constructor's key together with chip id and version;
            // GetData later looks it up with typeof(TData).
            DataConstructorInternal constructor = new DataConstructorInternal(rule.ChipId, typeof(TSource), rule.ChipVersion, items.ToArray());

            DataContainer.RegistChipConstructor(constructor);
        }

        /// <summary>
        /// (弃用) 根据设置应用到芯片模型来为数据源注入数据
        /// </summary>
        /// <typeparam name="TData">数据头</typeparam>
        /// <param name="data">源</param>
        /// <param name="chipId">芯片Id</param>
        /// <param name="chipVersion">芯片版本</param>
        public static void GetData<TData>(ref TData data, int chipId, string chipVersion)
            where TData : class
        {
            var dataType = typeof(TData);
            // The lookup key is the chip id, the version and the static type TData.
            DataConstructorInternal dataConstructor = DataContainer.GetChipConstructor(chipId, dataType, chipVersion);

            if (dataConstructor == null)
            {
                throw Exceptions.NullReference("未能找到满足芯片数据构造约束条件的数据构造者", "DataConstructorInternal dataConstructor");
            }

            // The chip model is attached before construction so the constructor items can work
            // against it; data is filled in place, and the ref is never reassigned.
            dataConstructor.AttachChipModel(chipId, chipVersion);

            dataConstructor.Constructor(data);
        }

        public static bool IsChipExisted(int chipId, string chipVersion)
        {
            // Only the chip model is checked; register, gamma, UI and interop configs may still be
            // missing for a chip that counts as existing.
            return DataContainer.GetChipModel(chipId, chipVersion) != null;
        }

        /// <summary>
        /// （内部）切换芯片
        /// </summary>
        /// <param name="chipId"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        internal static bool SwitchChip(int chipId, string version)
        {
            // Only a missing model aborts the switch. Register, gamma and interop configs are
            // optional, and when one is absent the previous chip's value stays in DomainCurrent.
            var model = DataContainer.GetChipModel(chipId, version);
            var regConfig = DataContainer.GetChipRegisterConfig(chipId, version);

            if (model == null)
            {
                MessageCenter.PushMessageByType("切换芯片时未能找到芯片模型或芯片寄存器配置对象", EMessageClass.Error);
                return false;
            }

            //设置芯片模型
            DomainCurrent.SetCurrentChipModel(model);

            //设置芯片寄存器配置
            if (regConfig != null)
            {
                DomainCurrent.SetCurrentChipRegistersConfigs(regConfig);
            }

            //设置gamma配置
            var gammaConfig = DataContainer.GetGammaDataConfigs(chipId, version);
            // A missing gamma config is logged but does not fail the switch, unlike a missing UI
            // config below.
            if(gammaConfig == null)
            {
                MessageCenter.PushMessageByType($"获取gamma配置出现了异常 ChipID:{chipId} Version:{version}", EMessageClass.Error);
            }
            else
            {
                DomainCurrent.SetCurrentGammaConfigs(gammaConfig);
            }
            
            // The model and the other configs are already applied at this point, so a false return
            // leaves DomainCurrent partly switched to the new chip.
            if (!InitUIConfigs(chipId, version))
            {
                MessageCenter.PushMessageByType($"获取UI配置出现了异常 ChipID:{chipId} Version:{version}" , EMessageClass.Error);
                return false;
            }

             // The return value is ignored; the current interop set is replaced only when the out
             // map is non-null.
             DataContainer.GetChipDataInteropsMap(chipId, version, out var chipDataInteropConfigs);

            if (chipDataInteropConfigs != null)
                DomainCurrent.SetCurrentChipDataInterops(chipDataInteropConfigs);

            return true;
        }

        internal static bool InitUIConfigs(int chipId, string version)
        {
            // The data-driven UI item classes are refreshed before the UI config is read, even if
            // the lookups below then fail.
            DataContainer.UpdateUIDataDrivenItemsClass(chipId, version);

            var ui = DataContainer.GetChipUIConfigs(chipId, version);
            //UI配置设置
            if (ui == null)
            {
                MessageCenter.PushMessageByType($"未能找到芯片对应的UI配置信息。芯片ID：{chipId}  芯片版本：{version}", EMessageClass.Error);
                return false;
            }

            // The UI config names its generation rule by reference, and the rule itself is fetched
            // from DataContainer under that name.
            var uiRefer = ui.ConfigParams.UIReference;

            //根据参考名获取UI生成规则对象
            var uiRule = DataContainer.GetUIGenerateRule(uiRefer.ReferenceName);
            if (uiRule == null)
            {
                MessageCenter.PushMessageByType($"未能找到参考名关联的UI生成规则。参考名：{uiRefer.ReferenceName}", EMessageClass.Error);
                return false;
            }

            //设置当前UI配置
            DomainCurrent.CurrentChipUIRuleName = uiRefer.ReferenceName;
            // The rule name and the three UI fields are assigned only after both lookups succeed,
            // so a failure leaves the previous chip's UI state in place.
            DomainCurrent.CurrentUIConfigs = ui;
            DomainCurrent.CurrentUIGenerateRule = uiRule;
            // Bound commands are fetched for the same id and version and stored as CommandManager
            // returns them.
            DomainCurrent.CurrentUIBindCommands = SingletonInternal<CommandManager>.Instance.GetUIBindCommands(chipId, version);

            return true;
        }

        internal static bool RecoverCurrentChipToDefault()
        {
            if (DomainCurrent.CurrentChipModel == null)
            {
                throw Exceptions.NullReference("当前芯片模型未能初始化", "DomainCurrent.CurrentChipModel");
            }

            // A reset is simply a switch to the same id and version, which reapplies the model and
            // configs held by DataContainer in place of the current ones.
            var id = DomainCurrent.CurrentChipModel.Header.Id;
            var version = DomainCurrent.CurrentChipModel.Header.Version;

            if (!SwitchChip(id, version))
            {
                MessageCenter.PushMessageByType("重置默认参数失败", EMessageClass.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取指定芯片模型中路由对应的属性值
        /// </summary>
        /// <param name="model"></param>
        /// <param name="route"></param>
        /// <param name="isBoolean"></param>
        /// <returns></returns>
        internal static object GetPropertyValueByRoute(ChipModel model, string route, out bool isBoolean)
        {
            if(model == null)
            {
                throw Exceptions.NullReference("指定的芯片模型未能初始化", "DomainCurrent.CurrentChipModel");
            }

            // isBoolean is assigned before the route check because an out parameter must be set on
            // every path, including the early return of zero.
            isBoolean = false;

            bool isVaild = model.IsPropertyRouteVaild(route);

            //路由表非法时，按设置抛出异常或返回0
            if (!isVaild)
            {
                // With exceptions disabled, an invalid route reads as decimal zero, so callers
                // cannot tell it apart from a real zero.
                if (GlobalSettings.RouteAccessorExceptionEnabled)
                    throw Exceptions.InvalidOperation("无效的属性路由");

                return decimal.Zero;
            }

            var header = model.Header;

            // A valid route is taken to split into at least two parts: group, then property name.
            string[] routeSplits = route.Split('/');
            
            // The accessor wraps the model so a registered interop getter can read chip data
            // through it.
            ChipDataAccessor accessor = new ChipDataAccessor();
            accessor.SetChipModel(model);

            var val = model.GetPropertyValue(routeSplits[0], routeSplits[1], out var valueType);

            // When an interop pair exists for the route, its getter (Item2) replaces the raw
            // property value. A null getter gives null, which skips both the bool and conversion
            // branches and is returned as null.
            if (DataContainer.GetChipDataInterop(header.Id, header.Version, route, out var tuple))
            {
                object tempResult = tuple.Item2?.Invoke(accessor);
                val = tempResult;
            }

            // Booleans come back as int 1 or 0 with isBoolean set, so callers can treat every
            // value as a number and still know the original type.
            if (val is bool b)
            {
                isBoolean = true;
                return b ? 1 : 0;
            }

            try
            {
                //ulong UInt64 0～18446744073709551615 (即0～(2的64次方)-1) 
                //long Int64 -9223372036854775808~9223372036854775807(即-2的63次~2的63次-1) 
                if (val != null && ValueConvert.BufferToValue(val.ToString(), valueType, out var result))
                {
                    return result;
                }
            }
            catch (Exception e)
            {
                // Conversion exceptions are logged with the route name and then rethrown to the
                // caller.
                MessageCenter.PushMessageByType("数值转换时发生了异常 路由名：" + route , EMessageClass.Error);
                throw e;
            }

            return val;
        }

        internal static void RegistRegisterConverter(PropertyFieldKey propertyFieldKey,
            List<Tuple<Func<object, object>, Func<object, object>>> convFunctionTuples)
        {
            // The key and its list of converter function pairs are wrapped in one
            // RegisterConverter and added to DataContainer.
            RegisterConverter regConv = new RegisterConverter(propertyFieldKey, convFunctionTuples);
            DataContainer.AddRegisterConverter(regConv);
        }

        internal static void ApplyUIEngineConstructorRules()
        {
            SingletonInternal<UIEngineCore>.Instance.Init();
        }

        internal static void ApplyChipCommandsCollections(List<IChipCommandsCollection> chipCommandsCollections)
        {
            foreach (var collection in chipCommandsCollections)
            {
                // When RegisterUIBindCommandClass returns false for a chip id and version, that
                // collection's commands are skipped.
                if (SingletonInternal<CommandManager>.Instance.RegisterUIBindCommandClass(collection.ChipId,
                    collection.ChipVersion))
                {
                    SingletonInternal<CommandManager>.Instance.AddUIBindCommands(collection.ChipId,
                        collection.ChipVersion, collection.Commands.ToArray());
                }
            }
        }

        internal static void SetCurrentRecvcard(ChipDomainRecvcard recvcard)
        {
            // A clone is stored rather than the caller's instance.
            DomainCurrent.SetCurrentRecvcard(recvcard.Clone() as ChipDomainRecvcard);
        }

        internal static bool SetGammaConfigs(IEnumerable<GammaDataConfigs> gammaDataConfigsList)
        {
            // Each config is cloned before registration, and the result of DataContainer's
            // registration is returned as is.
            return DataContainer.RegistGammaDataConfigs(gammaDataConfigsList.Select(x=>x.Clone() as GammaDataConfigs).ToArray());
        }

        /// <summary>
        /// Settings read by the route accessors; RouteAccessorExceptionEnabled decides whether an
        /// invalid route throws or is skipped.
        /// </summary>
        public static ChipDomainSettings GlobalSettings { get; internal set; } = new ChipDomainSettings();

        /// <summary>
        /// （内部）只通过寄存器值来设置对芯片模型的属性值
        /// </summary>
        /// <param name="model"></param>
        /// <param name="regIndex"></param>
        /// <param name="regName"></param>
        /// <param name="beginIndex"></param>
        /// <param name="endIndex"></param>
        /// <param name="val"></param>
        internal static void SetRegisterValue(ChipModel model, int regIndex,
            string regName, byte beginIndex, byte endIndex, ushort val)
        {
            //读写寄存器影响的项
            //首先写入本寄存器
            //对比修改后的寄存器影响的项
            //跟寄存器影响的项对比，看哪些影响项被改变
            //只设置改变的影响项
            //需要计算公式的要计算公式
            //完事
            ChipRegistersConfig regConfig = DomainCurrent.CurrentChipRegistersConfig;

            // The register config always comes from the current chip, even when model is another
            // model; without it nothing is written, not even the raw register.
            if (regConfig == null)
            {
                MessageCenter.PushMessageByType("该芯片没有寄存器配置", EMessageClass.Error);
                return;
            }

            // Collects the attach items linked to this register, each pairing a property route
            // with the register bit ranges it maps; the flag only decides whether the count is
            // logged.
            var result = ChipModelMethods.GetAttachedRegisterItems(regName, regIndex, beginIndex, endIndex, regConfig,
                out var regItems);

            if (result)
            {
                MessageCenter.PushMessageByType($"成功读取寄存器影响的范围项，项数为{regItems.Length}",
                  EMessageClass.Information);
            }

            ushort targetValue = 0;
            try
            {
                // Exceptions from the model write are logged, and the method then carries on with
                // property sync and the formula check.
                targetValue = Convert.ToUInt16(val);
                // The model's SetRegisterValue takes the end index before the begin index.
                model.SetRegisterValue(regName, regIndex, endIndex, beginIndex, targetValue);

                // Only writes to the current chip model are mirrored into the register data grid.
                if (model == DomainCurrent.CurrentChipModel)
                {
                    DomainCurrent.SetCurrentRegistersDataGridValue(regName, regIndex, beginIndex, endIndex, targetValue);
                }
            }
            catch (Exception e)
            {
                MessageCenter.PushMessageByType("\r\n" + e.Message , EMessageClass.Error);
            }


            // The whole 16-bit register (bits 15 to 0) is read back for the log and formatted as
            // four hex digits, such as 0x00A5.
            var readTargetValue = model.GetRegisterValue(regName, regIndex, 15, 0);

            MessageCenter.PushMessageByType($"寄存器值改变：RegName:{regName} RegIndex:{regIndex} Value:0x{readTargetValue:X4}",
                EMessageClass.Information);

            // The written bit range is used below to test overlap with each mapped range.
            CustomRange bitsRange = new CustomRange(beginIndex, endIndex);

            //遍历所有寄存器影响项寻找匹配 方法的配置路由关联的寄存器影响项，并且这些项要跟本次修改的寄存器中修改的位范围，存在交集
            List<Tuple<string, RegisterRangeValueItem>> hitCollection =
                new List<Tuple<string, RegisterRangeValueItem>>();

            // An item is a hit when any of its ranges overlaps the written bits. Of its ranges,
            // only those on this register index, whose register type includes regName and which
            // overlap, are kept, each clipped to the overlapping bits.
            foreach (RegisterAttachItem regItem in regItems)
            {
                //选择映射的寄存器集合，如果存在交集，那么添加到命中项中
                if (regItem.RangeItems.Any(x => x.BitRange.IsExistIntersection(bitsRange)))
                {
                    //在每个范围项中过滤得到，所有的以regIndex为基础、输入寄存器名的RegisterType包含输入的寄存器名称的项，并且存在交集的项
                    var regRangeItems = regItem.RangeItems.Where(x =>
                        x.RegisterIndex == regIndex && x.RegisterType.IsSourceRegTypeIncludeTargetRegType(regName)
                                                    && x.BitRange.IsExistIntersection(bitsRange));

                    // Each clipped range is paired with the item's route so the hits can be
                    // grouped per property.
                    hitCollection.AddRange(CastToRegisterRangeValueItems(regRangeItems, bitsRange)
                        .Select(x => new Tuple<string, RegisterRangeValueItem>(regItem.Route, x)));
                }
            }

            //按路由分组后遍历
            var hitItemGroups = hitCollection.GroupBy(i => i.Item1).Select(newGroup => new
                Tuple<string, IEnumerable<RegisterRangeValueItem>>(newGroup.Key,
                    newGroup.Select(x => x.Item2)));

            // Grouping by route means a property mapped by several ranges is rebuilt and written
            // once from all of them.
            foreach (var hit in hitItemGroups)
            {
                // Starts from the property's current value so bits outside the written ranges keep
                // their old content.
                var dValue = model.GetDValueByRoute(hit.Item1);
                var temp = dValue.Value;

                foreach (var regValItem in hit.Item2)
                {
                    // For each range, bits Max..Min of val are copied into the same bits of temp.
                    // A property value below 0 or above 65535 makes Convert.ToUInt16 throw
                    // OverflowException, which is not caught in this loop.
                    targetValue = Convert.ToUInt16(temp);
                    ushort srcVal = Convert.ToUInt16(val);
                    ushort setVal =
                        NumberUtils.GetBitsValue(srcVal, (byte) regValItem.BitRange.Max, (byte) regValItem.BitRange.Min);
                    temp = NumberUtils.SetBitsValue(ref targetValue, (byte) regValItem.BitRange.Max,
                        (byte) regValItem.BitRange.Min, setVal);
                }

                //将信息全部合并后，temp就是一个组合对应点的寄存器值。
                SetPropertyValueByRoute(model, hit.Item1, temp);
            }

            // After the mapped properties, the grayscale formula is rerun only when its inputs
            // include the written register bits. Its result goes through the route setter, so
            // formula propagation also runs for it.
            if (DataSynchronous.CheckFixFormulaAttachingByRegister(model.GrayScaleFormula, regIndex, regName,
                beginIndex, endIndex))
            {
                if (SingletonInternal<DSLInterpreter>.Instance.RunFormula(model, model.GrayScaleFormula, out
                        var temp))
                {
                    SetPropertyValueByRoute(model, model.GrayScaleFormula.ResultValueAttachKey.ToRoute(), temp);
                    MessageCenter.PushMessageByType($"影响灰度级数，计算结果为{temp}", EMessageClass.Information);
                }
            }
        }

        private static IEnumerable<RegisterRangeValueItem> CastToRegisterRangeValueItems(
            IEnumerable<RegisterRangeItem> regRangeItems, CustomRange customRange)
        {
            foreach (RegisterRangeItem regRangeItem in regRangeItems)
            {
                // Ranges without overlap are dropped. A kept item keeps its register type and
                // index but covers only the intersection; for example, an item on bits 0..7
                // against written bits 4..11 yields bits 4..7.
                if (regRangeItem.GetIntersectionBetweenRanges((byte) customRange.Min, (byte) customRange.Max,
                    out var intersection))
                {
                    yield return new RegisterRangeValueItem(regRangeItem.RegisterType, regRangeItem.RegisterIndex,
                        (byte) intersection.Min, (byte) intersection.Max);
                }
            }
        }

        /// <summary>
        /// （内部）只通过寄存器读取指定芯片模型的属性值
        /// </summary>
        /// <param name="model">模型</param>
        /// <param name="regIndex"></param>
        /// <param name="regName"></param>
        /// <param name="beginIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        internal static ushort GetRegisterValue(ChipModel model, int regIndex,
            string regName, byte beginIndex, byte endIndex)
        {
            // A null model logs an error and returns 0, so callers cannot tell a failure from a
            // zero register value.
            if (model == null)
            {
                MessageCenter.PushMessageByType(
                    $"寄存器值获取失败 Index:{regIndex} RegName:{regName} BeginIndex:{beginIndex} EndIndex:{endIndex}",
                    EMessageClass.Error);
                return 0;
            }

            //根据芯片模型输出寄存器值
            return model.GetRegisterValue(regName, regIndex, endIndex, beginIndex);
        }

        /// <summary>
        /// （内部）注册提供的芯片属性反解析器。
        /// </summary>
        /// <param name="chipConvertersItems">转换器配置集合</param>
        internal static void RegistChipPropertyConverterConfigs(List<ChipConvertersItem> chipConvertersItems)
        {
            // Passes the converter items straight to DataContainer, which stores them as interop
            // entries that the route getters and setters look up by chip id, version and route.
            DataContainer.RegistChipDataInteropItems(chipConvertersItems);
        }

        /// <summary>
        /// （内部）通过芯片属性区的路由表达式设置参数值
        /// </summary>
        /// <param name="route">路由表达式</param>
        /// <param name="value">参数值</param>
        internal static void SetPropertyValueByRoute(ChipModel chipModel, string route, object value)
        {
            //标记设置器缓冲流
            registerValueSetters.Clear();
            //属性的属性值简直替代缓冲流
            routeValueSetters.Clear();

            // Both setter buffers are cleared only here, at the top-level entry, so any
            // propagation inside one write collects into the same buffers.
            SetPropertyValueByRoutePrivate(chipModel, route, value);
        }

        /// <summary>
        /// （内部）仅获取指定的芯片模型的某个Property的当前值
        /// </summary>
        /// <param name="route"></param>
        /// <returns></returns>
        internal static object GetCurrentChipPropertyByModel(ChipModel chipModel, string route)
        {
            // No route check, interop getter or bool handling is applied here. A route without '/'
            // throws on routeSplits[1], and a null value throws on ToString inside the try, which
            // is logged and rethrown.
            string[] routeSplits = route.Split('/');

            var val = chipModel.GetPropertyValue(routeSplits[0], routeSplits[1], out var valueType);

            //判断值类型获取到属性红的值
            try
            {
                //ulong UInt64 0～18446744073709551615 (即0～(2的64次方)-1) 
                //long Int64 -9223372036854775808~9223372036854775807(即-2的63次~2的63次-1) 
                if (ValueConvert.BufferToValue(val.ToString(), valueType, out var result))
                {
                    return result;
                }

                return val;
            }
            catch (Exception e)
            {
                MessageCenter.PushMessageByType("数值转换时发生了异常 路由名：" + route, EMessageClass.Error);
                throw e;
            }
        }

        /// <param name="chipModel"></param>
        /// <param name="route">路由表达式</param>
        /// <param name="value">参数值</param>
        private static void SetPropertyValueByRoutePrivate(ChipModel chipModel, string route, object value)
        {
            // A null model always throws, while an invalid route below depends on the global
            // setting.
            if (chipModel == null)
            {
                throw Exceptions.NullReference("当前芯片模型未能初始化", "chipModel");
            }

            //判断路由表达式是否合法
            bool isVaild = chipModel.IsPropertyRouteVaild(route);

            //路由表针非法时，抛出异常
            if (!isVaild)
            {
                // With exceptions disabled, an invalid route is silently ignored and nothing is
                // written or recorded.
                if (GlobalSettings.RouteAccessorExceptionEnabled)
                    throw Exceptions.InvalidOperation("无效的属性路由");

                return;
            }

            string[] routeSplits = route.Split('/');

            //判断值类型
            var valueType = chipModel.GetRouteValueType(route);
            try
            {
                // The incoming value is normalized to the route's type through its string form.
                // The out argument overwrites value, so later steps see the converted value, and
                // the bool result is ignored.
                ValueConvert.BufferToValue(value.ToString(), valueType, out value);
            }
            catch (Exception e)
            {
                MessageCenter.PushMessageByType("数值转换时发生了异常 路由名：" + route, EMessageClass.Error);
                throw e;
            }

            //是否是用于寄存器集合到属性集合的方法
            if (DomainCurrent.IsRegInitToProperties)
            {
                // During register-to-property initialization the value goes straight into the
                // model, with no interop setter, no setter record and no formula propagation.
                MessageCenter.PushMessageByType($"Reg Init To Property Route:{route} Value:{value}", EMessageClass.ChipPropertyChanged);
                chipModel.SetPropertyValue(routeSplits[0], routeSplits[1], value);
                return;
            }

            var header = chipModel.Header;

            // The accessor gives a registered interop setter access to the model.
            ChipDataAccessor accessor = new ChipDataAccessor();
            accessor.SetChipModel(chipModel);
            //设置值
            if (DataContainer.GetChipDataInterop(header.Id, header.Version, route, out var tuple))
            {
                // A registered interop setter (Item1) replaces the direct property write; if that
                // setter is null, nothing is written.
                tuple.Item1?.Invoke(accessor, value);                
            }
            else
            {
                chipModel.SetPropertyValue(routeSplits[0], routeSplits[1], value);
            }


            // Add requires the route to be new in the buffer since its last clear; a second write
            // to the same route before that throws ArgumentException.
            routeValueSetters.Add(route, value); //记录设置器

            // The change message is just the route text.
            StringBuilder stringBuilder = new StringBuilder(route);

            //判断本次设置中影响了哪些公式，同步修改公式影响点
            if (DataSynchronous.FormulasAttachLogic(chipModel, routeSplits[0], routeSplits[1],
                ref routeValueSetters, ref registerValueSetters))
            {
                // FormulasAttachLogic gets both buffers by ref and can add the further route and
                // register writes caused by formulas touched by this property; the counts are
                // logged when it returns true.
                MessageCenter.PushMessageByType(
                    $"公式影响点获取完毕 路由设置器：{routeValueSetters.Count} 寄存器设置器:{registerValueSetters.Count}",
                    EMessageClass.ChipPropertyChanged);
            }

            //初始化修改消息
            MessageCenter.PushMessageByType(stringBuilder.ToString(),
                EMessageClass.ChipPropertyChanged);
        }

        /// <summary>
        /// 记录寄存器设置器
        /// </summary>
        private static Dictionary<RegisterTargetKey, ushort> registerValueSetters =
            new Dictionary<RegisterTargetKey, ushort>();

        /// <summary>
        /// 记录属性设置器
        /// </summary>
        private static Dictionary<string, object> routeValueSetters = new Dictionary<string, object>();
    }
}
