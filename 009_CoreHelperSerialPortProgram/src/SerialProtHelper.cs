/*
 * Wraps a System.IO.Ports serial port. InitSerialPort creates and opens it and wires its handlers,
 * while SendData and ClosePort act on it only while it is open. Received bytes are read in the
 * event handler and passed to RecvDataAction.
 */
using System;
using System.Text;
using System.IO.Ports;
using Common.Log;

namespace CoreHelper.SerialPortProgram
{
	public class SerialProtHelper
	{
		private byte[] _recvData;
		public Action<byte[]> RecvDataAction { get; set; }
		public SerialPort SerialPort { get; set; }

		public SerialPort InitSerialPort(string comName, int baud, int dataBits = 8, Parity parity = Parity.None)
		{
			try
			{
				// If a port is already open, no new port is created and null is returned, the same
				// result as a failed open.
				if (SerialPort == null || !SerialPort.IsOpen)
				{
					SerialPort = new SerialPort
					{
						PortName = comName,
						BaudRate = baud,
						DataBits = dataBits,
						Parity = parity
					};

					SerialPort.Open();
					SerialPort.DtrEnable = true;
					SerialPort.RtsEnable = true;
					SerialPort.DataReceived += SerialPort_DataReceived;
					SerialPort.ErrorReceived += SerialPort_ErrorReceived;
					return SerialPort;
				}

				return null;
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(new MsgInfo { Content = "串口初始化失败：" + ex.Message });
				return null;
			}
		}

		private void SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			LogHelper.WriteLog(new MsgInfo { Content = "串口收发异常" + e });
		}

		private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			SerialPort receivePort = sender as SerialPort;
			// The buffer is sized to the bytes waiting when the event fires, and RecvDataAction
			// runs on the port's event thread.
			_recvData = new byte[receivePort.BytesToRead];
			receivePort.Read(_recvData, 0, _recvData.Length);
			RecvDataAction?.Invoke(_recvData);
		}


		/// <summary>
		///     发送指令
		/// </summary>
		public bool SendData(byte[] data)
		{
			if (SerialPort != null && SerialPort.IsOpen)
			{
				SerialPort.Write(data, 0, data.Length);
				return true;
			}

			return false;
		}

		/// <summary>
		///     关闭串口
		/// </summary>
		public void ClosePort()
		{
			if (SerialPort != null && SerialPort.IsOpen)
			{
				// Unsent and unread data is dropped, not flushed, before closing.
				SerialPort.DiscardInBuffer();
				SerialPort.DiscardOutBuffer();
				SerialPort.Close();
			}
		}

		//字符串转字节数组
		public byte[] StringToHexByteArray(string instruction)
		{
			var buffer = Encoding.Default.GetBytes(instruction);
			// The round trip through hex text gives back the encoded bytes unchanged. For example,
			// "A" becomes 0x41, then "41", then 0x41.
			var hexArray = BitConverter.ToString(buffer, 0, buffer.Length).Split('-');
			int byteLength = hexArray.Length;
			byte[] sendBuffer = new byte[byteLength];
			for (int i = 0; i < byteLength; i++)
			{
				sendBuffer[i] = Convert.ToByte(hexArray[i], 16);
			}
			return sendBuffer;
		}
	}
}
