using System;
using System.Collections.Generic;
using Monitor.HWAccesser.Common;
using Monitor.HWAccesser.Common.SmartBright;
using ServerProxy;
using Xunit;

namespace Tests.MonitorHWAccesserCommon
{
    public class HWAccesserCommonTests
    {
        [Fact]
        public void SenderReadRequest_TargetsSenderWithZeroPortAndConnect()
        {
            var req = new SenderAddress("COM3", 2).GetSdkReadRequestData(new HWReadDate(0x0200003F, 1, 500));
            Assert.Equal(DeviceType.Sender, req.Device);
            Assert.Equal("COM3", req.COM);
            Assert.Equal(2, req.SenderIndex);
            Assert.Equal(0, req.PortIndex);
            Assert.Equal(0, req.ConnextIndex);
            Assert.Equal(1, req.ReadLength);
            Assert.Equal(500, req.MaxWaitTime);
            Assert.False(req.Result.RequestResultVerify());
        }

        [Fact]
        public void FunctionCardWriteRequest_CarriesFullLocationAndLength()
        {
            var loc = new ScanBDReadRegionAddress("COM4", 1, 3, 7);
            var req = loc.GetSdkWriteRequestData(new HWWriteDate(0x10, new byte[] { 1, 2, 3 }));
            Assert.Equal(DeviceType.FunctionCard, req.Device);
            Assert.Equal(3, req.WriteLength);
            Assert.Equal(3, req.PortIndex);
            Assert.Equal(7, req.ConnextIndex);
            Assert.Equal(0x10u, req.Address);
        }

        [Fact]
        public void BroadcastPortAddress_KeepsPortAndBroadcastsConnectIndex()
        {
            var info = new ScanBDReadAddressInfo
            {
                SrcRegionInfo = new ScanBDReadRegionAddress("COM1", 0, 1, 5),
                IsHasRedundancy = true,
                ReduRegionInfo = new ScanBDReadRegionAddress("COM1", 1, 0, 9)
            };
            var b = info.GetBroadcastPortAddressInfo();
            Assert.Equal(0xFFFF, b.SrcRegionInfo.ConnectIndex);
            Assert.Equal(1, b.SrcRegionInfo.PortIndex);
            Assert.Equal(0xFFFF, b.ReduRegionInfo.ConnectIndex);
            Assert.Null(((ScanBDReadAddressInfo)null).GetBroadcastPortAddressInfo());
        }

        [Fact]
        public void VertifyOK_RejectsNullAndBlankCom()
        {
            Assert.True(new SenderAddress("COM1", 0).VertifyOK());
            Assert.False(new SenderAddress(" ", 0).VertifyOK());
            Assert.False(((SenderAddress)null).VertifyOK());
        }

        [Fact]
        public void BrightSyncAdjustEnable_ReadsA8AsEnabledAndWritesItBack()
        {
            var hw = new BrightSyncAdjustEnableHW();
            Assert.True(hw.FromArray(new byte[] { 0xa8 }));
            Assert.True(hw.Enable);
            Assert.Equal(new byte[] { 0xa8 }, hw.GetWriteData().WriteData);
            Assert.True(hw.FromArray(new byte[] { 0x01 }));
            Assert.False(hw.Enable);
            Assert.Equal(new byte[] { 0x00 }, hw.GetWriteData().WriteData);
            Assert.False(hw.FromArray(new byte[] { 0xa8, 0 }));
        }

        [Fact]
        public void GammaTable_WriteBytesAreLittleEndianPairs()
        {
            var hw = new GammaTableHW(GammaMode.Gamma8Bit, GammaPart.R, new[] { 0x0123, 0x00FF });
            Assert.Equal(new byte[] { 0x23, 0x01, 0xFF, 0x00 }, hw.GetWriteData().WriteData);
        }

        [Fact]
        public void SmartBrightConfig_HeaderLengthDrivesSecondRead()
        {
            var hw = new SmartBrightConfigHW();
            var lengths = new List<int>();
            Assert.False(hw.InitIncreaseHW(r =>
            {
                lengths.Add(r.Readlength);
                return lengths.Count == 1
                    ? new SdkReadRequestData { Result = RequestResult.ACK_OK, ReadData = new byte[] { 0, 0x2C, 0x01 } }
                    : new SdkReadRequestData { Result = RequestResult.ACK_TimeOut };
            }));
            Assert.Equal(new[] { 3, 300 }, lengths);
        }

        [Fact]
        public void InitIncreaseHW_StopsOnFailedRequest()
        {
            var hw = new SmartBrightConfigHW();
            Assert.False(hw.InitIncreaseHW(r => new SdkReadRequestData { Result = RequestResult.ACK_TimeOut }));
            Assert.Null(hw.DisplaySmartBrightEasyConfigBase);
        }

        [Fact]
        public void ScreenBrightWrite_SetsPort8InTheHighMaskByte()
        {
            var hw = new GlobalBrightByScreenHW(100, new Dictionary<byte, List<byte>> { { 0, new List<byte> { 7, 8 } } });
            Assert.Equal(new byte[] { 100, 1, 0, 0, 0, 0x80, 0x01 }, hw.GetWriteData().WriteData);
        }

        [Fact]
        public void SmartBrightConfigBlock_ReadsBackItsOwnDisabledFlag()
        {
            byte[] block;
            new DisplaySmartBrightEasyConfigBase { IsSmartEnable = false, NightModuList = new List<NightMode>() }.ToArray(out block);
            var read = new DisplaySmartBrightEasyConfigBase();
            Assert.True(read.FromArray(block));
            Assert.False(read.IsSmartEnable);
        }
    }
}
