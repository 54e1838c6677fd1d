/*
 * Validates the two address kinds and turns an address plus an HWReadDate or HWWriteDate into the
 * SDK request objects sent to hardware. ScanBDReadRegionAddress builds DeviceType.Func requests
 * that carry its own port and connect index. SenderAddress builds DeviceType.Nova requests whose
 * port and connect values are fixed and differ between read and write. Each request copies
 * address, length and timeout from the descriptor and starts with Result set to
 * FAIL_COMMAND_NO_DEFINE. GetBroadcastPortAddressInfo builds a new address pair from COM, sender
 * and port, with 0xFFFF in the last position.
 */
using ServerProxy;

namespace Monitor.HWAccesser.Common
{
    public static class SenderAddressExpansion
    {
        /// <summary>
        /// Returns false for a null address or for one whose COM is null, empty or only whitespace;
        /// every other address passes.
        /// </summary>
        public static bool VertifyOK(this ScanBDReadRegionAddress scanBDReadRegionAddress)
        {
            if (scanBDReadRegionAddress == null || string.IsNullOrWhiteSpace(scanBDReadRegionAddress.COM))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the same check as the ScanBDReadRegionAddress overload, this time to the Com
        /// property.
        /// </summary>
        public static bool VertifyOK(this SenderAddress senderAddress)
        {
            if (senderAddress == null||string.IsNullOrWhiteSpace(senderAddress.Com))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取SdkWriteRequestData
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <param name="hWWriteDate"></param>
        /// <returns></returns>
        public static SdkWriteRequestData GetSdkWriteRequestData(this ScanBDReadRegionAddress scanBDReadRegionAddress, HWWriteDate hWWriteDate)
        {
            // WriteLength comes from WriteData.Length, so WriteData must not be null. The default
            // HWWriteDate that GlobalBrightByScreenHW returns for an empty port map would throw
            // here.
            SdkWriteRequestData sdkDataWrite = new SdkWriteRequestData()
            {
                Device = DeviceType.Func,
                Address = hWWriteDate.Address,
                WriteData = hWWriteDate.WriteData,
                WriteLength = hWWriteDate.WriteData.Length,
                COM = scanBDReadRegionAddress.COM,
                SenderIndex = scanBDReadRegionAddress.SenderIndex,
                PortIndex = scanBDReadRegionAddress.PortIndex,
                ConnextIndex = scanBDReadRegionAddress.ConnectIndex,
                MaxWaitTime = hWWriteDate.TimeOut,
                Result = RequestResult.FAIL_COMMAND_NO_DEFINE
            };
            return sdkDataWrite;
        }

        /// <summary>
        /// 获取SdkReadRequestData
        /// </summary>
        /// <param name="scanBDReadRegionAddress"></param>
        /// <param name="hWReadDate"></param>
        /// <returns></returns>
        public static SdkReadRequestData GetSdkReadRequestData(this ScanBDReadRegionAddress scanBDReadRegionAddress, HWReadDate hWReadDate)
        {
            // ReadLength and MaxWaitTime come straight from the descriptor; COM, sender, port and
            // connect index all come from the scan-board address.
            SdkReadRequestData sdkDataRead = new SdkReadRequestData()
            {
                Device = DeviceType.Func,
                Address = hWReadDate.Address,
                ReadLength = hWReadDate.Readlength,
                COM = scanBDReadRegionAddress.COM,
                SenderIndex = scanBDReadRegionAddress.SenderIndex,
                PortIndex = scanBDReadRegionAddress.PortIndex,
                ConnextIndex = scanBDReadRegionAddress.ConnectIndex,
                MaxWaitTime = hWReadDate.TimeOut,
                Result = RequestResult.FAIL_COMMAND_NO_DEFINE
            };

            return sdkDataRead;
        }
        /// <summary>
        /// 获取SdkWriteRequestData
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <param name="hWWriteDate"></param>
        /// <returns></returns>
        public static SdkWriteRequestData GetSdkWriteRequestData(this SenderAddress senderAddress, HWWriteDate hWWriteDate)
        {
            // PortIndex 255 and ConnextIndex 65535 are fixed for every sender write, and only COM
            // and SenderIndex come from the address.
            SdkWriteRequestData sdkDataWrite = new SdkWriteRequestData()
            {
                Device = DeviceType.Nova,
                Address = hWWriteDate.Address,
                WriteData = hWWriteDate.WriteData,
                WriteLength = hWWriteDate.WriteData.Length,
                COM = senderAddress.Com,
                SenderIndex = senderAddress.SenderIndex,
                PortIndex = 255,
                ConnextIndex = 65535,
                MaxWaitTime = hWWriteDate.TimeOut,
                Result = RequestResult.FAIL_COMMAND_NO_DEFINE
            };
            return sdkDataWrite;
        }
        /// <summary>
        /// 获取SdkReadRequestData
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <param name="hWReadDate"></param>
        /// <returns></returns>
        public static SdkReadRequestData GetSdkReadRequestData(this SenderAddress senderAddress, HWReadDate hWReadDate)
        {
            // Unlike the sender write, a sender read fixes PortIndex and ConnextIndex at 0.
            SdkReadRequestData sdkDataRead = new SdkReadRequestData()
            {
                Device = DeviceType.Nova,
                Address = hWReadDate.Address,
                ReadLength = hWReadDate.Readlength,
                COM = senderAddress.Com,
                SenderIndex = senderAddress.SenderIndex,
                PortIndex = 0,
                ConnextIndex = 0,
                MaxWaitTime = hWReadDate.TimeOut,
                Result = RequestResult.FAIL_COMMAND_NO_DEFINE
            };

            return sdkDataRead;
        }


        /// <summary>
        /// 把与位置无关的地方都改成广播内容
        /// </summary>
        /// <param name="scanBDReadAddressInfo"></param>
        /// <returns></returns>
        public static ScanBDReadAddressInfo GetBroadcastPortAddressInfo(this ScanBDReadAddressInfo scanBDReadAddressInfo)
        {
            // Null input gives null. The input object is left as it was, because new region
            // addresses are built rather than edited.
            if (scanBDReadAddressInfo == null)
            { return null; }

            var retAddressInfo = new ScanBDReadAddressInfo();
            var scan = scanBDReadAddressInfo.SrcRegionInfo;
            // Rebuilds the source region from its COM, SenderIndex and PortIndex with 0xFFFF as
            // the last constructor argument; the input's ConnectIndex is not passed on.
            retAddressInfo.SrcRegionInfo = new ScanBDReadRegionAddress(scan.COM, scan.SenderIndex, scan.PortIndex, 0xFFFF);

            // The redundant region is copied the same way only when IsHasRedundancy is set.
            // Otherwise ReduRegionInfo is not assigned and the flag is written false explicitly.
            if (scanBDReadAddressInfo.IsHasRedundancy)
            {
                var redu = scanBDReadAddressInfo.ReduRegionInfo;
                retAddressInfo.ReduRegionInfo = new ScanBDReadRegionAddress(redu.COM, redu.SenderIndex, redu.PortIndex, 0xFFFF);
                retAddressInfo.IsHasRedundancy = true;
            }
            else
            {
                retAddressInfo.IsHasRedundancy = false;
            }

            return retAddressInfo;
        }

    }
}
