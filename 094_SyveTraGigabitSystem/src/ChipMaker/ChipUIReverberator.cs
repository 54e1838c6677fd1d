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
    /// Built once. The constructor scans the ChipLib folder for the chip plug-ins' pages, taken by base
    /// type (UC_ChipExtendBase and so on) as 350's ChipDataReverberator takes its classes, and keeps one prototype of each.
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

        //芯片扩展页面
        private List<UC_ChipExtendBase> _chipExtendList = new List<UC_ChipExtendBase>();

        //芯片能力集配置页面
        private List<UC_Capability_Base> _chipCapabilityList = new List<UC_Capability_Base>();

        //智能设置页面
        private List<UC_AutoSetStepHomeBase> _autoSetStepHomeList = new List<UC_AutoSetStepHomeBase>();

        //解码芯片页面
        private List<UC_DecodeMode_Base> _decodeModeList = new List<UC_DecodeMode_Base>();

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
                            List<Type> typeList = Assembly.LoadFrom(r).GetTypes().ToList();
                            AddExports(typeList, _chipExtendList);
                            AddExports(typeList, _chipCapabilityList);
                            AddExports(typeList, _autoSetStepHomeList);
                            AddExports(typeList, _decodeModeList);
                        }
                        catch (Exception ex)
                        {
                            // A page's constructor fails inside Activator.CreateInstance: the inner exception says why.
                            SystemLogCtrl.Error(string.Format("ChipUIReverberator Composite chip UI failure : {0}", ex.InnerException ?? ex));
                        }
                    });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("ChipUIReverberator Composite chip UI failure : {0}", ex.Message));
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
            return NewControl(_chipExtendList.Find(s => s.ChipType == chipType));
        }

        public UC_ChipExtendBase GetChipExtendUserControl(ChipType chipType, byte chipLibVersion)
        {
            return NewControl(_chipExtendList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion));
        }

        public UC_Capability_Base GetChipCapabilityUserControl(ChipType chipType)
        {
            return NewControl(_chipCapabilityList.Find(s => s.ChipType == chipType));
        }

        public UC_Capability_Base GetChipCapabilityUserControl(ChipType chipType, byte chipLibVersion)
        {
            return NewControl(_chipCapabilityList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion));
        }

        public UC_AutoSetStepHomeBase GetAutoSetStepHomeBaseControl(ChipType chipType)
        {
            return NewControl(_autoSetStepHomeList.Find(s => s.SelectChipType == chipType));
        }

        public UC_AutoSetStepHomeBase GetAutoSetStepHomeBaseControl(ChipType chipType, byte chipLibVersion)
        {
            return NewControl(_autoSetStepHomeList.Find(s => s.SelectChipType == chipType && s.ChipLibVersion == chipLibVersion));
        }

        public UC_DecodeMode_Base GetDecodeTypeBaseControl(DecodeType decodeType)
        {
            return NewControl(_decodeModeList.Find(s => s.DecodeType == decodeType));
        }

        #endregion
    }
}
