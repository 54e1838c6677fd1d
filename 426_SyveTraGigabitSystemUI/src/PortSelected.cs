namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 串口选择结果：端口名和端口上是否有发送卡（SelectSerialComPortForm.PortName）。
    /// </summary>
    public class PortSelected
    {
        public PortSelected(string portName, EquipmentType equipType)
        {
            PortName = portName;
            EquipType = equipType;
        }

        public string PortName { get; private set; }

        public EquipmentType EquipType { get; private set; }
    }
}
