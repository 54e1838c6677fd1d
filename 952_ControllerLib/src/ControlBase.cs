using System.Collections.Generic;
using System.Linq;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerNetworkLayer;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using ProtocalLibComomon;

namespace ControllerLib
{
    /// <summary>
    /// Sends JSON commands to the web interface of the selected controller (the address of the
    /// first selected equipment, else the connection device).
    /// </summary>
    public class ControlBase
    {
        /// <summary>
        /// Path of the controller's gamma command. PLACEHOLDER: no file gives it; it follows the
        /// controller's other screen paths.
        /// </summary>
        public const string GammaUrl = "/api/v1/device/screen/gamma";

        /// <summary>
        /// Puts the JSON text to the path; OK when the controller accepts it.
        /// </summary>
        public PackageResult SendURLData(string json, string url)
        {
            SelectedEquipmentManager selected = SelectedEquipmentManager.Instance;
            string ip = selected.SelectedEquipmentList?.FirstOrDefault()?.IpAddress;
            if (string.IsNullOrEmpty(ip))
            {
                ip = selected.ConnectionDevice;
            }
            if (string.IsNullOrEmpty(ip))
            {
                return PackageResult.SendFail;
            }
            return NormalSingleton<XxControllerCabinetController>.Instance.SetControlURL(ip, json, url)
                ? PackageResult.OK
                : PackageResult.SendFail;
        }

        public string GetGamamUrl()
        {
            return GammaUrl;
        }

        /// <summary>
        /// The gamma command for the cabinets with these ids. PLACEHOLDER: its field names are not
        /// in the tree.
        /// </summary>
        public string GetGamamJsonStr(List<ulong> idList, float gamma, int gammaType)
        {
            return JsonUtils.ToJson(new GammaCommand { idList = idList, gamma = gamma, gammaType = gammaType });
        }

        private class GammaCommand
        {
            public List<ulong> idList { get; set; }
            public float gamma { get; set; }
            public int gammaType { get; set; }
        }
    }
}
