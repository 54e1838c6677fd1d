/*
 * Holds one named colour-restore entry: a colour temperature value, the target gamut type, and two
 * RGBCIE gamuts, the original one and the target one. It is marked serializable and has plain
 * get/set properties and two constructors.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class AddColorRestoreInfo
    {
        /// <summary>
        /// 色温数值
        /// </summary>
        private int _colorTempertureValue;
        public int ColorTempertureValue { get { return _colorTempertureValue; } set { _colorTempertureValue = value; } }
        /// <summary>
        /// 标准色域类型
        /// </summary>
        private RGBCIEType _tagetCIEType = RGBCIEType.PAL;
        public RGBCIEType TagetCIEType { get { return _tagetCIEType; } set { _tagetCIEType = value; } }
        /// <summary>
        /// 原始色域
        /// </summary>
        private RGBCIE _origanalCIE = new RGBCIE();
        public RGBCIE OriganalCIE { get { return _origanalCIE; } set { _origanalCIE = value; } }
        /// <summary>
        /// 标准色域
        /// </summary>
        private RGBCIE _tagetCIE = new RGBCIE();
        public RGBCIE TagetCIE { get { return _tagetCIE; } set { _tagetCIE = value; } }
        /// <summary>
        /// 色温名称
        /// </summary>
        private string _colorRestoreName="";
        public string ColorRestoreName { get { return _colorRestoreName; } set { _colorRestoreName = value; } }
        /// <summary>
        /// 构造函数
        /// </summary>
        public AddColorRestoreInfo()
        {
            
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tagetCIEType">标准色坐标</param>
        /// <param name="origanalCIE">原始色域</param>
        /// <param name="tagetCIE">标准色域</param>
        /// <param name="colorTempertureValue">色温数值</param>
        /// <param name="colorRestoreName">色温名称</param>
        public AddColorRestoreInfo(RGBCIEType tagetCIEType, RGBCIE origanalCIE, RGBCIE tagetCIE, int colorTempertureValue, string colorRestoreName)
        {
            // The RGBCIE arguments are stored as given, so this entry and the caller share the
            // same gamut objects, and a later change through either one is seen by both.
            _tagetCIEType = tagetCIEType;
            _origanalCIE = origanalCIE;
            _tagetCIE = tagetCIE;
            _colorTempertureValue = colorTempertureValue;
            _colorRestoreName = colorRestoreName;
        }


    }
}
