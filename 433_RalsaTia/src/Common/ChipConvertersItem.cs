using RalsaTia.Shell;
using System;
using System.Collections.Generic;

namespace RalsaTia.Common
{
    /// <summary>
    /// 一个芯片（Id和版本）的属性交互配置：路由、设值（写回寄存器）方法、取值方法
    /// </summary>
    internal sealed class ChipConvertersItem : IChipPropertiesInteropContext
    {
        internal readonly List<Tuple<string, Action<ChipDataAccessor, object>, Func<ChipDataAccessor, object>>> _ConvFunctionTuples
            = new List<Tuple<string, Action<ChipDataAccessor, object>, Func<ChipDataAccessor, object>>>();

        public int ChipId { get; set; }

        public string ChipVersion { get; set; }

        public void AddInteropFunc<TPropertyValue>(string propertyName,
            Action<ChipDataAccessor, TPropertyValue> convBackFunc,
            Func<ChipDataAccessor, TPropertyValue> convForwardFunc)
        {
            Action<ChipDataAccessor, object> back = null;
            if (convBackFunc != null)
            {
                back = (acc, val) => convBackFunc(acc, (TPropertyValue)val.ConvertToSpecifiedTypeValue<TPropertyValue>());
            }
            Func<ChipDataAccessor, object> forward = null;
            if (convForwardFunc != null)
            {
                forward = acc => convForwardFunc(acc);
            }
            _ConvFunctionTuples.Add(new Tuple<string, Action<ChipDataAccessor, object>, Func<ChipDataAccessor, object>>(propertyName, back, forward));
        }
    }
}
