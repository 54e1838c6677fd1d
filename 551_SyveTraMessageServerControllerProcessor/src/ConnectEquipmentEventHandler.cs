namespace SyveTra.Message.Server.ControllerProcessor
{
    public delegate void BeginConnectEquipmentEventHandler(object sender, BeginConnectEquipmentEventArgs e);

    public delegate void ConnectEquipmentEventHandler(object sender, ConnectEquipmentEventArgs e);
}
