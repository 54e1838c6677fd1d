namespace Nova.Message.Common
{
    public delegate void BeginPackageRequestEventHandler(object sender, BeginPackageRequestEventArgs e);

    public delegate void CompletePackageRequestEventHandler(object sender, CompletePackageRequestEventArgs e);

    public delegate int ReceiveMessageDelegate(object sender, ReceiveMessageEventArgs e);

    public delegate void RecvedPackageRequestEventHandler(object sender, RecvedPackageRequestEventArgs e);
}
