/*
 * Lazily creates one shared factory that maps a display pattern type to a newly built screen-print
 * object.
 */
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting
{
    /// <summary>
    /// 亚像素工厂类
    /// </summary>
    class SubpixelPrintCreaterFactory
    {
        /// <summary>
        /// Volatile together with the lock and the double check below, so only one instance is
        /// created even when threads race on first use.
        /// </summary>
        private static volatile SubpixelPrintCreaterFactory _printCreaterFactoryInstance = null;
        private static readonly object _locker = new object();

        /// <summary>
        /// 获取亚像素打屏创建模式实例
        /// </summary>
        /// <param name="patternType"></param>
        /// <returns></returns>
        public ScreenPrintBase GetSubpixelInstance(DisplayPatternType patternType)
        {
            // Each call builds a new object. Any pattern type other than the two listed returns
            // null.
            ScreenPrintBase printInstance = null;
            switch (patternType)
            {
                case DisplayPatternType.Pattern_SubpixelRowByRow:
                    printInstance = new CommonScreenPrint();
                    break;
                case DisplayPatternType.Pattern_ChessboardGrid_SubPixel:
                    printInstance = new ChessboardGridSreenPrint();
                    break;
            }
            return printInstance;
        }

        //防止从外部构造这个类
        private SubpixelPrintCreaterFactory() { }

        /// <summary>
        ///  获取单个实例
        /// </summary>
        /// <returns></returns>
        public static SubpixelPrintCreaterFactory GetSubCreatorFactoryInstance()
        {
            if (_printCreaterFactoryInstance == null)
            {
                lock (_locker)
                {
                    // Checked again inside the lock, because another thread may have created the
                    // instance between the first check and taking the lock.
                    if (_printCreaterFactoryInstance==null)
                    {
                        _printCreaterFactoryInstance = new SubpixelPrintCreaterFactory();
                    }
                }
            }
            return _printCreaterFactoryInstance;
        }
    }
}
