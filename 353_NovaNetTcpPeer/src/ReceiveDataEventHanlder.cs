using System;

namespace Nova.Net.TcpPeer
{
	/// <summary>
	/// 接受数据的处理的委托定义
	/// </summary>
	/// <param name="sender">发送对象</param>
	/// <param name="e">接受数据事件参数</param>
	public delegate void ReceiveDataEventHandler(Object sender, ReceiveDataEventArgs e);
}
