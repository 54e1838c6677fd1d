/*
 * Loads and caches the function configuration of four receiver card models, each read from its own
 * XML file path the first time its getter is called. Every getter follows the same pattern: if its
 * static field is null, it assigns a new default config, lets XmlHelper.DeSerializeData fill it
 * through a ref argument, and keeps the result for later calls. Failures are logged rather than
 * thrown, and the getter then returns whatever its field holds.
 */
using Nova.SampleFrameWork.Utilities.Helper;
using Common.Log;
using Common.Params;
using Nova.DMLayer.Object.ScanBoard.Mode;
using System;

namespace Nova.DMLayer.Object.Helper
{
    /// <summary>
    /// 获取接收卡属性配置类
    /// </summary>
    public static class ReceiveCardFunctionsConfigHelper
    {
        /// <summary>
        /// 获取A10SPro接收卡属性
        /// </summary>
        static ReceiveCardFunctionsConfig A10sProFunctions;

        /// <summary>
        /// 获取A8sPro接收卡属性
        /// </summary>
        static ReceiveCardFunctionsConfig A8sProFunctions;

        /// <summary>
        /// 获取A8sN接收卡属性
        /// </summary>
        static ReceiveCardFunctionsConfig A8sNFunctions;

        /// <summary>
        /// 获取A5sPlus接收卡属性
        /// </summary>
        static ReceiveCardFunctionsConfig A5sPlusFunctions;

        /// <summary>
        /// 获取A10SPro接收卡属性
        /// </summary>
        public static ReceiveCardFunctionsConfig GetA10sProFunctions()
        {
            try
            {
                // Once the field holds an object, later calls return it without rereading the
                // file, so edits to the file after the first load are not seen.
                if (A10sProFunctions == null)
                {
                    // The field is assigned before the read, so after a read that throws it stays
                    // non-null unless the read set it to null, and later calls will not retry the
                    // load.
                    A10sProFunctions = new ReceiveCardFunctionsConfig();
                    XmlHelper.DeSerializeData(ConstPathValue.A10sProReceiveCardFunctionsConfig, ref A10sProFunctions);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed; callers receive the field's current
                // value, which may be the default-constructed config rather than the file
                // contents.
                LogHelper.WriteLog("ReceiveCardFunctionsConfigHelper.GetA10sProFunctions", e, 0);
            }
            return A10sProFunctions;
        }

        /// <summary>
        /// 获取A8sPro接收卡属性
        /// </summary>
        public static ReceiveCardFunctionsConfig GetA8sProFunctions()
        {
            try
            {
                if (A8sProFunctions == null)
                {
                    A8sProFunctions = new ReceiveCardFunctionsConfig();
                    XmlHelper.DeSerializeData(ConstPathValue.A8sProReceiveCardFunctionsConfig, ref A8sProFunctions);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("ReceiveCardFunctionsConfigHelper.GetA8sProFunctions", e, 0);
            }
            return A8sProFunctions;
        }

        /// <summary>
        /// 获取A5sPlus接收卡属性
        /// </summary>
        public static ReceiveCardFunctionsConfig GetA5sPlusProFunctions()
        {
            try
            {
                // This getter's name ends in Pro, but it loads and caches the A5sPlus field and
                // path.
                if (A5sPlusFunctions == null)
                {
                    A5sPlusFunctions = new ReceiveCardFunctionsConfig();
                    XmlHelper.DeSerializeData(ConstPathValue.A5sPlusReceiveCardFunctionsConfig, ref A5sPlusFunctions);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("ReceiveCardFunctionsConfigHelper.GetA5sPlusProFunctions", e, 0);
            }
            return A5sPlusFunctions;
        }

        /// <summary>
        /// 获取A8sN接收卡属性
        /// </summary>
        public static ReceiveCardFunctionsConfig GetA8sNFunctions()
        {
            try
            {
                if (A8sNFunctions == null)
                {
                    A8sNFunctions = new ReceiveCardFunctionsConfig();
                    XmlHelper.DeSerializeData(ConstPathValue.A8sNReceiveCardFunctionsConfig, ref A8sNFunctions);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("ReceiveCardFunctionsConfigHelper.GetA8sNFunctions", e, 0);
            }
            return A8sNFunctions;
        }
    }
}
