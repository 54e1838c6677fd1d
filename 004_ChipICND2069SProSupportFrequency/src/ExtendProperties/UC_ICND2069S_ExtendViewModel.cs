using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using GalaSoft.MvvmLight;

namespace Chip_ICND2069S_Pro.ExtendProperties
{
    /// <summary>
    /// The ICND2069S extend page's model (the register page ChipAbstract creates from the
    /// capability's ChipChild name and hooks through IUCPropertyNotify). No file holds the chip's
    /// page; this plain form lists the frequency's registers (Index, R, G, B, V), which are
    /// edited in place, so it never asks for a register write through UCPropertyNotify. A
    /// placeholder page, see README.
    /// </summary>
    public class UC_ICND2069S_ExtendViewModel : ViewModelBase, IUCPropertyNotify
    {
        public Action<List<UCPropertyNotifyModel>> UCPropertyNotify { get; set; }

        public ObservableCollection<Register> RegisterList { get; } = new ObservableCollection<Register>();

        /// <summary>Shows the register (1-based Index), replacing the one shown under its index.</summary>
        public void SetUCPropertyValue(Register register)
        {
            if (register == null || register.Index < 1)
            {
                return;
            }
            for (int i = 0; i < RegisterList.Count; i++)
            {
                if (RegisterList[i].Index == register.Index)
                {
                    RegisterList[i] = register;
                    return;
                }
            }
            RegisterList.Add(register);
        }

        /// <summary>Shows the whole register set of the frequency.</summary>
        public void SetAllRegisterToNormalMode(List<Register> registers)
        {
            if (registers == null || registers.Count == 0)
            {
                return;
            }
            RegisterList.Clear();
            foreach (var register in registers)
            {
                SetUCPropertyValue(register);
            }
        }

        /// <summary>The shown registers are the page's own objects, so nothing is reread.</summary>
        public void UpdateDataFromRecvcard()
        {
        }

        public void ClearReferences()
        {
            UCPropertyNotify = null;
            RegisterList.Clear();
        }
    }
}
