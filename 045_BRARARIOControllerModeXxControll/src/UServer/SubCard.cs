namespace BRARARIO.ControllerMode.XxController.UServer
{
    /// <summary>
    /// One sub-card in its slot.
    /// </summary>
    public class SubCard
    {
        public int modelId { get; set; }

        public int slotId { get; set; }
    }
}
