using System;

namespace Nova.Net.TcpPeer
{
	/// <summary>
    /// Server客户端关闭监听套接字的委托,客户端连接时也需要相同的网路参数列表
	/// </summary>
	/// <param name="sender">发送对象</param>
	/// <param name="e">网路事件参数</param>
	public delegate void NetEventHandler (Object sender, NetEventArgs e);

	/// <summary>
	/// 断开连接的委托
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="args"></param>
	public delegate void DisconnectedEventHandler(Object sender, EventArgs args);

	/// <summary>
	/// 会话断开的委托
	/// </summary>
	/// <param name="sender">发送对象</param>
	/// <param name="e">网路参数</param>
	public delegate void ClientClosedHandler (Object sender, NetEventArgs e);
}
