/*
 * Extends UpdateMessage with an upgrade file path and a serial port name, both settable properties
 * that start out null.
 */
namespace SyveTra.GigabitSystem.VersionInformation
{
    public class ChangeControllerMessage : UpdateMessage
    {
        #region Properties
        /// <summary>
        /// 升级文件路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 升级串口名
        /// </summary>
        public string CurrentPortName { get; set; }
        #endregion
    }
}
