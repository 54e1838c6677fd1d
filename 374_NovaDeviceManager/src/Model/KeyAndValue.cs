using System;

namespace Nova.DeviceManager.Model
{
    /// <summary>
    /// 表示包含键和值的键值对
    /// </summary>
    public class KeyAndValue
    {
        /// <summary>
        /// CLR类型实例
        /// </summary>
        public Object Value { get; set; }
        /// <summary>
        /// 键
        /// </summary>
        public int Key { get; set; }
        /// <summary>
        /// Xaml绑定使用的内容
        /// </summary>
        public string DispalyName { get; set; }
        /// <summary>
        /// 重写默认的ToString()方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return DispalyName;
        }
    }
}
