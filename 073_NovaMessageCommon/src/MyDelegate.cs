/*
 * Delegate types for received-message handlers, which return an int, and for package-request
 * receipt events.
 */
namespace Nova.Message.Common
{
    public delegate int ReceiveMessageDelegate(object sender, ReceiveMessageEventArgs e);

    public delegate void RecvedPackageRequestEventHandler(object sender, RecvedPackageRequestEventArgs e);
}
