using System;
using System.Collections.Generic;
using BRARARIO.ControllerMode.Equipment;
using Nova.SILayer.CommunicationProtocol;
using ProtocalLibComomon;
using ThirdGenProtocolLib;

namespace ImageQuality
{
    /// <summary>
    /// The receiver-card registers of the image-quality engine (171, 246): the switches (22-bit,
    /// 18-bit, gray coefficient), the fine-gray coefficients and magnitudes, the colour gamut,
    /// the capability block and the software space, as third-generation register reads and
    /// writes through the accessor of the selected connection. Reads without an equipment go to
    /// the selected one; writes without a list go to the selected equipment.
    /// </summary>
    public class ImageQualityCommand
    {
        /// <summary>
        /// PLACEHOLDER: the tree names no register for the nine fine-gray magnitude bytes.
        /// </summary>
        public const uint GrayMagnitudeAddr = ThirdGenerationAddressMappingScanBoard.Scanner_parameterBase + 0x0173;

        /// <summary>
        /// PLACEHOLDER: the tree names no register for the colour gamut index (one byte).
        /// </summary>
        public const uint ColorGamutIndexAddr = ThirdGenerationAddressMappingScanBoard.Scanner_parameterBase + 0x017C;

        /// <summary>
        /// PLACEHOLDER: the tree names no register for the colour gamut coefficients.
        /// </summary>
        public const uint ColorGamutCoefficientAddr = ThirdGenerationAddressMappingScanBoard.Scanner_parameterBase + 0x0580;

        /// <summary>
        /// PLACEHOLDER: bytes of the colour gamut coefficients (a 3x3 matrix of 16-bit values for
        /// each of R, G and B).
        /// </summary>
        public const int ColorGamutCoefficientLength = 54;

        /// <summary>
        /// The self-test mode value that shows one gray level over the whole screen. PLACEHOLDER:
        /// the tree gives the self-test mode register, not this value; the gray level follows it.
        /// </summary>
        public const byte GrayScreenTestMode = 0x05;

        private readonly IDataAccessor _accessor;

        public ImageQualityCommand(IDataAccessor accessor)
        {
            _accessor = accessor;
        }

        private PackageReadResult Read(uint addr, int length, AbstractEquipment equipment)
        {
            return _accessor.ReadData(new PackageRequestV3 { ScanboardAddr = addr, Length = length }, equipment == null, equipment)
                ?? new PackageReadResult { State = PackageResult.Failed };
        }

        private PackageResult Write(uint addr, byte[] data, List<AbstractEquipment> equipments = null, bool isBroadcast = false)
        {
            return _accessor.SendData(new PackageRequestV3 { ScanboardAddr = addr, DataThree = data, Length = data.Length }, equipments == null, equipments, isBroadcast);
        }

        private Tuple<PackageResult, bool> ReadSwitch(uint addr)
        {
            PackageReadResult result = Read(addr, 1, null);
            bool on = result.State == PackageResult.Success && result.Data != null && result.Data.Length > 0 && result.Data[0] != 0;
            return Tuple.Create(result.State, on);
        }

        private Tuple<bool, byte[]> ReadBlock(uint addr, int length, AbstractEquipment equipment)
        {
            PackageReadResult result = Read(addr, length, equipment);
            return result.State == PackageResult.Success && result.Data != null
                ? Tuple.Create(true, result.Data)
                : Tuple.Create(false, (byte[])null);
        }

        /// <summary>
        /// The x-bit (22-bit) enable of the card: the register that 321's SetScannerxBitEnable
        /// writes. On when the byte is not 0.
        /// </summary>
        public Tuple<PackageResult, bool> GetScannerXBitEN()
        {
            return ReadSwitch(ThirdGenerationAddressMappingScanBoard.Scanner22bitEnableAddr);
        }

        public Tuple<PackageResult, bool> GetGrayCoefficientEN()
        {
            return ReadSwitch(ThirdGenerationAddressMappingScanBoard.GrayCoefficientENAddr);
        }

        public Tuple<PackageResult, bool> Read18bitSwitc()
        {
            return ReadSwitch(ThirdGenerationAddressMappingScanBoard.Scanner18BitEnableAddr);
        }

        public Tuple<bool, byte[]> ReadColorGamutIndex()
        {
            return ReadBlock(ColorGamutIndexAddr, 1, null);
        }

        public Tuple<bool, byte[]> ReadColorGamutCoefficient(AbstractEquipment equipment)
        {
            return ReadBlock(ColorGamutCoefficientAddr, ColorGamutCoefficientLength, equipment);
        }

