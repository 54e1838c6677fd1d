/*
 * Holds the coefficient data for one sub-area: the area description, an ID string, the raw ushort
 * coefficient array, and a count for each LEDColorType. Either constructor fills the count
 * dictionary with red, green and blue at zero, so callers can add to an entry without adding its
 * key first.
 */
using System;
using Nova.Correct.Base;
using Nova.Correct;
namespace Nova.Correct.Application
{
    /// <summary>
    /// 系数类
    /// </summary>
    public class CoefObject : IDisposable
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CoefObject()
        {
            _deadLedList.Add(LEDColorType.RedLed, 0);
            _deadLedList.Add(LEDColorType.GreenLed, 0);
            _deadLedList.Add(LEDColorType.BlueLed, 0);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="area"></param>
        public CoefObject(SubAreaInfo area)
        {
            // The field initializer has already created a default SubAreaInfo. This line replaces
            // it with the caller's instance, which is stored by reference.
            _area = area;
            _deadLedList.Add(LEDColorType.RedLed, 0);
            _deadLedList.Add(LEDColorType.GreenLed, 0);
            _deadLedList.Add(LEDColorType.BlueLed, 0);
        }

        private SubAreaInfo _area = new SubAreaInfo();
        /// <summary>
        /// 子区域信息
        /// </summary>
        public SubAreaInfo Area
        {
            get { return _area; }
            set { _area = value; }
        }

        private string _coefSubID = string.Empty;
        /// <summary>
        /// 父区域ID
        /// </summary>
        public string CoefSubID
        {
            get { return _coefSubID; }
            set { _coefSubID = value; }
        }

        /// <summary>
        /// This stays null until a caller assigns it; nothing in the class allocates it.
        /// </summary>
        private ushort[] _coefs;
        /// <summary>
        /// 系数
        /// </summary>
        public ushort[] Coefs
        {
            get { return _coefs; }
            set { _coefs = value; }
        }

        private SerializableDictionary<LEDColorType, int> _deadLedList = new SerializableDictionary<LEDColorType, int>();
        /// <summary>
        /// 灭灯数量
        /// </summary>
        public SerializableDictionary<LEDColorType, int> DeadLedDic
        {
            get { return _deadLedList; }
            set { _deadLedList = value; }
        }

        public void Dispose()
        {
            // After Dispose, DeadLedDic returns null until a new dictionary is assigned.
            _deadLedList = null;
        }
    }
}
