/*
 * Event argument for received bytes, holding the session plus its own copy of the received data.
 */
using System;

namespace Nova.Net.TcpPeer
{
	/// <summary>
	/// 接收消息事件参数类
	/// </summary>
	public class ReceiveDataEventArgs : NetEventArgs
	{
		private byte[] _datagram;
		private int _datagramLength;

		/// <summary>
		/// 接收数据
		/// </summary>
		public byte[] Datagram
		{
			get { return _datagram; }
		}

		/// <summary>
		/// 接受数据长度
		/// </summary>
		public int DatagramLength
		{
			get { return _datagramLength; }
		}

		public ReceiveDataEventArgs(Session client, byte[] datagram, int datagramLength)
			:base(client)
		{
			// Sizing the copy to datagramLength detaches it from the session's reused receive
			// buffer; 300 bytes read into a 16 MiB buffer become a 300-byte array.
			_datagram = new byte[datagramLength];
            //拷贝数据到返回缓冲区
			Array.Copy(datagram, this._datagram, datagramLength);
			this._datagramLength = datagramLength;
		}

	}
}
