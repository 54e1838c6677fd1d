/*
 * Plain data holders that describe where a request goes and what it reads or writes. Scanner and
 * sender addresses identify a target by port name plus indexes, and compare by value through
 * IEquatable. The read, write and file structures each split a 32-bit register address into two
 * 16-bit halves. They default the timeout to 1000 and the tag to an empty string. The Specify
 * classes pair one address with one structure, so a single batch can target different devices with
 * different data.
 */
using System;

namespace SyveTra.GigabitSystem.Assistant
{
	public class SpecifyReadScannerData
	{
		public ScannerAddr scannerAddr;
		public ReadDataStruct ReadDataStruct;

		public SpecifyReadScannerData(ScannerAddr scannerAddr, ReadDataStruct readDataStruct)
		{
			this.scannerAddr = scannerAddr;
			this.ReadDataStruct = readDataStruct;
		}
	}
	public class SpecifySendScannerData
	{
		public ScannerAddr ScannerAddr;
		public WriteDataStruct WriteDataStruct;
		public SpecifySendScannerData(ScannerAddr scannerAddr, WriteDataStruct writeDataStruct)
		{
			this.ScannerAddr = scannerAddr;
			this.WriteDataStruct = writeDataStruct;
		}
	}
	public class SpecifyReadSenderData
	{
		public SenderAddr SenderAddr;
		public ReadDataStruct ReadDataStruct;
		public SpecifyReadSenderData(SenderAddr senderAddr, ReadDataStruct readDataStruct)
		{
			this.SenderAddr = senderAddr;
			this.ReadDataStruct = readDataStruct;
		}
	}
	public class SpecifySendSenderData
	{
		public SenderAddr SenderAddr;
		public WriteDataStruct WriteDataStruct;
		public SpecifySendSenderData(SenderAddr senderAddr, WriteDataStruct writeDataStruct)
		{
			this.SenderAddr = senderAddr;
			this.WriteDataStruct = writeDataStruct;
		}
	}
	/// <summary>
	/// Equals matches only when all four fields agree, with PortName compared by string value; a
	/// null argument never matches.
	/// </summary>
	public class ScannerAddr : IEquatable<ScannerAddr>
	{
		public string PortName;
		public byte SenderIndex;
		public byte PortIndex;
		public ushort ScanIndex;
		/// <summary>
		/// Only the port name is required; the sender, port and scan indexes default to 0.
		/// </summary>
		public ScannerAddr(string portName, byte senderIndex = 0, byte portIndex = 0, ushort scanIndex = 0)
		{
			this.PortName = portName;
			this.SenderIndex = senderIndex;
			this.PortIndex = portIndex;
			this.ScanIndex = scanIndex;
		}

		public bool Equals(ScannerAddr scannerAddr)
		{
			if (scannerAddr == null) return false;
			return this.PortName == scannerAddr.PortName && this.SenderIndex == scannerAddr.SenderIndex && this.PortIndex == scannerAddr.PortIndex && this.ScanIndex == scannerAddr.ScanIndex;
		}
	}
	/// <summary>
	/// Same value comparison as ScannerAddr, but over the port name and sender index only.
	/// </summary>
	public class SenderAddr : IEquatable<SenderAddr>
	{
		public string PortName;
		public byte SenderIndex;
		public SenderAddr(string portName, byte senderIndex = 0)
		{
			this.PortName = portName;
			this.SenderIndex = senderIndex;
		}

		public bool Equals(SenderAddr senderAddr)
		{
			if (senderAddr == null) return false;
			return this.PortName == senderAddr.PortName && this.SenderIndex == senderAddr.SenderIndex;
		}
	}

	public class ReadDataStruct
	{
		public ushort RegisterHighAddr;
		public ushort RegisterLowAddr;
		public int DataLengh;
		public string Tag;
		public int TimeOut;
		/// <summary>
		/// Example: registerAddr 0x12345678 gives RegisterHighAddr 0x1234 and RegisterLowAddr
		/// 0x5678. The ushort cast keeps only the low 16 bits. The read length defaults to 1.
		/// </summary>
		public ReadDataStruct(uint registerAddr, int dataLengh = 1, string tag = "", int timeOut = 1000)
		{
			this.RegisterHighAddr = (ushort)(registerAddr >> 16);
			this.RegisterLowAddr = (ushort)registerAddr;
			this.DataLengh = dataLengh;
			this.Tag = tag;
			this.TimeOut = timeOut;
		}
	}
	public class WriteDataStruct
	{
		public ushort RegisterHighAddr;
		public ushort RegisterLowAddr;
		public byte[] Data;
		public string Tag;
		public int TimeOut;
		/// <summary>
		/// Uses the same high and low split as ReadDataStruct. The length of Data later becomes the
		/// write length in ScannerSender.
		/// </summary>
		public WriteDataStruct(uint registerAddr, byte[] data, string tag = "", int timeOut = 1000)
		{
			this.RegisterHighAddr = (ushort)(registerAddr >> 16);
			this.RegisterLowAddr = (ushort)registerAddr;
			this.Data = data;
			this.Tag = tag;
			this.TimeOut = timeOut;
		}
	}
	public class WriteFileStruct
	{
		public ushort RegisterHighAddr;
		public ushort RegisterLowAddr;
		public string FileName;
		public int Offset;
		public string Tag;
		public int TimeOut;
		/// <summary>
		/// Carries a file name and a start offset instead of a byte payload. The register address
		/// is split the same way as in the other structures.
		/// </summary>
		public WriteFileStruct(uint registerAddr, string fileName, int offset = 0, string tag = "", int timeOut = 1000)
		{
			this.RegisterHighAddr = (ushort)(registerAddr >> 16);
			this.RegisterLowAddr = (ushort)registerAddr;
			this.FileName = fileName;
			this.Offset = offset;
			this.Tag = tag;
			this.TimeOut = timeOut;
		}
	}
}
