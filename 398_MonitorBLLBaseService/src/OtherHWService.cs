/*
 * Provides function-card power control and receive-card self-test operations by forwarding calls
 * to two hardware accessor objects. Switching power and listing connected function cards go
 * straight to a FunctionCardAccesser that each instance holds. Starting and cancelling self-test
 * either take a resolved scan board record directly, or first find one from a screen address plus
 * COM, sender, port and connect index, using the scan board list from ScreenInfoService. The
 * lookup overloads return false without any hardware call when no record matches.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.BaseService
{
    public class OtherHWService : ServiceBase
    {
        /// <summary>
        /// Created with the service, so each OtherHWService instance has its own accessor, shared
        /// by both power methods.
        /// </summary>
        private FunctionCardAccesser _accesser = new FunctionCardAccesser();
        public OtherHWService()
        {

        }
        public bool SetFunctionPowerCtrl(FunctionCardLoction loction, int powerIndex, PowerOperate op)
        {
            // The accessor's result is returned unchanged; nothing here checks powerIndex or op
            // first.
            return _accesser.SetFuntionCardOperate(loction, powerIndex, op);
        }
        public List<FunctionCardLoction> GetSystemConnectFunction()
        {
            return _accesser.GetFuntionCardInfo();
        }

        #region 自检模式的
        /// <summary>
        /// Both self-test paths end here: the address-based overloads resolve a record and then
        /// call the record-based overloads, which use this accessor.
        /// </summary>
        private ScanBDScreenTestAccesser _scanBDTest = new ScanBDScreenTestAccesser();

        /// <summary>
        /// 对指定接收卡编程点亮红灯
        /// </summary>
        /// <param name="scanbdinfo">要编程的卡</param>
        /// <returns></returns>
        public bool ScanBDScreenTest(ScanBDReadAddressInfo scanbdinfo)
        {
            return _scanBDTest.SendSelfTestModeRed(scanbdinfo);
        }
        /// <summary>
        /// 取消自检模式
        /// </summary>
        /// <param name="scanbdinfo"></param>
        /// <returns></returns>
        public bool CancelScreenBDScreen(ScanBDReadAddressInfo scanbdinfo)
        {
            return _scanBDTest.CancelSelfTestMode(scanbdinfo);
        }

        /// <summary>
        /// 对指定接收卡编程点亮红灯
        /// </summary>
        /// <param name="address">要编程屏地址</param>
        /// <param name="com">要编的com口</param>
        /// <param name="senderindex">要编的发送卡</param>
        /// <param name="portindex">要编驱动端口</param>
        /// <param name="conindex">要便的接收卡</param>
        /// <returns></returns>
        public bool ScanBDScreenTest(ScreenAddress address, string com, byte senderindex, byte portindex, ushort conindex)
        {
            // The scan board list is fetched again on every call and never cached, so it reflects
            // whatever the screen service holds at that moment.
            ScreenInfoService service = this.GetInstance<ScreenInfoService>();
            ScanBDReadAddressCollection scanbdinfo = service.GetSystemScanBDInfo(address);
            // The null-conditional gives null when the collection is null; otherwise the first
            // record whose four values all match wins, e.g. "COM3", sender 0, port 1, connect 5
            // selects only a record with exactly those values, and later duplicates are ignored.
            ScanBDReadAddressInfo _info = scanbdinfo?.ScanBDReadAddress.Where(a => { return a.SrcRegionInfo.COM == com && a.SrcRegionInfo.SenderIndex == senderindex&&
                                                                               a.SrcRegionInfo.PortIndex==portindex&&a.SrcRegionInfo.ConnectIndex==conindex; }).FirstOrDefault();
            // A missing record yields false, the same result a failed hardware send can give, so
            // callers cannot tell the two apart.
            if (_info != null)
                return ScanBDScreenTest(_info);
            return false;
        }

        /// <summary>
        /// 对指定接收卡解锁
        /// </summary>
        /// <param name="address"></param>
        /// <param name="com"></param>
        /// <param name="senderindex"></param>
        /// <param name="portindex"></param>
        /// <param name="conindex"></param>
        /// <returns></returns>
        public bool CancelScreenBDScreen(ScreenAddress address, string com, byte senderindex, byte portindex, ushort conindex)
        {
            // Uses the same four-value match as the red-light test overload; if the rule changes,
            // both lookups need to change together.
            ScreenInfoService service = this.GetInstance<ScreenInfoService>();
            ScanBDReadAddressCollection scanbdinfo = service.GetSystemScanBDInfo(address);
            ScanBDReadAddressInfo _info = scanbdinfo?.ScanBDReadAddress.Where(a => {return a.SrcRegionInfo.COM == com && a.SrcRegionInfo.SenderIndex == senderindex &&
                                                                               a.SrcRegionInfo.PortIndex == portindex && a.SrcRegionInfo.ConnectIndex == conindex; }).FirstOrDefault();
            if (_info != null)
                return CancelScreenBDScreen(_info);
            return false;
        }
        #endregion
    }
}
