/*
 * Gives callers one entry point for sending and reading screen settings: brightness, colour
 * temperature and gain, brightness-colour restore, parameter saving and scan board properties. The
 * constructor builds one ManagerBaseInfo from the display layout and the redundancy map. Every
 * operation hands that object and the server proxy to a worker manager. Each worker is created by
 * the first call that needs it and then kept, and several public methods share one worker. Results
 * reach the caller only through the handler passed in, since every public method returns void.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.LCTCommandManager.Manager;

namespace SyveTra.LCTCommandManager
{
    public class CommandCommander
    {
        #region 全局变量

        /// <summary>
        /// Built once in the constructor, so the screen layout it holds stays fixed for the life of
        /// this object. Showing a changed display needs a new CommandCommander. Every worker below
        /// receives this same instance.
        /// </summary>
        private readonly ManagerBaseInfo _managerBaseInfo;
        private readonly ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// Shared by SendBright and ReadBright, and null until the first of them runs.
        /// </summary>
        private BrightManager _brightManager;
        /// <summary>
        /// Shared by SendRGBVBright, SendGRGBVBrightAndGain and SendRGBVGain, so all three act on
        /// one ColorTempManager.
        /// </summary>
        private ColorTempManager _colorTempManager;
        /// <summary>
        /// Shared by SendScreenRestoreInfo, SendScreenRestoreEnable and ReadScreenRestoreInfo.
        /// </summary>
        private ColorRestoreManager _colorRestoreManager;
        private ParameterStoreManager _parameterStoreManager;
        private ReadScanBPropertyManager _readScanBPropertyManager;

        #endregion

        #region 构造函数

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="senderRedundancyDic">Item1: ComName, Item2: 主控冗余关系 list</param>
        public CommandCommander(ILCTServerBaseProxy serverProxy, PhysicalDisplayInfo physicalDisplayInfo, Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic = null)
        {
            _serverProxy = serverProxy;
            // senderRedundancyDic is keyed by port name. A port missing from it, or one whose list
            // is null or empty, is built with no backup senders.
            _managerBaseInfo = new ManagerBaseInfo(physicalDisplayInfo, senderRedundancyDic);
        }

        #endregion

        #region 亮度

        /// <summary>
        ///  设置亮度值
        /// </summary>
        public void SendBright(byte brightValue, CompleteOrderEventHandler completeOrderEventHandler)
        {
            // The worker is built on first use and reused by later send and read calls.
            if (_brightManager == null)
            {
                #region 全局变量初始化

                if (_managerBaseInfo == null)
                {
                    // On this exit the handler gets NoScreenInfo and no worker is kept, so the
                    // next call runs the same check again.
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }

                _brightManager = new BrightManager(_serverProxy, _managerBaseInfo);
                #endregion
            }

            _brightManager.SendBright(brightValue, completeOrderEventHandler);
        }

        /// <summary>
        ///  读取亮度
        /// </summary>
        public void ReadBright(CompleteReadBrightEventHandler completeReadBrightEventHandler)
        {
            if (_brightManager == null)
            {
                #region 全局变量初始化

                if (_managerBaseInfo == null)
                {
                    // A failed read delivers BrightArgs with NoScreenInfo and a brightness of 0,
                    // so a handler must check the result code before trusting the value.
                    completeReadBrightEventHandler(new BrightArgs(OrderResults.NoScreenInfo, 0));
                    return;
                }

                _brightManager = new BrightManager(_serverProxy, _managerBaseInfo);
                #endregion
            }

            _brightManager.ReadBright(completeReadBrightEventHandler);
        }

        #endregion

        #region 色温

        /// <summary>
        ///  仅设置色温亮度
        /// </summary>
        public void SendRGBVBright(byte[] rgbvBrightData, CompleteOrderEventHandler completeOrderEventHandler)
        {
            if (_colorTempManager == null)
            {
                #region 全局变量初始化

                if (_managerBaseInfo == null)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }

                _colorTempManager = new ColorTempManager(_serverProxy, _managerBaseInfo);
                #endregion
            }

            // The byte array is passed on unchanged to the shared colour temperature worker.
            _colorTempManager.SendRGBVBright(rgbvBrightData, completeOrderEventHandler);
        }

        /// <summary>
        /// 设置色温与GAINV3,硬件保存GAIN
        /// </summary>
        public void SendGRGBVBrightAndGain(ColorTempBrightInfo sendBrightInfo, ScanBoardProperty scanBoardProp, CompleteOrderEventHandler completeOrderEventHandler)
        {
            if (_colorTempManager == null)
            {
                #region 全局变量初始化

                if (_managerBaseInfo == null)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }

                _colorTempManager = new ColorTempManager(_serverProxy, _managerBaseInfo);
                #endregion
            }

            // Uses the same worker as SendRGBVBright and SendRGBVGain, so state held in
            // ColorTempManager is common to all three.
            _colorTempManager.SendGRGBVBrightAndGain(sendBrightInfo, scanBoardProp, completeOrderEventHandler);
        }


        /// <summary>
        ///  Gain单独调整时发送
        /// </summary>
        public void SendRGBVGain(ScanBoardProperty scanBoardProp, GainInfo gainInfo, CompleteOrderEventHandler completeOrderEventHandler)
        {
            if (_colorTempManager == null)
            {
                #region 全局变量初始化

                if (_managerBaseInfo == null)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }

                _colorTempManager = new ColorTempManager(_serverProxy, _managerBaseInfo);
                #endregion
            }

            // The card type is fixed to NSCardType.N5 here, and callers of this method cannot
            // choose another.
            _colorTempManager.SendRGBVGain(NSCardType.N5,scanBoardProp, gainInfo, completeOrderEventHandler);
        }
        #endregion

        #region 亮色度还原

        public void SendScreenRestoreInfo(ColorRestoreComand colorRestore, CompleteOrderEventHandler completeOrderEventHandler)
        {
            if (_colorRestoreManager == null)
            {
                #region 全局变量初始化

                if (_managerBaseInfo == null)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }

                _colorRestoreManager = new ColorRestoreManager(_serverProxy, _managerBaseInfo);
                #endregion
            }

            _colorRestoreManager.SendScreenRestoreInfo(colorRestore, completeOrderEventHandler);
        }

        /// <summary>
        ///  设置亮色度信息还原使能切换
        /// </summary>
        public void SendScreenRestoreEnable(bool enable, CompleteOrderEventHandler completeOrderEventHandler)
        {
            if (_colorRestoreManager == null)
            {
                #region 全局变量初始化

                if (_managerBaseInfo == null)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }

                _colorRestoreManager = new ColorRestoreManager(_serverProxy, _managerBaseInfo);
                #endregion
            }

            _colorRestoreManager.SendScreenRestoreEnable(enable, completeOrderEventHandler);
        }

        public void ReadScreenRestoreInfo(CompleteReadColorRestoreEventHandler completeReadColorRestoreEventHandler)
        {
            if (_colorRestoreManager == null)
            {
                #region 全局变量初始化

                if (_managerBaseInfo == null)
                {
                    // A failed read delivers ColorRestoreArgs with NoScreenInfo and null data, so
                    // a handler must not touch the restore data without checking the result.
                    completeReadColorRestoreEventHandler(new ColorRestoreArgs(OrderResults.NoScreenInfo,null));
                    return;
                }

                _colorRestoreManager = new ColorRestoreManager(_serverProxy, _managerBaseInfo);
                #endregion
            }

            _colorRestoreManager.ReadScreenRestoreInfo(completeReadColorRestoreEventHandler);
        }
        #endregion

        /// <summary>
        ///  保存参数
        /// </summary>
        public void SendSaveParameters(CompleteOrderEventHandler completeOrderEventHandler)
        {
            if (_parameterStoreManager == null)
            {
                #region 全局变量初始化

                if (_managerBaseInfo == null)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }

                _parameterStoreManager = new ParameterStoreManager(_serverProxy, _managerBaseInfo);
                #endregion
            }

            // Saving goes through its own worker, separate from the workers that changed the
            // values.
            _parameterStoreManager.SendSaveParameters( completeOrderEventHandler);
        }

        public void ReadScanBoardProperty(CompleteReadSBEventHandler completeReadSBEventHandler)
        {
            if (_readScanBPropertyManager == null)
            {
                #region 全局变量初始化

                if (_managerBaseInfo == null)
                {
                    // As with the other reads, the failure args carry null in place of the
                    // property data.
                    completeReadSBEventHandler(new ReadSBArgs(OrderResults.NoScreenInfo,null));
                    return;
                }

                _readScanBPropertyManager = new ReadScanBPropertyManager(_serverProxy, _managerBaseInfo);
                #endregion
            }

            _readScanBPropertyManager.ReadScanBoardProperty( completeReadSBEventHandler);
        }
    }
}