        public Tuple<bool, byte[]> ReadScanBoardCapabilityParamData(AbstractEquipment equipment)
        {
            return ReadBlock(ThirdGenerationAddressMappingScanBoard.ScannerCapabilityParamAddr,
                ThirdGenerationAddressMappingScanBoard.ScannerCapabilityParamOccupancy, equipment);
        }

        public Tuple<bool, byte[]> ReadScanSoftWareSpace(AbstractEquipment equipment)
        {
            return ReadBlock(ThirdGenerationAddressMappingScanBoard.SoftWareSpaceAddr,
                ThirdGenerationAddressMappingScanBoard.SoftWareSpaceOccupancy, equipment);
        }

        public PackageResult SendDataToScanSoftWareSpace(byte[] data)
        {
            return Write(ThirdGenerationAddressMappingScanBoard.SoftWareSpaceAddr, data);
        }

        /// <summary>
        /// Writes the red, green and blue fine-gray coefficients to the even areas of the 22-bit
        /// gamma tables (the tree's "high-granularity gray correction data"); the first failure
        /// ends it.
        /// </summary>
        public PackageResult UpLoadGrayCoefficient(Tuple<byte[], byte[], byte[]> coefficients, List<AbstractEquipment> equipments = null, bool isBroadcast = false)
        {
            var tables = new[]
            {
                Tuple.Create(ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr_22bit, coefficients.Item1),
                Tuple.Create(ThirdGenerationAddressMappingScanBoard.GreenGammaTableAddr_22bit, coefficients.Item2),
                Tuple.Create(ThirdGenerationAddressMappingScanBoard.BlueGammaTableAddr_22bit, coefficients.Item3),
            };
            foreach (var table in tables)
            {
                if (table.Item2 == null || table.Item2.Length == 0)
                {
                    return PackageResult.RequestParameterException;
                }
                PackageResult result = Write(table.Item1, table.Item2, equipments, isBroadcast);
                if (result != PackageResult.Success)
                {
                    return result;
                }
            }
            return PackageResult.Success;
        }

        public PackageResult UpLoadGrayMagnitude(byte[] magnitudes, List<AbstractEquipment> equipments = null, bool isBroadcast = false)
        {
            if (magnitudes == null || magnitudes.Length == 0)
            {
                return PackageResult.RequestParameterException;
            }
            return Write(GrayMagnitudeAddr, magnitudes, equipments, isBroadcast);
        }

        /// <summary>
        /// Shows one gray level (0 to 255) on the whole screen for the colour-temperature
        /// measurement: the gray-screen test mode and the level, at the self-test mode register.
        /// </summary>
        public PackageResult ColorTemptureCollectionHitScreen(int gray)
        {
            return Write(ThirdGenerationAddressMappingScanBoard.SelfTestModeAddr, new byte[] { GrayScreenTestMode, (byte)gray });
        }

        /// <summary>
        /// PLACEHOLDER: the tree names no register for the colour temperature (K, two bytes,
        /// low byte first) nor for the dynamic engine strength (one byte).
        /// </summary>
        public const uint ColorTemperatureAddr = ThirdGenerationAddressMappingScanBoard.Scanner_parameterBase + 0x017D;

        public const uint DynamicEngineStrengthAddr = ThirdGenerationAddressMappingScanBoard.Scanner_parameterBase + 0x017F;

        /// <summary>
        /// Writes the switches that GetScannerXBitEN, GetGrayCoefficientEN and Read18bitSwitc
        /// read (1 on, 0 off).
        /// </summary>
        public PackageResult SetScannerXBitEN(bool on)
        {
            return Write(ThirdGenerationAddressMappingScanBoard.Scanner22bitEnableAddr, new byte[] { (byte)(on ? 1 : 0) });
        }

        public PackageResult SetGrayCoefficientEN(bool on)
        {
            return Write(ThirdGenerationAddressMappingScanBoard.GrayCoefficientENAddr, new byte[] { (byte)(on ? 1 : 0) });
        }

        public PackageResult Write18bitSwitch(bool on)
        {
            return Write(ThirdGenerationAddressMappingScanBoard.Scanner18BitEnableAddr, new byte[] { (byte)(on ? 1 : 0) });
        }

        public PackageResult SendColorTemperature(int kelvin)
        {
            return Write(ColorTemperatureAddr, BitConverter.GetBytes((ushort)kelvin));
        }

        public PackageResult SendDynamicEngineStrength(int level)
        {
            return Write(DynamicEngineStrengthAddr, new byte[] { (byte)level });
        }

        /// <summary>
        /// Writes the colour gamut index that ReadColorGamutIndex reads.
        /// </summary>
        public PackageResult WriteColorGamutIndex(byte index)
        {
            return Write(ColorGamutIndexAddr, new byte[] { index });
        }
    }
}
