namespace BRARARIO.ControllerMode.XxController.UServer
{
    /// <summary>
    /// Upgrade progress of one cabinet (/unico/v1/cabinet/states-progress).
    /// </summary>
    public class UpdateState
    {
        /// <summary>
        /// The state name the controller reports; UpdateStatusEnum holds the ones the program
        /// checks for.
        /// </summary>
        public string status { get; set; }
    }
}
