/*
 * Pushes one colour-order code set onto every module of a receiver card and announces it through a
 * static event; ParsePackedRgbCode turns a one-byte packed code into the four-entry form the sync
 * expects.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Utilities;
using System;

namespace Nova.DMLayer.Object.CabinetConstruction
{
	public static class ChannelColorRgbSyncHelper
	{
		public const int RgbCodeLength = 4;

		public static event Action<byte[], byte> CabinetModuleRgbSyncRequested;

		public static void SyncRgbOrderToAllModules(ReceiverCard receiverCard, byte[] rgbCodes, byte channelColorIndex = 0)
		{
			// Nothing happens, and no event fires, when any link down to the module list is null,
			// or rgbCodes is null or shorter than four.
			if (receiverCard?.ConstData?.CabinetConstructionInfo?.ModuleInfos == null || rgbCodes == null || rgbCodes.Length < 4)
				return;

			byte[] syncedRgbCodes = rgbCodes.Copy<byte>();
			ModuleInfo[] moduleInfos = receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos;
			for (int i = 0; i < moduleInfos.Length; i++)
			{
				ApplyRgbToModuleInfo(moduleInfos[i], syncedRgbCodes);
				if (channelColorIndex > 0)
				{
					moduleInfos[i].ChannelColorIndex = channelColorIndex;
				}
			}

			// Subscribers hear of the change only after every module has been updated.
			CabinetModuleRgbSyncRequested?.Invoke(syncedRgbCodes.Copy<byte>(), channelColorIndex);
		}

		public static byte[] ParsePackedRgbCode(byte packedRgbCode)
		{
			byte[] rgbCodes = new byte[RgbCodeLength];
			for (int i = 0; i < RgbCodeLength; i++)
			{
				// Takes two bits per entry, lowest first: 0xE4 (binary 11100100) yields 0, 1, 2,
				// 3.
				rgbCodes[i] = (byte)(packedRgbCode & 0x03);
				packedRgbCode >>= 2;
			}
			return rgbCodes;
		}

		private static void ApplyRgbToModuleInfo(ModuleInfo moduleInfo, byte[] rgbCodes)
		{
			if (moduleInfo == null)
				return;

			// Serial-driver modules keep their order in SerialRGBCode and all others in RgbCode;
			// only one of the two is written.
			if (moduleInfo.ScreenDriverType == ModuleScreenDriverType.SerialScreenDriver)
			{
				moduleInfo.SerialRGBCode = rgbCodes.Copy<byte>();
				return;
			}

			moduleInfo.RgbCode = rgbCodes.Copy<byte>();
		}
	}
}
