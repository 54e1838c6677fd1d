/*
 * Holds the shared state for screen-configuration writers: four helper interfaces injected through
 * the constructor, plus the port name, 3D height flag, server proxy and completion callback set by
 * Init. Subclasses implement SendScreenInfoToHW with these helpers; the one shown reads _com and
 * _isSend3D1600Height, so Init should run before it. InvokeCallBack lets subclasses report a
 * WriteConfigRes without checking for a missing callback.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 一对屏配置逻辑抽象父类
    /// </summary>
    public abstract class ScreenConfigAccessorBase
    {
        //声明抽象对象，由于功能无法区分，具体对象在子类化的时候才实例化
        /// <summary>
        /// 负责获取以扫描板宽高为单位的信息
        /// </summary>
        protected IScanBDRegionHelper _scanBDRegionHelper;
        /// <summary>
        /// 负责获取以DVI口图像宽高为单位的信息
        /// </summary>
        protected IDVIRegionHelper _dVIRegionHelper;
        /// <summary>
        /// 负责获取网口内的信息
        /// </summary>
        protected IPortRegionHelper _portRegionHelper;
        /// <summary>
        /// 负责获取数据包
        /// </summary>
        protected IGetPackageHelper _getPackageHelper;
        protected string _com;
        protected bool _isSend3D1600Height;
        protected ILCTServerBaseProxy _serverProxy;
        protected CompleteWriteConfig _callBack;

        /// <summary>
        /// 发送屏信息
        /// </summary>
        /// <param name="screenInfoList">所有的显示屏信息</param>
        /// <param name="senderReduInfoList">冗余信息</param>
        internal abstract bool SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList);


        /// <summary>
        /// Stores the helpers as given without null checks, so a null helper fails only when a
        /// subclass first uses it.
        /// </summary>
        public ScreenConfigAccessorBase(IScanBDRegionHelper scanBDRegionHelper, IDVIRegionHelper dVIRegionHelper, IPortRegionHelper portRegionHelper,
                               IGetPackageHelper getPackageHelper)

        {

            //赋值给自己相应的类成员
            this._scanBDRegionHelper = scanBDRegionHelper;
            this._dVIRegionHelper = dVIRegionHelper;
            this._portRegionHelper = portRegionHelper;
            this._getPackageHelper = getPackageHelper;

        }
        /// <summary>
        /// Can be called again; each call overwrites all four values together.
        /// </summary>
        public void Init(string COM, ILCTServerBaseProxy serverProxy, bool isSend3D1600Height, CompleteWriteConfig callBack)
        {
            this._callBack = callBack;
            this._serverProxy = serverProxy;
            this._com = COM;
            this._isSend3D1600Height = isSend3D1600Height;
        }
        /// <summary>
        /// A null callback, whether Init was never called or was given null, turns this into a
        /// no-op.
        /// </summary>
        protected void InvokeCallBack(WriteConfigRes res)
        {
            if (_callBack != null)
            {
                _callBack(res);
            }
        }
    }
}
