/*
 * Wraps single REST calls to a controller device: each method builds a base URL from the device's
 * IP, API port and HTTPS flag, sends one request to a fixed path and, when the result code is
 * zero, turns the response data into a model object. Any failure, whether a nonzero code or a
 * thrown exception, ends in null (or false for the version check), and exceptions are logged under
 * the class tag. SetHwLock and GetHwIpAddress first resolve the device by IP through the device
 * info manager singleton, while the other methods take the device info directly. GetHwVersion
 * tells callers whether the device's protocol version is at least 1.1, which the info manager uses
 * to decide whether to fetch the card list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using Nova.SampleFrameWork.Log;

using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerMode.Enum;
using Singleton;
using HttpClient;
using CoreHelper;
using Nova.SampleFrameWork.Utilities;

namespace BRARARIO.ControllerNetworkLayer
{
    public class XxControllerHwController : Nova.SampleFrameWork.Common.AbstractService<XxControllerHwController>
    {
        static string Tag = "XxControllerHwController";

        /// <summary>
        /// Gets the h.w.
        /// </summary>
        /// <returns>The h.w.</returns>
        /// <param name="deviceInfo">Device info.</param>
        public ControllerDetailInfo GetHw(XxDeviceInfo deviceInfo)
        {
            try
            {
                // A null device gives null at once, without a request or a log entry.
                if (deviceInfo == null)
                {
                    return null;
                }
                string url = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);

                HttpResult rslt = HttpRequestAccesser.HttpRequestNew(url + "/api/v1/device/hw", "", "GET", "application/json", null, 500, "");
                // A missing result or any nonzero code counts as failure; only code 0 goes on to
                // deserialization.
                if (rslt == null || rslt.code != 0)
                {
                    return null;
                }
                // If data is null, ToString throws; the catch below logs it and null is returned.
                ControllerDetailInfo detailInfo = JsonUtils.ToObject<ControllerDetailInfo>(rslt.data.ToString());
                return detailInfo;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "GetHw Exception" + ex.ToString());
                return null;
            }

        }
        /// <summary>
        /// Returns true only when the reported protocol version is 1.1 or higher. A null deviceInfo
        /// throws inside the try, so it ends in false with a log entry.
        /// </summary>
        public bool GetHwVersion(XxDeviceInfo deviceInfo)
        {
            try
            {
                string url = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);

                HttpResult rslt = HttpRequestAccesser.HttpRequestNew(url + "/api/protocol/version", "", "GET", "application/json", null, 100, "");
                // A null result also throws here and is caught, giving false.
                if (rslt.code != 0)
                {
                    return false;
                }
                // Takes the first match only, e.g. "V1.2" from a reply containing "V1.2.3"; no
                // match gives an empty Value and false below.
                Match mat = Regex.Match(rslt.data.ToString(), @"V\d+.\d+");
                string protocolVersion = mat.Value;
                if (string.IsNullOrWhiteSpace(protocolVersion))
                {
                    return false;
                }
                double dversion = 1.0;
                // Substring(1) drops the leading "V" before parsing, and the parse follows the
                // invariant culture's number format.
                if (double.TryParse(protocolVersion.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out dversion) && dversion >= 1.1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "GetHw Exception" + ex.ToString());
                return false;
            }

        }
        /// <summary>
        /// Gets the h.w. cards.
        /// </summary>
        /// <returns>The h.w. cards.</returns>
        /// <param name="deviceInfo">Device info.</param>
        public List<ChildCardInfo> GetHwCards(XxDeviceInfo deviceInfo)
        {
            try
            {
                // No null check here; a null deviceInfo throws and is caught, so the method
                // returns null.
                string url = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);

                HttpResult rslt = HttpRequestAccesser.HttpRequestNew(url + "/api/v1/device/outputcard/info", "", "GET", "application/json", null, 500, "");
                if (rslt.code != 0)
                {
                    return null;
                }
                // An empty JSON array gives an empty list, which differs from the null returned on
                // failure.
                List<ChildCardInfo> cardsInfo = JsonUtils.ToObject<List<ChildCardInfo>>(rslt.data.ToString());
                return cardsInfo;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "GetHw Exception" + ex.ToString());
                return null;
            }

        }

        /// <summary>
        /// Sets the state of the h.w. lock.
        /// </summary>
        /// <returns>The h.w. lock.</returns>
        /// <param name="ip">Ip.</param>
        /// <param name="hwlockMode">Hwlock mode.</param>
        /// <param name="json">Json.</param>
        public LockState SetHwLock(string ip, HwlockMode hwlockMode, string json = "")
        {
            // The enum member's name is passed as the request method argument, and json is sent as
            // the body; callers in this document use HwlockMode.Read with an empty body.
            try
            {
                XxDeviceInfo deviceInfo =
                    NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);
                // Only IPs registered with the device info manager can be queried; an unknown IP
                // is logged and gives null.
                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, "GetHwLock failed " + "ip=" + ip + " not exist");
                    return null;
                }
                string url = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);

                HttpResult rslt = HttpRequestAccesser.HttpRequestNew(url + "/api/v1/device/hw/lock", json, hwlockMode.ToString(), "application/json", null, 500, "");
                if (rslt.code != 0)
                {
                    return null;
                }
                // Null data gives null instead of throwing, unlike the other methods here.
                if (null != rslt.data)
                    return JsonUtils.ToObject<LockState>(rslt.data.ToString());
                else
                    return null;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "GetHwLock Exception =" + ex.ToString());
                return null;
            }
        }
        public IpAddressData GetHwIpAddress(string ip)
        {
            try
            {
                XxDeviceInfo deviceInfo =
                    NormalSingleton<XxDeviceInfoManagerService>.Instance.GetDeviceInfo(ip);
                // As in SetHwLock, the device must be registered under this IP.
                if (deviceInfo == null)
                {
                    DefaultLogger.Instance.Log(Tag, "GetHwIpAddress failed " + "ip=" + ip + " not exist");
                    return null;
                }
                string url = RestHelper.GetBaseUrl(deviceInfo.Ip, deviceInfo.ApiPort, deviceInfo.Https);

                HttpResult rslt = HttpRequestAccesser.HttpRequestNew(url + "/api/v1/device/hw/ipaddress", "", "GET", "application/json", null, 500, "");
                if (rslt.code != 0)
                {
                    return null;
                }

                // Null data throws in ToString, is logged by the catch and gives null.
                return JsonUtils.ToObject<IpAddressData>(rslt.data.ToString());
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "GetHwIpAddress Exception=" + ex.ToString());
                return null;
            }
        }
    }
}
