/*
 * A view-model base that raises a change notice only when a new value differs from the old one,
 * and keeps a list of sibling view models so one instance can push edits to the others. Every
 * SetProperty overload funnels into the four-argument version. RegisterSiblingVM fills the shared
 * list, ClearSiblingVMs empties it, and SyncParamToOtherFrequency walks it.
 */
using System;
using System.Collections.Generic;

using GalaSoft.MvvmLight;


namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    public class ChipViewModelBase : ViewModelBase
    {
        /// <summary>
        /// 设置属性
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, string propertyName, Action onChanged = null)
        {
            // Uses default equality for T, so a reference type without an Equals override counts
            // as changed whenever a different instance is passed; returning false skips both the
            // notice and onChanged.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            // The field is stored before the notice, so handlers that read the property see the
            // new value; onChanged runs after the notice.
            RaisePropertyChanged(propertyName);
            if (onChanged != null) onChanged();
            return true;
        }
        /// <summary>
        /// 设置属性
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, string propertyName = null)
        {
            return SetProperty(ref field, value, propertyName, null);
        }
        /// <summary>
        /// 设置属性    重载:可以传入属性值改变后需要执行的后续动作
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, Action onChanged, string propertyName = null)
        {
            return SetProperty(ref field, value, propertyName, onChanged);
        }
        /// <summary>
        /// 将同类型的ViewModel注册为兄弟ViewModel(均为相同显卡型号的ViewModel)
        /// </summary>
        /// <param name="vm">Sibling view model</param>
        protected void RegisterSiblingVM(object vm)
        {
            // Null is ignored, and Contains uses default Equals, so registering the same instance
            // twice keeps a single entry.
            if (vm == null || _siblingVMs.Contains(vm)) return;
            _siblingVMs.Add(vm);
        }

        /// <summary>
        /// 清空 Register sibling view models
        /// </summary>
        protected void ClearSiblingVMs()
        {
            _siblingVMs.Clear();
        }

        /// <summary>
        /// 将当前ViewModel的数据传递给Sibling ViewModel
        /// </summary>
        /// <typeparam name="TViewModel"> 要转换成的ViewModel类型 </typeparam>
        /// <param name="syncAction"> 执行的动作 </param>
        protected void SyncParamToOtherFrequency<TViewModel>(Action<TViewModel> syncAction) where TViewModel : class
        {
            if (syncAction == null) return;
            for (int i = 0; i < _siblingVMs.Count; i++)
            {
                // Entries that are not TViewModel fail the 'as' cast and are skipped, and the
                // current instance is skipped too, so the action never runs on the caller even if
                // it registered itself.
                TViewModel viewModel = _siblingVMs[i] as TViewModel;
                if (viewModel == null || viewModel == this) continue;
                syncAction(viewModel);
            }
        }

        /// <summary>
        /// 兄弟ViewModel，用于相同接收卡型号下，不同刷新率间的转换数据
        /// </summary>
        private readonly List<Object> _siblingVMs = new List<Object>();
    }

}
