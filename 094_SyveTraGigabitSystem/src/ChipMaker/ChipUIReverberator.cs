using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipMaker
{
    /// <summary>
    /// 不同芯片的"不同UI"产生者.
    /// Built once. The constructor scans the ChipLib folder for the chip plug-ins' page classes, taken by base
    /// type (UC_ChipExtendBase and so on) as 350's ChipDataReverberator takes its classes; the first lookup of
    /// a kind of page makes one prototype of each class of that kind, on the thread that looks up (FormMain's
    /// background warm-up asks for a decode page only, so the other pages are not made beside the UI thread).
    /// A lookup finds the first prototype of the chip type (and version) and returns a new page
    /// of the same class, made by its parameterless constructor.
    /// </summary>
    class ChipUIReverberator
    {
        #region 成员

        private const string CABINETTOOL = "CabinetTool";

        private const string CHIPDLL = "*Chip*.dll";

        //中间件dll
        private static readonly string[] ChipToolChainReferences = new string[]
        {
            "SyveTra.ChipGroupManager.dll",
            "RalsaTia.Core.dll"
            , "SyveTra.ChipToolChainML.dll", "SyveTra.ChipToolChainDIP.dll"
        };

        //各插件的类型
        private readonly List<List<Type>> _pluginTypes = new List<List<Type>>();

        //芯片扩展页面
        private List<UC_ChipExtendBase> _chipExtendList;

        //芯片能力集配置页面
        private List<UC_Capability_Base> _chipCapabilityList;

        //智能设置页面
        private List<UC_AutoSetStepHomeBase> _autoSetStepHomeList;

        //解码芯片页面
        private List<UC_DecodeMode_Base> _decodeModeList;

        #endregion

        #region 构造

        public ChipUIReverberator()
        {
            var currentPath = Application.StartupPath + "\\" + "ChipLib";
            try
            {
                if (!Directory.Exists(currentPath))
                {
                    return;
                }
                Directory.GetFiles(currentPath, CHIPDLL)
                    .Where(x => !ChipToolChainReferences.Any(k => x.EndsWith(k)) && !x.Contains(CABINETTOOL))
                    .ToList()
                    .ForEach(r =>
                    {
                        try
                        {
                            _pluginTypes.Add(Assembly.LoadFrom(r).GetTypes().ToList());
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error(string.Format("ChipUIReverberator Composite chip UI failure : {0}", ex));
                        }
                    });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("ChipUIReverberator Composite chip UI failure : {0}", ex.Message));
            }
        }

        /// <summary>
        /// 一类页面的原型（第一次查找时生成）
        /// </summary>
        private List<TControl> Exports<TControl>(ref List<TControl> list) where TControl : UserControl
        {
            lock (_pluginTypes)
            {
                if (list == null)
                {
                    list = new List<TControl>();
                    foreach (List<Type> typeList in _pluginTypes)
                    {
                        try
                        {
                            AddExports(typeList, list);
                        }
                        catch (Exception ex)
                        {
                            // A page's constructor fails inside Activator.CreateInstance: the inner exception says why.
                            SystemLogCtrl.Error(string.Format("ChipUIReverberator Composite chip UI failure : {0}", ex.InnerException ?? ex));
                        }
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// 收集页面原型
        /// </summary>
        private static void AddExports<TControl>(List<Type> typeList, List<TControl> list) where TControl : UserControl
        {
            foreach (var type in typeList.Where(m => typeof(TControl).IsAssignableFrom(m) && !m.IsAbstract
                && m.GetConstructor(Type.EmptyTypes) != null))
            {
                list.Add((TControl)Activator.CreateInstance(type));
            }
        }

        /// <summary>
        /// 按原型的类新建页面
        /// </summary>
        private static TControl NewControl<TControl>(TControl prototype) where TControl : UserControl
        {
            return prototype == null ? null : (TControl)Activator.CreateInstance(prototype.GetType());
        }

        #endregion

        #region 公共方法

        public UC_ChipExtendBase GetChipExtendUserControl(ChipType chipType)
        {
            return NewControl(Exports(ref _chipExtendList).Find(s => s.ChipType == chipType));
        }

        public UC_ChipExtendBase GetChipExtendUserControl(ChipType chipType, byte chipLibVersion)
        {
            return NewControl(Exports(ref _chipExtendList).Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion));
        }

        public UC_Capability_Base GetChipCapabilityUserControl(ChipType chipType)
        {
            return NewControl(Exports(ref _chipCapabilityList).Find(s => s.ChipType == chipType));
        }

        public UC_Capability_Base GetChipCapabilityUserControl(ChipType chipType, byte chipLibVersion)
        {
            return NewControl(Exports(ref _chipCapabilityList).Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion));
        }

        public UC_AutoSetStepHomeBase GetAutoSetStepHomeBaseControl(ChipType chipType)
        {
            return NewControl(Exports(ref _autoSetStepHomeList).Find(s => s.SelectChipType == chipType));
        }

        public UC_AutoSetStepHomeBase GetAutoSetStepHomeBaseControl(ChipType chipType, byte chipLibVersion)
        {
            return NewControl(Exports(ref _autoSetStepHomeList).Find(s => s.SelectChipType == chipType && s.ChipLibVersion == chipLibVersion));
        }

        public UC_DecodeMode_Base GetDecodeTypeBaseControl(DecodeType decodeType)
        {
            return NewControl(Exports(ref _decodeModeList).Find(s => s.DecodeType == decodeType));
        }

        #endregion
    }
}
