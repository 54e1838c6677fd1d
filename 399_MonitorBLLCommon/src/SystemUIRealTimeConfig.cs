/*
 * Stores a screen's real-time UI settings as a ConfigBase entry whose Key follows its address:
 * setting Address recomputes Key from the address's SN through SystemConfigToken. It also holds
 * the linked master/slave screen pair, the alarm levels to show and a title. Clone deep-copies the
 * addresses and the relation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 系统界面实时数仓置
    /// </summary>
    public class SystemUIRealTimeConfig : ConfigBase
    {
        private ScreenAddress _address;

        /// <summary>
        /// 屏体地址
        /// </summary>
        public ScreenAddress Address 
        {
            get { return _address; }
            set {
                _address = value;
                // A null address leaves the previous Key unchanged rather than clearing it.
                if (this._address != null)
                {
                    this.Key = SystemConfigToken.GetSystemUIRealTimeConfigKey(this._address.SN);
                }
            }
                
        }

        /// <summary>
        /// 屏幕关联关系
        /// </summary>
        public ScreenRelationSharp RelationSharp { get; set; }

        /// <summary>
        /// 需要关注的报警等级
        /// </summary>
        public List<AlarmConfig.AlarmLevel> ShowAlarmLevels { get; set; }
        public SystemUIRealTimeConfig()
        {
            this.Time = DateTime.Now;
        }
        public SystemUIRealTimeConfig(ScreenAddress address)
        {
            // Assigns through the property, not the field, so Key is set as well.
            this.Address = address;
            this.Time = DateTime.Now;
        }
        /// <summary>
        /// 屏体名称
        /// </summary>
        public string ScreenTitle { get; set; }

        public override object Clone()
        {
            // Time is set to now by the constructor rather than copied from the source, and Key is
            // rebuilt by the Address setter from the cloned address.
            var result = new SystemUIRealTimeConfig();
            result.Address = (ScreenAddress)this.Address?.Clone();
            result.RelationSharp = (ScreenRelationSharp)this.RelationSharp?.Clone();
            result.ScreenTitle = this.ScreenTitle;
            // ToList gives the copy its own list of levels, so adding or removing levels on one
            // leaves the other alone.
            result.ShowAlarmLevels = this.ShowAlarmLevels?.ToList();
            return result;
        }
    }

    /// <summary>
    /// 接收系数和受控系数屏的关联关系
    /// </summary>
    public class ScreenRelationSharp : ICloneable
    {
        /// <summary>
        /// 控系数
        /// </summary>
        public ScreenAddress MasterScreenAddress { get; set; }
        /// <summary>
        /// 接收系数
        /// </summary>
        public ScreenAddress SlaveScreenAddress { get; set; }

        public object Clone()
        {
            return new ScreenRelationSharp()
            {
                MasterScreenAddress = (ScreenAddress)this.MasterScreenAddress?.Clone(),
                SlaveScreenAddress = (ScreenAddress)this.SlaveScreenAddress?.Clone()
            };
        }
    }
}
