/*
 * Provides singleton helpers that read and write chip-domain data. QuickDataAccessor works on the
 * current chip model through DomainCurrent and on other chips through DataContainer. Properties
 * are addressed by "field/property" routes, and switch values are returned as bool. Most failures
 * send an error through MessageCenter and return a default, empty array, null or false.
 * GetCurrentChipPropertiesByFieldName throws instead. QuickDataCreator builds the route mapping
 * items used for receive-card prototypes.
 */
using RalsaTia;
using RalsaTia.Common;
using RalsaTia.Core;
using RalsaTia.Data;
using RalsaTia.Diagnostics;
using RalsaTia.Shell;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace RalsaTia.Shell
{
    /// <summary>
    /// 访问器：用于快速访问原始芯片域成员
    /// </summary>
    public class QuickDataAccessor
    {
        /// <summary>
        /// The instance is created the first time Instance is read.
        /// </summary>
        static QuickDataAccessor _Instance;
        public static QuickDataAccessor Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new QuickDataAccessor();
                return _Instance;
            }
        }

        //芯片相关接口
        #region ChipAboutInterfaces
        /// <summary>
        /// 返回当前芯片版本
        /// </summary>
        public ChipVersion CurrentChipVersion
        {
            get
            {
                // A missing model or header sends an error and returns default(ChipVersion).
                if (DomainCurrent.CurrentChipModel == null || DomainCurrent.CurrentChipModel.Header == null)
                {
                    MessageCenter.PushMessageByType("活动的芯片模型或模型的芯片头不存在", EMessageClass.Error);
                    return default(ChipVersion);
                }
                ChipHeader header = DomainCurrent.CurrentChipModel.Header;
                // The version index comes from the version manager, looked up by the header's id
                // and version.
                return new ChipVersion(ChipDomainVersionsManager.Instance.FindVersionIndex(header.Id, header.Version), header.Id, header.Version);
            }
        }

        /// <summary>
        /// 使用数据获取一个芯片数据实例
        /// </summary>
        /// <typeparam name="TData"></typeparam>
        /// <param name="data"></param>
        /// <param name="chipId"></param>
        /// <param name="chipVersion"></param>
        /// <param name="constructorParams"></param>
        /// <returns></returns>
        public bool GetData<TData>(out TData data, int chipId, string chipVersion, params object[] constructorParams) where TData : class
        {
            try
            {
                // constructorParams must match a constructor of TData. If they don't, or if the
                // core fill fails, the exception is caught, data becomes null and the method
                // returns false.
                data = (TData)Activator.CreateInstance(typeof(TData), constructorParams);
                RalsaTiaCore.GetData(ref data, chipId, chipVersion);
            }
            catch (Exception ex)
            {
                data = default(TData);
                MessageCenter.PushMessageByType(ex.Message, EMessageClass.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 使用域名获取当前芯片属性名
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public string[] GetCurrentChipPropertiesByFieldName(string fieldName)
        {
            // Unlike most methods here, an unknown field name throws instead of sending a message.
            if (!DomainCurrent.CurrentChipModel.PropertyMapField.ContainsKey(fieldName))
                throw Exceptions.KeyNotFound("未能在属性域中找到指定的属性域名", fieldName);
            return DomainCurrent.CurrentChipModel.PropertyMapField[fieldName].Select(x => x.Key).ToArray();
        }

        /// <summary>
        /// 使用路由获取当前芯片属性值
        /// </summary>
        /// <typeparam name="T">希望转换的类型</typeparam>
        /// <param name="route">格式：属性域名/属性名</param>
        /// <returns></returns>
        public T GetCurrentChipPropertyValue<T>(string route)
        {
            // The route must split into exactly two parts. "A/B" passes; "A" or "A/B/C" sends an
            // error and returns default(T).
            string[] splitResult = route.Split(new char[] { '/' });
            if (splitResult.Length != 2)
            {
                MessageCenter.PushMessageByType($"无效的路由，路由名：{route}", EMessageClass.Error);
                return default(T);
            }
            object val;
            bool isSwitchValue;
            val = RalsaTiaCore.GetPropertyValueByRoute(DomainCurrent.CurrentChipModel, route, out isSwitchValue);
            object fixedVal = val;
            // For example, a switch value of 1 becomes true and 0 becomes false before the
            // conversion to T.
            if (isSwitchValue)
            {
                //将两种开关状态转为bool,此时值只可能为1和0
                fixedVal = Convert.ToDecimal(val) == decimal.One;
            }
            return (T)fixedVal.ConvertToSpecifiedTypeValue<T>();
        }
        /// <summary>
        /// 获取未活动芯片属性值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="chipId"></param>
        /// <param name="version"></param>
        /// <param name="route"></param>
        /// <returns></returns>
        public T GetAnotherChipPropertyDefaultValue<T>(int chipId, string version, string route)
        {
            // A chip that does not exist returns default(T) without sending any message.
            if (RalsaTiaCore.IsChipExisted(chipId, version))
            {
                ChipModel chip = DataContainer.GetChipModel(chipId, version);
                object val;
                bool isSwitchValue;
                val = RalsaTiaCore.GetPropertyValueByRoute(chip, route, out isSwitchValue);
                if (isSwitchValue)
                {
                    //将两种开关状态转为bool,此时值只可能为1和0
                    val = Convert.ToDecimal(val) == decimal.One;
                }

                return (T)val.ConvertToSpecifiedTypeValue<T>();
            }
            return default(T);
        }

        /// <summary>
        /// 获取以外芯片寄存器的值
        /// </summary>
        /// <param name="chipId"></param>
        /// <param name="version"></param>
        /// <param name="getterContext"></param>
        /// <returns></returns>
        public ushort GetAnotherChipRegisterValue(int chipId, string version, Action<IRegisterDataGetter> getterContext)
        {
            // The callback fills the getter before the existence check, so it runs even when the
            // chip is missing.
            RegisterDataGetter getter = new RegisterDataGetter();
            getterContext?.Invoke(getter);
            if (RalsaTiaCore.IsChipExisted(chipId, version))
            {
                ChipModel chip = DataContainer.GetChipModel(chipId, version);
                ushort val = RalsaTiaCore.GetRegisterValue(chip, getter.RegIndex, getter.RegName, (byte)getter.Index1, (byte)getter.Index2);
                // The value is logged in four-digit hex. For example, 26 is logged as "0x001A".
                MessageCenter.PushMessageByType(
                    $"寄存器值获取，Index:{getter.RegIndex} RegName:{getter.RegName} Index1:{(byte)getter.Index1} Index2:{(byte)getter.Index2} Value:{string.Format("0x{0:X4}", val)}");
                return val;
            }
            // A missing chip returns 0, the same as a register that really holds 0.
            return 0;
        }

        /// <summary>
        /// 设置当前芯片属性值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="setterContext"></param>
        /// <returns></returns>
        public bool SetCurrentChipPropertyValue<T>(Action<IDataSetter<T>> setterContext)
        {
            DataSetter<T> setter = new DataSetter<T>();
            setterContext?.Invoke(setter);
            // The method returns true whenever SetPropertyValueByRoute returns without throwing.
            RalsaTiaCore.SetPropertyValueByRoute(DomainCurrent.CurrentChipModel, setter.Route, setter.Value);
            return true;
        }
        #region 寄存器相关
        /// <summary>
        /// 获取当前芯片指定寄存器值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="getterContext"></param>
        /// <returns></returns>
        public T GetCurrentChipRegisterValue<T>(Action<IRegisterDataGetter> getterContext)
        {
            RegisterDataGetter getter = new RegisterDataGetter();
            getterContext?.Invoke(getter);
            T val = default(T);
            // The log line below shows the raw register value, not the converted T.
            object retVal = RalsaTiaCore.GetRegisterValue(DomainCurrent.CurrentChipModel, getter.RegIndex, getter.RegName, (byte)getter.Index1, (byte)getter.Index2);
            // The raw value is a ushort and is converted to T.
            val = (T)retVal.ConvertToSpecifiedTypeValue<T>();
            MessageCenter.PushMessageByType(
                $"寄存器值获取，Index:{getter.RegIndex} RegName:{getter.RegName} Index1:{(byte)getter.Index1} Index2:{(byte)getter.Index2} Value:{string.Format("0x{0:X4}", retVal)}");
            return val;
        }

        /// <summary>
        /// 获取当前芯片所有寄存器
        /// </summary>
        /// <returns></returns>
        public HexRGBVItem[] GetCurrentChipRegisters()
        {
            // A null current model makes regs null and is reported as an error. An empty result is
            // reported as a plain message. Both cases return a new empty array.
            HexRGBVItem[] regs = DomainCurrent.CurrentChipModel?.GetAllRegisters();
            if (regs == null)
            {
                MessageCenter.PushMessageByType("当前芯片为空，无法获取寄存器。", EMessageClass.Error);
                return Enumerable.Empty<HexRGBVItem>().ToArray();
            }
            if (regs.Length == 0)
            {
                MessageCenter.PushMessageByType("未能寻找到芯片");
                return Enumerable.Empty<HexRGBVItem>().ToArray();
            }
            return regs;
        }

        /// <summary>
        /// 设置当前芯片位寄存器的值
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool SetCurrentChipRegisters(IEnumerable<HexRGBVItem> items)
        {
            if (DomainCurrent.CurrentChipModel == null)
            {
                MessageCenter.PushMessageByType("当前芯片为空，无法写入寄存器。", EMessageClass.Error);
                return false;
            }
            return DomainCurrent.UpdateAllRegisters(items);
        }
        #endregion
        #region 协议对象接口
        /// <summary>
        /// 从接收卡模型到内部对象模型进行数据同步
        /// <para>传入对象实例可直接同步指定属性值，否则将同步全部数据</para>
        /// <para>routes参数格式：属性域名/属性名</para>
        /// <para>例如：系统管理域/连接状态</para>
        /// </summary>
        /// <param name="recvcard">协议对象实例</param>
        /// <param name="routes">属性路由，格式：属性域名/属性名</param>
        /// <returns></returns>
        public bool RecvcardDataSynchronizationForward(string recvcardName, object recvcard, params string[] routes)
        {
            if (!CheckRecvcardVaild(recvcardName, recvcard))
            {
                return false;
            }
            //开始接收卡数据同步
            return DomainCurrent.CurrentDomainRecvcard.RecvcardSynchronizationForward(recvcard, routes.Length == 0 ? null : routes);
        }

        /// <summary>
        /// 从内部对象模型到接收卡模型进行数据同步
        /// <para>传入对象实例可直接同步指定属性值，否则将同步全部数据</para>
        /// <para>routes参数格式：属性域名/属性名</para>
        /// <para>例如：系统管理域/连接状态</para>
        /// </summary>
        /// <param name="recvcard">协议对象实例</param>
        /// <param name="routes">属性路由，格式：属性域名/属性名</param>
        /// <returns></returns>
        public bool RecvcardDataSynchronizationBackward(string recvcardName, object recvcard, params string[] routes)
        {
            if (!CheckRecvcardVaild(recvcardName, recvcard))
            {
                return false;
            }
            //开始接收卡数据同步
            return DomainCurrent.CurrentDomainRecvcard.RecvcardSynchronizationBack(recvcard, routes.Length == 0 ? null : routes);
        }
        #endregion
        #region GAMMA接口
        /// <summary>
        /// Gamma数据获取入口
        /// </summary>
        /// <param name="gamma">结果数据</param>
        /// <returns></returns>

        public bool GetGamma(out Gamma gamma)
        {
            // gamma is given a value first, so the out parameter is set even when the method
            // fails.
            gamma = new Gamma();
            //获取Gamma方法为空就不能读取
            if (DomainCurrent.CurrentGammaConfigs?.GetGammaMethod == null)
            {
                MessageCenter.PushMessageByType("gamma获取失败 gamma获取方法未配置", EMessageClass.Error);
                return false;
            }
            //创建用于传递的gamma属性值参数
            List<decimal> gammaVals = new List<decimal>();
            decimal val = 0;
            // Each route's value is converted to decimal and added in the order of Routes. The
            // switch flag is read but not used.
            foreach (var route in DomainCurrent.CurrentGammaConfigs.Routes)
            {
                bool isSwtich = false;
                val = Convert.ToDecimal(RalsaTiaCore.GetPropertyValueByRoute(DomainCurrent.CurrentChipModel, route, out isSwtich));
                gammaVals.Add(val);
            }
            return DomainCurrent.CurrentGammaConfigs.GetGammaMethod(out gamma, gammaVals.ToArray());
        }
        /// <summary>
        /// Gamma数据设置入口
        /// </summary>
        /// <param name="gamma"></param>
        /// <returns></returns>
        public bool SetGamma(Gamma gamma)
        {
            //设置Gamma方法为空就不能设置
            if (DomainCurrent.CurrentGammaConfigs?.SetGammaMethod == null)
            {
                MessageCenter.PushMessageByType("gamma设置失败 gamma设置方法未配置", EMessageClass.Error);
                return false;
            }
            return DomainCurrent.CurrentGammaConfigs.SetGammaMethod(gamma);
        }


        #endregion
        #region RamTable接口
        /// <summary>
        /// 获取当前芯片库RamTable对象的克隆体
        /// </summary>

        public RamTable GetCurrentRamTable()
        {
            if (DomainCurrent.CurrentChipModel == null)
            {
                MessageCenter.PushMessageByType($"获取Ram表对象出错： 当前配置接收卡对象为空", EMessageClass.Error);
                return null;
            }
            //克隆一份可操作的对象
            return DomainCurrent.CurrentChipModel.Ram.Clone() as RamTable;
        }
        /// <summary>
        /// 获取指定芯片的RamTable对象
        /// </summary>
        /// <param name="chipId"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public RamTable GetRamTable(int chipId, string version)
        {
            ChipModel chip = DataContainer.GetChipModel(chipId, version);
            if (chip == null)
            {
                MessageCenter.PushMessageByType($"获取Ram表对象出错： 找不到Id为{chipId} 版本为{version} 的芯片模型", EMessageClass.Error);
                return null;
            }
            // No clone is made here, unlike GetCurrentRamTable.
            return chip.Ram;
        }
        #endregion
        /// <summary>
        /// 获取芯片Id与芯片名称的映射表
        /// </summary>
        /// <returns></returns>

        /// <summary>
        /// 指定芯片寄存器配置中的默认寄存器值的副本；没有配置时为空数组
        /// </summary>
        public HexRGBVItem[] GetDefaultChipRegisters(int chipId, string version)
        {
            var config = DataContainer.GetChipRegisterConfig(chipId, version);
            if (config?.DefaultRegisterValues == null)
            {
                MessageCenter.PushMessageByType($"未能找到Id为{chipId} 版本为{version} 的芯片寄存器配置", EMessageClass.Error);
                return new HexRGBVItem[0];
            }
            // Array.Clone gives a new array, so replacing entries in the result does not change
            // the configuration's array.
            return (HexRGBVItem[])config.DefaultRegisterValues.Clone();
        }

        /// <summary>
        /// 指定芯片模型（未切换为当前芯片的模型）的寄存器；芯片不存在时为空数组
        /// </summary>
        public HexRGBVItem[] GetAnotherChipRegisters(int chipId, string version)
        {
            ChipModel chip = DataContainer.GetChipModel(chipId, version);
            if (chip == null)
            {
                MessageCenter.PushMessageByType($"未能找到Id为{chipId} 版本为{version} 的芯片模型", EMessageClass.Error);
                return new HexRGBVItem[0];
            }
            return chip.GetAllRegisters();
        }

        /// <summary>
        /// 当前芯片属性值，开关量以bool返回
        /// </summary>
        public object GetCurrentChipPropertyAnonymous(string route)
        {
            object val = RalsaTiaCore.GetPropertyValueByRoute(DomainCurrent.CurrentChipModel, route, out bool isSwitchValue);
            // When the property is a switch, only a value equal to 1 becomes true.
            return isSwitchValue ? Convert.ToDecimal(val) == decimal.One : val;
        }

        /// <summary>
        /// 指定芯片模型的属性值，开关量以bool返回；芯片不存在时为null
        /// </summary>
        public object GetAnotherChipPropertyAnonymous(int chipId, string version, string route)
        {
            if (!RalsaTiaCore.IsChipExisted(chipId, version))
            {
                // A chip that does not exist returns null without sending any message.
                return null;
            }
            object val = RalsaTiaCore.GetPropertyValueByRoute(DataContainer.GetChipModel(chipId, version), route, out bool isSwitchValue);
            return isSwitchValue ? Convert.ToDecimal(val) == decimal.One : val;
        }

        public IDictionary<int, string> GetAllChipNameMap()
        {
            return DataContainer.GetAllChipModelNames();
        }
        /// <summary>
        /// 获取当前芯片属性映射
        /// </summary>
        public IDictionary<string, object> GetCurrentChipPropertiesMapping(int index)
        {
            // Every route of the current model is mapped to its value. Switch values go through
            // Convert.ToBoolean here, so any nonzero value, such as 2, becomes true. A duplicate
            // route would make ToDictionary throw.
            return ChipModelMethods.GetChipModelAllRoutes(DomainCurrent.CurrentChipModel).ToDictionary(x => x, x =>
            {
                bool isSwitchVal;
                object val = RalsaTiaCore.GetPropertyValueByRoute(DomainCurrent.CurrentChipModel, x, out isSwitchVal);
                return isSwitchVal ? Convert.ToBoolean(val) : val;
            });
        }
        #region 私有方法
        /// <summary>
        /// 缺省构造
        /// </summary>
        private QuickDataAccessor()
        {
        }
        /// <summary>
        /// 检查接收卡有效性
        /// </summary>
        /// <param name="recvcardName"></param>
        /// <param name="recvcard"></param>
        /// <returns></returns>
        private bool CheckRecvcardVaild(string recvcardName, object recvcard)
        {
            // A null or empty name, or a null receive card, returns false without any message.
            if (string.IsNullOrEmpty(recvcardName) || recvcard == null)
            {
                return false;
            }
            if (DomainCurrent.CurrentDomainRecvcard == null)
            {
                MessageCenter.PushMessageByType($"同步接收卡对象出错： 当前配置接收卡对象为空", EMessageClass.Error);
                return false;
            }
            return true;
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// 简易实例创建器
    /// 这是一个几乎可以用脚本生成的类
    /// </summary>
    public class QuickDataCreator
    {
        /// <summary>
        /// The instance is created the first time Instance is read.
        /// </summary>
        static QuickDataCreator _Instance;
        public static QuickDataCreator Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new QuickDataCreator();
                return _Instance;
            }
        }
        #region CreatorInterface
        /// <summary>
        /// 创建一个DC映射子项
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="propRoute">属性键名</param>
        /// <param name="getter">取值方法</param>
        /// <param name="setter">赋值方法</param>
        /// <returns></returns>
        public DataConstructorMappingItem<TSource> CreateDCMappingItem<TSource, TProperty>(string propRoute,
            Func<TSource, TProperty> getter, Action<TSource, TProperty> setter)
        {
            DataConstructorMappingItem<TSource> item = new DataConstructorMappingItem<TSource>(propRoute);
            // A null from the getter is returned as default(TProperty). The setter is passed on
            // unchanged, so a null setter makes writes do nothing.
            item.SetPropertyValueLogic<TProperty>((TSource src) =>
            {
                TProperty val = getter(src);
                if (val == null)
                    return default(TProperty);
                return val;
            }, setter);
            return item;
        }
        #endregion
        /// <summary>
        /// 缺省构造
        /// </summary>
        private QuickDataCreator()
        {
        }
    }
}
