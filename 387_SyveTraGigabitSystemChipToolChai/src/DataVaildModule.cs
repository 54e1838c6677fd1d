using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary> 应用数据合法性的 </summary>
    internal sealed class DataVaildModule<TControl> where TControl : class
    {
        /// <summary> 当数据合法性发生变化时的执行处理 </summary>
        private Action<VaildInfo> _vaildPerformMethod;

        /// <summary> 合法性循环方法 </summary>
        private Action<TControl, bool> _vaildLoopMethod;

        /// <summary> 保存合法性记录的列表 </summary>
        private readonly List<VaildInfo> _vaildInfos = new List<VaildInfo>();

        /// <summary> 合法性信息 </summary>
        internal sealed class VaildInfo
        {
            /// <summary>
            /// Entries are matched by reference, so each control instance has at most one record.
            /// </summary>
            public VaildInfo(TControl control, bool flag)
            {
                Control = control;
                IsDataVaild = flag;
            }

            public TControl Control { get; set; }

            public bool IsDataVaild { get; set; }
        }

        /// <summary> 设置有效性设置方法 </summary>
        /// <param name="performAction"> 有效性测试方法 </param>
        public void SetVaildMethod(Action<VaildInfo> performAction)
        {
            _vaildPerformMethod = performAction;
        }

        /// <summary> 设置循环执行合法性功能的方法 </summary>
        /// <param name="loopAction"> 执行函数 </param>
        public void SetLoopMethod(Action<TControl, bool> loopAction)
        {
            _vaildLoopMethod = loopAction;
        }

        /// <summary> 设置合法性标识 </summary>
        /// <param name="control"> 控件实例 </param>
        /// <param name="vaildFlag"> 合法性标识 </param>
        public void SetVaild(TControl control, bool vaildFlag)
        {
            // A control is matched by reference equality because TControl is constrained to class.
            var vaInfo = _vaildInfos.FirstOrDefault(x => x.Control == control);
            // If the flag is unchanged, nothing is updated, but the callback below still runs.
            if (vaInfo != null && vaInfo.IsDataVaild != vaildFlag)
            {
                vaInfo.IsDataVaild = vaildFlag;
            }
            else if (vaInfo == null)
            {
                // The first report for a control registers it with whatever flag it arrives with.
                vaInfo = new VaildInfo(control, vaildFlag);
                _vaildInfos.Add(vaInfo);
            }
            // The callback runs on every call, whether or not the flag changed. It receives the
            // stored record, not a copy.
            _vaildPerformMethod?.Invoke(vaInfo);
        }

        /// <summary> 全部数据合法性检测 </summary>
        /// <returns> 状态 ， true.都OK.false不都  </returns>
        public bool IsAllVaild()
        {
            // An empty list counts as all valid, so a module with no registered controls never
            // blocks.
            return _vaildInfos.Count == 0 || _vaildInfos.All(x => x.IsDataVaild);
        }

        /// <summary> 清空有效项 </summary>
        public void ItemsClear()
        {
            _vaildInfos.Clear();
        }

        /// <summary> 执行一遍循环合法性检测方法 </summary>
        public void DoVaildActionLoop()
        {
            // The loop walks a snapshot, so the loop callback may call SetVaild or ItemsClear
            // without invalidating the enumeration. Nothing happens when no loop method is set.
            _vaildInfos.ToList().ForEach(x =>
            {
                _vaildLoopMethod?.Invoke(x.Control, x.IsDataVaild);
            });
        }
    }
}
