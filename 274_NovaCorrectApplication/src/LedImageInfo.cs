/*
 * Holds the LED imaging parameters used for point search. These are pixel interval, module width
 * and height position ratios, LED angle, LEDs per pixel, dead-LED ratio, background threshold,
 * virtual-module mode and cabinet type. The parameterless constructor keeps the field
 * initializers: 20, 0.5, 0.5, 0.002, No_Virtual and Plane, with angle, LEDs per pixel and
 * threshold at 0. The full constructor runs those initializers first and then overwrites all nine
 * fields from its arguments.
 */
namespace Nova.Correct.Application
{
   public class LedImageInfo
    {
        /// <summary>
        /// Leaves every field at its initializer, so LedAngle, LedsInPixel and LedBackValue stay 0
        /// until set.
        /// </summary>
        public LedImageInfo()
        { }
        /// <summary>
        /// Assigns all nine fields, so a default is never kept. Passing 0 for pixelInterval, for
        /// example, gives 0 and not 20.
        /// </summary>
        public LedImageInfo(int pixelInterval,double modwidthratio,double modheightratio,double ledAngle,int ledsInPixel,double deadledratio,
            int ledBackValue,LedVirtualType ledvirtualmode,CabinetType cabinettype)
        {
            _pixelInterval=pixelInterval;
            _modwidthratio=modwidthratio;
            _modheightratio=modheightratio;
            _LedAngle=ledAngle;
            _LedsInPixel=ledsInPixel;
            _DeadLedRatio=deadledratio;
            _LedBackValue=ledBackValue;
            _Ledvirtualmode=ledvirtualmode;
            _CabinetType=cabinettype;
        }

        /// <summary>
        /// 占用像素大于等于多少才可以搜索到
        /// </summary>
        private int _pixelInterval = 20;

        /// <summary>
        /// 模组搜索时点的位置系数
        /// </summary>
        private double _modwidthratio = 0.5;

        /// <summary>
        /// 模组搜索时点的位置系数
        /// </summary>
        private double _modheightratio = 0.5;

        /// <summary>
        /// 当前的LED视场角度
        /// </summary>
        private double _LedAngle;
        /// <summary>
        /// 每个灯占有的像素数
        /// </summary>
        private int _LedsInPixel;
        /// <summary>
        /// 坏灯比例
        /// </summary>
        private double _DeadLedRatio= 0.002;
        /// <summary>
        /// 屏幕的门限值
        /// </summary>
        private int _LedBackValue;
        /// <summary>
        /// 虚拟模组的倍数
        /// </summary>
        private LedVirtualType _Ledvirtualmode = LedVirtualType.No_Virtual;

        /// <summary>
        /// Defaults to Plane. Only the full constructor or the setter changes it.
        /// </summary>
        private CabinetType _CabinetType = CabinetType.Plane;
        
        /// <summary>
        /// Each property reads and writes its field directly. Nothing is range-checked, so ratios
        /// outside 0 to 1 or a negative interval are stored as given.
        /// </summary>
        public int PixelInterval
        {
            get { return _pixelInterval; }
            set { _pixelInterval = value; }
        }
        public double Modwidthratio
        {
            get { return _modwidthratio; }
            set { _modwidthratio = value; }
        }
        public double Modheightratio
        {
            get { return _modheightratio; }
            set { _modheightratio = value; }
        }
        public double LedAngle
        {
            get { return _LedAngle; }
            set { _LedAngle = value; }
        }

        public int LedsInPixel
        {
            get { return _LedsInPixel; }
            set { _LedsInPixel = value; }
        }

        public double DeadLedRatio
        {
            get { return _DeadLedRatio; }
            set { _DeadLedRatio = value; }
        }

        public int LedBackValue
        {
            get { return _LedBackValue; }
            set { _LedBackValue = value; }
        }

        public LedVirtualType LedVirtualMode
        {
            get { return _Ledvirtualmode; }
            set { _Ledvirtualmode = value; }
        }

        /// <summary>
        /// 箱体模式，平面和弧面
        /// </summary>
        public CabinetType CabinetType
        {
            get { return _CabinetType; }
            set { _CabinetType = value; }
        }
    }
}
