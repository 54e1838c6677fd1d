using System;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;

namespace ChipCommon.Model
{
    /// <summary>
    /// 一组芯片寄存器的值（R、G、B 和附加值 V）。值改变时回调 ActionValue（刷新界面）、
    /// ActionValue2（刷新表格选中项），IsUpdate 为 true 时再回调 ActionValue3（通知下发）。
    /// </summary>
    public class Register : ObservableObject
    {
        private uint _r;
        private uint _g;
        private uint _b;
        private uint _v;

        /// <summary>
        /// 序号，从 1 开始
        /// </summary>
        public int Index { get; set; }

        public string IndexMsg { get; set; }

        public string RDesc { get; set; }

        public string GDesc { get; set; }

        public string BDesc { get; set; }

        /// <summary>
        /// 来自接收卡 02 寄存器组
        /// </summary>
        public bool IsScan02Reg { get; set; }

        public bool IsShowInUI { get; set; } = true;

        /// <summary>
        /// 为 false 时值的改变不通知下发（ActionValue3）
        /// </summary>
        public bool IsUpdate { get; set; } = true;

        [JsonIgnore]
        public Action<Register> ActionValue { get; set; }

        [JsonIgnore]
        public Action<Register> ActionValue2 { get; set; }

        [JsonIgnore]
        public Action<Register> ActionValue3 { get; set; }

        public uint R
        {
            get { return _r; }
            set
            {
                if (_r == value) return;
                _r = value;
                OnValueChanged("R");
            }
        }

        public uint G
        {
            get { return _g; }
            set
            {
                if (_g == value) return;
                _g = value;
                OnValueChanged("G");
            }
        }

        public uint B
        {
            get { return _b; }
            set
            {
                if (_b == value) return;
                _b = value;
                OnValueChanged("B");
            }
        }

        public uint V
        {
            get { return _v; }
            set
            {
                if (_v == value) return;
                _v = value;
                OnValueChanged("V");
            }
        }

        private void OnValueChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
            ActionValue?.Invoke(this);
            ActionValue2?.Invoke(this);
            if (IsUpdate)
            {
                ActionValue3?.Invoke(this);
            }
        }
    }
}
