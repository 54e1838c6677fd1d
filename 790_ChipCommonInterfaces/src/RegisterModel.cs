using System.Collections.Generic;
using System.Windows.Controls;
using ChipCommon.Interfaces;
using Nova.PDLayer.Plugins.ChipCommon;

namespace ChipCommon.Model
{
    /// <summary>
    /// 一个频点的寄存器组及其扩展界面。界面（UC_Resister.DataContext 为 IUCPropertyNotify）
    /// 改变属性时通知的寄存器位段写入 Registers。
    /// </summary>
    public class RegisterModel
    {
        public UserControl UC_Resister { get; set; }

        public List<Register> Registers { get; set; }

        public void Init()
        {
            if (Registers == null)
                Registers = new List<Register>();
            AddUCNotify();
        }

        public void AddRegister(Register register)
        {
            if (Registers == null)
                Registers = new List<Register>();
            Registers.Add(register);
        }

        /// <summary>
        /// 界面属性改变时写寄存器
        /// </summary>
        public void AddUCNotify()
        {
            if (UC_Resister?.DataContext is IUCPropertyNotify notify)
            {
                notify.UCPropertyNotify -= SetRegisterValue;
                notify.UCPropertyNotify += SetRegisterValue;
            }
        }

        /// <summary>
        /// 界面属性改变时不再写寄存器
        /// </summary>
        public void RemoveUCNotify()
        {
            if (UC_Resister?.DataContext is IUCPropertyNotify notify)
            {
                notify.UCPropertyNotify -= SetRegisterValue;
            }
        }

        public void ClearReference()
        {
            RemoveUCNotify();
        }

        private void SetRegisterValue(List<UCPropertyNotifyModel> models)
        {
            if (models == null || Registers == null) return;
            foreach (var model in models)
            {
                if (model == null || model.Index < 0 || model.Index >= Registers.Count) continue;
                Register register = Registers[model.Index];
                byte high = (byte)model.StartBitIndex;
                byte low = (byte)model.EndBitIndex;
                uint value = (uint)model.Value;
                switch (model.RGBType)
                {
                    case RGBType.R:
                        register.R = register.R.SetBitsValue(high, low, value);
                        break;
                    case RGBType.G:
                        register.G = register.G.SetBitsValue(high, low, value);
                        break;
                    case RGBType.B:
                        register.B = register.B.SetBitsValue(high, low, value);
                        break;
                    case RGBType.Misc:
                        register.V = register.V.SetBitsValue(high, low, value);
                        break;
                    case RGBType.All:
                        register.R = register.R.SetBitsValue(high, low, value);
                        register.G = register.G.SetBitsValue(high, low, value);
                        register.B = register.B.SetBitsValue(high, low, value);
                        register.V = register.V.SetBitsValue(high, low, value);
                        break;
                }
            }
        }
    }
}
