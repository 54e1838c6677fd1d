/*
 * Reads and writes 12-bit gamma tables on scan boards and sends cinema XYZ test patterns. Gamma
 * tables go through the shared scan-board accessor as tagged binary requests at addresses 0x85,
 * 0x86 and 0x87, one for each colour channel. Test patterns are sent as JSON through ControlBase.
 */
using CinemaGammaCorrect.Entity;
using ControllerLib;
using FourthGenProtocolLib;
using FourthGenProtocolLib.Common;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using ProtocalLibComomon;
using BRARARIO.ControllerMode.Equipment;
using System;
using System.Collections.Generic;

namespace CinemaGammaCorrect
{
    public class CNMGammaV4 : ICinemaGammaCorrect
    {

        /// <summary>
        /// Reads red, green and blue in that order, each as 16384 bytes from offset 0 with a 30000
        /// timeout. The boolean argument is whether no equipment was given.
        /// </summary>
        public Tuple<bool, byte[], byte[], byte[]> Read12BitGammaOpen22bit(AbstractEquipment equipment = null)
        {
            Tuple<bool, byte[], byte[], byte[]> readGamma = new Tuple<bool, byte[], byte[], byte[]>(false, null, null, null);
            
            int length = 16384;
            int offset = 0;
            uint addrR = 0x00000085;
            uint addrG = 0x00000086;
            uint addrB = 0x00000087;

            PackageReadResult resultR = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.ReadData(new PackageRequestV4() { TagAddr = addrR, Length = length, Offset = offset }, equipment == null, equipment, 30000);
            // Returns at the first failed channel, so data already read for earlier channels is
            // dropped and the result stays false with null arrays.
            if (resultR.State != PackageResult.OK)
            {
                return readGamma;
            }
            PackageReadResult resultG = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.ReadData(new PackageRequestV4() { TagAddr = addrG, Length = length, Offset = offset }, equipment == null, equipment, 30000);
            if (resultG.State != PackageResult.OK)
            {
                return readGamma;
            }
            PackageReadResult resultB = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.ReadData(new PackageRequestV4() { TagAddr = addrB, Length = length, Offset = offset }, equipment == null, equipment, 30000);
            if (resultB.State != PackageResult.OK)
            {
                return readGamma;
            }
            else
            {
                // Success is reported only when all three reads returned OK.
                readGamma = new Tuple<bool, byte[], byte[], byte[]>(true, resultR.Data, resultG.Data, resultB.Data);
            }
            return readGamma;
        }

        public bool SendXYZ12bitSDR(int x,int y, int z)
        {
            ScreenDisplayData sdd = new ScreenDisplayData();
            sdd.index = 1;
            // SDR uses hdrMode 2 and the HDR method uses 3; both send screen index 1 to the same
            // cinema test endpoint and return true only on OK.
            sdd.hdrMode = 2;
            sdd.parameters = new Parameters() { x = x, y = y, z = z };
            PackageResult ret = NormalSingleton<ControlBase>.Instance.SendURLData(JsonUtils.ToJson(sdd), "/api/v1/device/screen/controller/pattern/cinema/test");            
            return (ret == PackageResult.OK);
        }

        public bool SendXYZ12bitHDR(int x, int y, int z)
        {
            ScreenDisplayData sdd = new ScreenDisplayData();
            sdd.index = 1;
            sdd.hdrMode = 3;
            sdd.parameters = new Parameters() { x = x, y = y, z = z };
            PackageResult ret = NormalSingleton<ControlBase>.Instance.SendURLData(JsonUtils.ToJson(sdd), "/api/v1/device/screen/controller/pattern/cinema/test");
            return (ret == PackageResult.OK);
        }

        public PackageResult Set12BitGammaOpen22bit(bool isSDR, int[] red, int[] green, int[] blue, List<AbstractEquipment> equipments = null, bool isBroadCast = false)
        {
            PackageResult result = PackageResult.DATA_GERERATE_EXCEPTION;
            // A missing channel returns DATA_GERERATE_EXCEPTION before anything is built or sent.
            if (red == null || green == null || blue == null)
                return result;

            // Length is fixed at 16384, which equals the ToBytes output for a 4096-entry array
            // (4096 × 4). Tag 0x6E with bytes {2,3} follows the three tables in the same package.
            List<PackageRequestV4> requests = new List<PackageRequestV4>()
            { new PackageRequestV4(){TagAddr = 0x00000085,DataFour = ToBytes(red),Length=16384,Offset=0 },
              new PackageRequestV4(){TagAddr = 0x00000086,DataFour = ToBytes(green),Length=16384,Offset=0 },
              new PackageRequestV4(){TagAddr = 0x00000087,DataFour = ToBytes(blue),Length=16384,Offset=0 },
              new PackageRequestV4(){TagAddr = 0x0000006E,DataFour =new byte[]{2,3},Length=2,Offset=-1 },
            };


            // The mode write to tag 0x6D comes last in the list, carrying 0 for SDR and 1
            // otherwise, with a SleepTime of 300.
            if (isSDR)
            {
                requests.Add(new PackageRequestV4() { TagAddr = 0x0000006D, DataFour = new byte[] { 0x00 }, Length = 1, Offset = -1, SleepTime = 300 });
            }
            else
            {
                requests.Add(new PackageRequestV4() { TagAddr = 0x0000006D, DataFour = new byte[] { 0x01 }, Length = 1, Offset = -1, SleepTime = 300 });
            }


            // All requests are packed into one binary package and sent in a single call. The
            // accessor's result is returned as is.
            result = ScanBoardAccessor.SendScanBoardParameters.Instance.Accessor.SendBinData(requests.ToBinPackage(), equipments == null, equipments,isBroadCast);

            return result;
        }

        /// <summary>
        /// Packs each int as four little-endian bytes. For example, 4095 (0x0FFF) becomes FF 0F 00
        /// 00, and an empty array yields an empty byte array.
        /// </summary>
        private static byte[] ToBytes(int[] data)
        {
            byte[] bytes = new byte[data.Length * 4];
            for (int i = 0; i < data.Length; i++)
            {
                bytes[i * 4] = (byte)data[i];
                bytes[i * 4 + 1] = (byte)(data[i] >> 8);
                bytes[i * 4 + 2] = (byte)(data[i] >> 16);
                bytes[i * 4 + 3] = (byte)(data[i] >> 24);
            }
            return bytes;
        }
    }
}
