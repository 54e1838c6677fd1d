/*
 * Lazily creates one shared factory with double-checked locking, and builds a new screen-print
 * object for a display pattern type on each request. SubFix gives a CommonScreenPrint and
 * ScreenFix gives a ChessboardGridSreenPrint. The constructor is private, so callers reach the
 * factory only through the static accessor.
 */
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting
{
    internal class SubpixelPrintCreaterFactory
    {
        /// <summary>
        /// Declared volatile so that a thread which sees a non-null reference at the unlocked check
        /// also sees a fully built object.
        /// </summary>
        private static volatile SubpixelPrintCreaterFactory _printCreaterFactoryInstance;
        private static readonly object _locker = new object();

        /// <summary>
        /// 实例化对象
        /// </summary>
        /// <param name="patternType"></param>
        /// <returns></returns>
        public ScreenPrintBase GetSubpixelInstance(DisplayPatternType patternType)
        {
            ScreenPrintBase instance = null;
            // Any pattern type without a case leaves instance null, so callers must handle a null
            // result.
            switch (patternType)
            {
                case DisplayPatternType.SubFix:
                    ScreenPrintBase commonScreenPrint = new CommonScreenPrint();
                    instance = commonScreenPrint;
                    break;
                case DisplayPatternType.ScreenFix:
                    ScreenPrintBase chessScreenPrint = new ChessboardGridSreenPrint();
                    instance = chessScreenPrint;
                    break;
            }
            return instance;
        }

        private SubpixelPrintCreaterFactory()
        {

        }
        /// <summary>
        /// 实例化工厂生产对象
        /// </summary>
        /// <returns></returns>
        public static SubpixelPrintCreaterFactory GetSubCreatorFactoryInstance()
        {
            if (_printCreaterFactoryInstance == null)
            {
                lock (_locker)
                {
                    // This second check inside the lock stops two threads that both passed the
                    // outer check from each creating a factory.
                    if (_printCreaterFactoryInstance == null)
                    {
                        _printCreaterFactoryInstance = new SubpixelPrintCreaterFactory();
                    }
                }
            }
            return _printCreaterFactoryInstance;
        }
    }
}
