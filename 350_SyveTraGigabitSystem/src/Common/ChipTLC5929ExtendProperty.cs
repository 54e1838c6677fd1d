/*
 * Holds four TLC5929 vendor settings, a power-mode switch and three byte values, each behind a
 * setter that stores the value and then calls the inherited NotifyPropertyChanged with the
 * property name. CopyTo copies the four into another TLC5929 object, and Clone does the same into
 * a fresh one.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// TLC5929厂商扩展参数实体对象.
    /// </summary>
    public class ChipTLC5929ExtendProperty : ChipBaseExtendPropey
    {
        private bool _isPowerMode = false; //默认静态功耗模式
        private byte _idmWorkCurrent = 0; //IDM恒流电路的工作电流幅度

        /// <summary>
        /// Starts at 3, while the other fields here start at false or 0.
        /// </summary>
        private byte _idmWorkTime = 3;//IDM驱动输出脉冲宽度

        public bool IsPowerMode
        {
            get
            {
                return _isPowerMode;
            }
            set
            {
                _isPowerMode = value;
                NotifyPropertyChanged("IsPowerMode");
            }
        }
        public byte IDMWorkCurrent
        {
            get
            {
                return _idmWorkCurrent;
            }
            set
            {
                _idmWorkCurrent = value;
                NotifyPropertyChanged("IDMWorkCurrent");
            }
        }
        public byte IDMWorkTime
        {
            get
            {
                return _idmWorkTime;
            }
            set
            {
                _idmWorkTime = value;
                NotifyPropertyChanged("IDMWorkTime");
            }
        }
        /// <summary>
        /// Nothing limits this to the two values named in its comment; any byte is stored as given.
        /// </summary>
        private byte _inspectionType = 0;//0.轮询巡检1.三选一巡检
        public byte InspectionType
        {
            get
            {
                return _inspectionType;
            }
            set
            {
                _inspectionType = value;
                NotifyPropertyChanged("InspectionType");
            }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipTLC5929ExtendProperty))
            {
                return false;
            }

            // Null or any other type has already returned false above. Here all four values are
            // set through the target's setters, each raising its own notification.
            ChipTLC5929ExtendProperty p = (ChipTLC5929ExtendProperty)obj;
            p.IsPowerMode= IsPowerMode;
            p.IDMWorkCurrent= IDMWorkCurrent;
            p.IDMWorkTime= IDMWorkTime;
            p.InspectionType = InspectionType;
            return true;
        }
        /// <summary>
        /// 厂商扩展属性_克隆方法
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipTLC5929ExtendProperty p = new ChipTLC5929ExtendProperty();
            if (CopyTo(p))
            {
                return p;
            }
            // Not reached with this CopyTo, since p is a new object of the matching type.
            return null;
        }
    }
}
